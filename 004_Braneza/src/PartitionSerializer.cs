/*
 * Returns the runtime type handle of the ReagentContainerTypes type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class PartitionSerializer
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(ReagentContainerTypes).TypeHandle;
        }
    }
}
