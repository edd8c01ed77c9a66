/*
 * Compares strings ordinally and case-sensitively; two nulls compare equal.
 */
namespace Braneza
{
    internal sealed class ProcessHelper
    {
        internal static bool ClearProject(string activeVariable, string nextPath)
        {
            return activeVariable == nextPath;
        }
    }
}
