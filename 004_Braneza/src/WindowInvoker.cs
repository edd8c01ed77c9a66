/*
 * Returns the runtime type handle of UnitCharacteristicsAttribute, whose arrays AssemblyProvider
 * casts to.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class WindowInvoker
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(UnitCharacteristicsAttribute).TypeHandle;
        }
    }
}
