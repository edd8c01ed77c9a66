/*
 * Holds one static string, shared across the assembly and null until assigned.
 */
namespace Charon
{
    internal sealed class BuilderTable
    {
        internal static string activeVariable;
    }
}
