/*
 * Returns the length of a reflection FieldInfo array as nuint; a null array throws
 * NullReferenceException.
 */
using System;
using System.Reflection;

namespace Braneza
{
    internal sealed class PcitureService
    {
        internal static nuint ClearProject(FieldInfo[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
