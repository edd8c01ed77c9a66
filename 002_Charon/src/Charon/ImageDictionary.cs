/*
 * Holds one static object array, shared across the assembly and null until assigned.
 */
namespace Charon
{
    internal sealed class ImageDictionary
    {
        internal static object[] activeVariable;
    }
}
