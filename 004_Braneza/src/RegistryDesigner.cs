/*
 * Returns the runtime type handle of the OutcomeTypes type that is in scope here.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class RegistryDesigner
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(OutcomeTypes).TypeHandle;
        }
    }
}
