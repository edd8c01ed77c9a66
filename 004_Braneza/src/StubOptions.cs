/*
 * Allocates a bool array of the given length with every element false.
 */
using theFramework;

namespace Braneza
{
    internal sealed class StubOptions
    {
        internal static bool[] ClearProject(int activeVariable)
        {
            return new bool[activeVariable];
        }
    }
}
