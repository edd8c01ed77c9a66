/*
 * Holds one static field of type FluidicsOutParameter, shared across the whole assembly.
 */
using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class ProjectStream
    {
        internal static FluidicsOutParameter activeVariable;
    }
}
