/*
 * Returns the length of a LISOrderView array as nuint; a null array throws.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class BuilderManager
    {
        internal static nuint ClearProject(LISOrderView[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
