/*
 * Returns the length of a System.Drawing.Color array as nuint; a null array throws.
 */
using System;

namespace Braneza
{
    internal sealed class ComponentList
    {
        internal static nuint ClearProject(global::System.Drawing.Color[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
