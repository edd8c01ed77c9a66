/*
 * Returns the runtime type handle of LimitTypes in scope, the same name AssemblyConverter uses.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class OutlineLoader
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(LimitTypes).TypeHandle;
        }
    }
}
