/*
 * Holds one static field of type ThreadWithData, shared across the whole assembly.
 */
using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class BitmapAttribute
    {
        internal static ThreadWithData activeVariable;
    }
}
