/*
 * Holds one static field of type RawDataReadyEventHandler, shared across the whole assembly.
 */
using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class AssistantProvider
    {
        internal static RawDataReadyEventHandler activeVariable;
    }
}
