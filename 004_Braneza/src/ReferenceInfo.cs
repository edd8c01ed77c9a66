/*
 * Returns the runtime type handle of the OpenCleanCycles type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class ReferenceInfo
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(OpenCleanCycles).TypeHandle;
        }
    }
}
