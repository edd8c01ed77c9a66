/*
 * Returns the length of a ushort array as nuint; a null array throws.
 */
using System;

namespace Braneza
{
    internal sealed class ToolboxConverter
    {
        internal static nuint ClearProject(ushort[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
