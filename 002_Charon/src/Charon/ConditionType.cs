/*
 * Holds one static field of type OptoEventHandler, shared across the whole assembly.
 */
using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class ConditionType
    {
        internal static OptoEventHandler activeVariable;
    }
}
