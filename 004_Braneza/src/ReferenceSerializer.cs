/*
 * Allocates a FluidicsFunctions array of the given length; a negative length throws
 * OverflowException.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    internal sealed class ReferenceSerializer
    {
        internal static FluidicsFunctions[] ClearProject(int activeVariable)
        {
            return new FluidicsFunctions[activeVariable];
        }
    }
}
