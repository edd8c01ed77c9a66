/*
 * Allocates a string array of the given length, with every element null; a negative length throws.
 */
namespace Charon
{
    internal sealed class TreeNodeOptions
    {
        internal static string[] ClearProject(int activeVariable)
        {
            return new string[activeVariable];
        }
    }
}
