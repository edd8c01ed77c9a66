/*
 * Allocates an object array of the given length with every element null.
 */
namespace Braneza
{
    internal sealed class DockingPaneTree
    {
        internal static object[] ClearProject(int activeVariable)
        {
            return new object[activeVariable];
        }
    }
}
