/*
 * Casts an object to string[]; null passes through and other types throw.
 */
namespace Braneza
{
    internal sealed class TreeNodeSet
    {
        internal static string[] ClearProject(object activeVariable)
        {
            return (string[])activeVariable;
        }
    }
}
