/*
 * Returns the runtime type handle of the FlagsWBC type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class AspectManager
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(FlagsWBC).TypeHandle;
        }
    }
}
