/*
 * Returns the length of a DirectoryInfo array as nuint; a null array throws.
 */
using System;

namespace Braneza
{
    internal sealed class ContextTable
    {
        internal static nuint ClearProject(global::System.IO.DirectoryInfo[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
