/*
 * Joins every string in the array into one; null elements add nothing and a null array throws.
 */
using System.Linq;

namespace Braneza
{
    internal sealed class ActionToken
    {
        internal static string ClearProject(string[] activeVariable)
        {
            return string.Concat(activeVariable);
        }
    }
}
