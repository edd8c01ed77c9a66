/*
 * Returns the runtime type handle of the LogTypes type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class VectorStream
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(LogTypes).TypeHandle;
        }
    }
}
