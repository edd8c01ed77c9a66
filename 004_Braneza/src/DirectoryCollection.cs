/*
 * Returns the runtime type handle of the LogGroups type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class DirectoryCollection
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(LogGroups).TypeHandle;
        }
    }
}
