/*
 * Holds one static field of type FluidicsAttribute, shared across the whole assembly.
 */
using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class DeviceScope
    {
        internal static FluidicsAttribute activeVariable;
    }
}
