/*
 * Returns the length of an OutcomeListItemView array as nuint; a null array throws.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class StreamTree
    {
        internal static nuint ClearProject(OutcomeListItemView[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
