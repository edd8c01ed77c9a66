/*
 * Allocates a char array of the given length with every element '\0'.
 */
namespace Braneza
{
    internal sealed class NodeFactory
    {
        internal static char[] ClearProject(int activeVariable)
        {
            return new char[activeVariable];
        }
    }
}
