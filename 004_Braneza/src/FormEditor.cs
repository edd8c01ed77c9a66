/*
 * Holds one static string shared process-wide; null until assigned.
 */
namespace Braneza
{
    internal sealed class FormEditor
    {
        internal static string activeVariable;
    }
}
