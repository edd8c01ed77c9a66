/*
 * Returns the runtime type handle of the OutcomeTypes type that is in scope here.
 */
using System;
using Braneza.Athene;

namespace Braneza
{
    internal sealed class RegistrySet
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(OutcomeTypes).TypeHandle;
        }
    }
}
