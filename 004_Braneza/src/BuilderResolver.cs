/*
 * Holds one static object array shared process-wide; null until assigned.
 */
namespace Braneza
{
    internal sealed class BuilderResolver
    {
        internal static object[] activeVariable;
    }
}
