/*
 * Holds one static System.Drawing.Pen shared process-wide; null until assigned.
 */
namespace Braneza
{
    internal sealed class AspectTable
    {
        internal static global::System.Drawing.Pen activeVariable;
    }
}
