/*
 * Holds one static string array shared process-wide; null until assigned.
 */
namespace Braneza
{
    internal sealed class FunctionQueue
    {
        internal static string[] activeVariable;
    }
}
