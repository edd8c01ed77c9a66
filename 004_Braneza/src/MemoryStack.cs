/*
 * Shares one static FluidicsInParameter from the pneumatics namespace, at its type's default until
 * assigned.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza
{
	internal sealed class MemoryStack
	{
		internal static FluidicsInParameter sessionInitialized;
	}
}
