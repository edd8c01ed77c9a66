/*
 * Returns the string array's length as nuint; a null array throws NullReferenceException.
 */
using System;

namespace Braneza
{
    internal sealed class ActivatorStack
    {
        internal static nuint ClearProject(string[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
