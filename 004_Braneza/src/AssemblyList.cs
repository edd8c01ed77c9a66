/*
 * Returns the runtime type handle of the ClosedCleanFrequencies type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class AssemblyList
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(ClosedCleanFrequencies).TypeHandle;
        }
    }
}
