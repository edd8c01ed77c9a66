/*
 * Returns the byte array's length as nuint; a null array throws NullReferenceException.
 */
using System;

namespace Braneza
{
    internal sealed class BitmapStack
    {
        internal static nuint ClearProject(byte[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
