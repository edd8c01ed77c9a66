/*
 * Returns the runtime type handle of PhaseAttribute, whose arrays StoreInfo casts to.
 */
using System;
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    internal sealed class SymbolStream
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(PhaseAttribute).TypeHandle;
        }
    }
}
