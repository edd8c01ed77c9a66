/*
 * Joins the strings of an array in order with no separator; null elements add nothing.
 */
namespace Charon
{
    internal sealed class ServerLoader
    {
        internal static string ClearProject(string[] activeVariable)
        {
            return string.Concat(activeVariable);
        }
    }
}
