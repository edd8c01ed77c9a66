/*
 * Returns the element count of a LINAddresses array as a native-sized unsigned integer.
 */
using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class SolutionDesigner
    {
        internal static nuint ClearProject(LINAddresses[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
