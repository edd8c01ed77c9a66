/*
 * Holds one static field of type ReagentConsumptionAttribute, shared across the whole assembly.
 */
using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class IconOptions
    {
        internal static ReagentConsumptionAttribute activeVariable;
    }
}
