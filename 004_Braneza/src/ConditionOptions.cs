/*
 * Holds one static object reference shared process-wide; null until assigned.
 */
namespace Braneza
{
    internal sealed class ConditionOptions
    {
        internal static object activeVariable;
    }
}
