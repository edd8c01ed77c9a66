/*
 * Returns the length of a char array as nuint; a null array throws.
 */
using System;

namespace Braneza
{
    internal sealed class PageEventArgs
    {
        internal static nuint ClearProject(char[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
