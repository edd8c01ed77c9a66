/*
 * Allocates a string array of the given length with every element null.
 */
namespace Braneza
{
    internal sealed class SolutionSerializer
    {
        internal static string[] ClearProject(int activeVariable)
        {
            return new string[activeVariable];
        }
    }
}
