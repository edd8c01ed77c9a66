/*
 * Joins two strings in order; a null operand counts as empty text.
 */
namespace Braneza
{
    internal sealed class EditorDictionary
    {
        internal static string ClearProject(string activeVariable, string nextPath)
        {
            return activeVariable + nextPath;
        }
    }
}
