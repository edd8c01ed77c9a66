/*
 * Returns the length of an int array as nuint; a null array throws.
 */
using System;

namespace Braneza
{
    internal sealed class PcitureLayout
    {
        internal static nuint ClearProject(int[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
