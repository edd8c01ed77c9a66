/*
 * Holds one static PaneContext value, which keeps its default until assigned.
 */
namespace Braneza
{
    internal sealed class BitmapService
    {
        internal static PaneContext activeVariable;
    }
}
