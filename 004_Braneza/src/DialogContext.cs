/*
 * Casts an object to PaneHelper; an object of another type throws InvalidCastException.
 */
namespace Braneza
{
    internal sealed class DialogContext
    {
        internal static PaneHelper ClearProject(object activeVariable)
        {
            return (PaneHelper)activeVariable;
        }
    }
}
