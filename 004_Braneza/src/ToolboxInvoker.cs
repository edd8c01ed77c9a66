/*
 * Holds one static FluidicsOutParameter from the pneumatics namespace, at its type's default until
 * assigned.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza
{
	internal sealed class ToolboxInvoker
	{
		internal static FluidicsOutParameter sessionInitialized;
	}
}
