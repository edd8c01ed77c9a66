/*
 * Returns the length of an object array as nuint; a null array throws NullReferenceException.
 */
using System;

namespace Braneza
{
    internal sealed class EmulatorFactory
    {
        internal static nuint ClearProject(object[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
