/*
 * Casts an object to FluidicsAttribute; an object of an incompatible type raises
 * InvalidCastException.
 */
using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class XmlFileStream
    {
        internal static FluidicsAttribute ClearProject(object activeVariable)
        {
            return (FluidicsAttribute)activeVariable;
        }
    }
}
