/*
 * Returns the length of a Reagent array as nuint; a null array throws NullReferenceException.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class ConditionCollection
    {
        internal static nuint ClearProject(Reagent[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
