/*
 * Returns the length of a double array as nuint; a null array throws.
 */
using System;

namespace Braneza
{
    internal sealed class PaneStack
    {
        internal static nuint ClearProject(double[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
