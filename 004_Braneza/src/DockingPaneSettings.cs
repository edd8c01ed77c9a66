/*
 * Concatenates the ToString results of three objects in order; a null argument adds no text.
 */
using System.Linq;

namespace Braneza
{
    internal sealed class DockingPaneSettings
    {
        internal static string ClearProject(object activeVariable, object nextPath, object lastNode)
        {
            return string.Concat(activeVariable, nextPath, lastNode);
        }
    }
}
