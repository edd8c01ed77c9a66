/*
 * Concatenates four strings in order, and a null part adds nothing, so "a", null, "b", "c" gives
 * "abc".
 */
namespace Braneza
{
    internal sealed class OptionsTree
    {
        internal static string ClearProject(string activeVariable, string nextPath, string lastNode, string activeTimer)
        {
            return activeVariable + nextPath + lastNode + activeTimer;
        }
    }
}
