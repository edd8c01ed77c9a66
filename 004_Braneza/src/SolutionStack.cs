/*
 * Returns the length of a Parameters array as nuint, the array type that DirectoryHelper
 * allocates.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class SolutionStack
    {
        internal static nuint ClearProject(Parameters[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
