/*
 * Allocates a PropertyInfo array of the given length with every element null.
 */
using System.Reflection;

namespace Braneza
{
    internal sealed class TreeNodeLayout
    {
        internal static PropertyInfo[] ClearProject(int activeVariable)
        {
            return new PropertyInfo[activeVariable];
        }
    }
}
