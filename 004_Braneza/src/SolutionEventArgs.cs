/*
 * Holds one static PneuException from the pneumatics namespace, at its type's default until
 * assigned.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza
{
	internal sealed class SolutionEventArgs
	{
		internal static PneuException sessionInitialized;
	}
}
