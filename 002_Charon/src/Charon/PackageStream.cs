/*
 * Holds one static field of type HydraXML, shared across the whole assembly.
 */
using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class PackageStream
    {
        internal static HydraXML activeVariable;
    }
}
