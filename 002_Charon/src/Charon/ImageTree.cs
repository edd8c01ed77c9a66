/*
 * Holds one static field of type PneuException, shared across the whole assembly.
 */
using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class ImageTree
    {
        internal static PneuException activeVariable;
    }
}
