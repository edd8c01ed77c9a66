/*
 * Holds one static byte array, shared across the assembly and null until assigned.
 */
namespace Charon
{
    internal sealed class DatabaseEventArgs
    {
        internal static byte[] activeVariable;
    }
}
