/*
 * Allocates a zero-filled byte array; a negative length throws OverflowException.
 */
namespace Braneza
{
    internal sealed class MemoryCollection
    {
        internal static byte[] ClearProject(int activeVariable)
        {
            return new byte[activeVariable];
        }
    }
}
