/*
 * Holds one static field of type Results5, shared across the whole assembly.
 */
using theFramework;

namespace Charon
{
    internal sealed class VectorContext
    {
        internal static Results5 activeVariable;
    }
}
