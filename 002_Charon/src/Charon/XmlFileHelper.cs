/*
 * Tests two strings for exact, case-sensitive equality; two nulls count as equal.
 */
namespace Charon
{
    internal sealed class XmlFileHelper
    {
        internal static bool ClearProject(string activeVariable, string nextPath)
        {
            return activeVariable == nextPath;
        }
    }
}
