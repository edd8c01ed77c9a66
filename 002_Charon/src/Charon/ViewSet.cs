/*
 * Holds one static field of type MilestoneEventHandler, shared across the whole assembly.
 */
using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class ViewSet
    {
        internal static MilestoneEventHandler activeVariable;
    }
}
