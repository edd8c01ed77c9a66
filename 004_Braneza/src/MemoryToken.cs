/*
 * Returns the runtime type handle of the ReagentStates type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class MemoryToken
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(ReagentStates).TypeHandle;
        }
    }
}
