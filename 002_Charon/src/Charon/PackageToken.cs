/*
 * Holds one static array of shorts, shared across the assembly and null until assigned.
 */
namespace Charon
{
    internal sealed class PackageToken
    {
        internal static short[] activeVariable;
    }
}
