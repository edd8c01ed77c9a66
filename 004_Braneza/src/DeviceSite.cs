/*
 * Holds one static Reagent value shared process-wide; default until assigned.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class DeviceSite
    {
        internal static Reagent activeVariable;
    }
}
