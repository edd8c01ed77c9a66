/*
 * Holds one static object reference, shared across the assembly and null until assigned.
 */
namespace Charon
{
    internal sealed class WindowProvider
    {
        internal static object activeVariable;
    }
}
