/*
 * Returns the runtime type handle of the ReagentUsages type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class PathCollection
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(ReagentUsages).TypeHandle;
        }
    }
}
