/*
 * Returns the runtime type handle of the FlagsPLT type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class PcitureStream
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(FlagsPLT).TypeHandle;
        }
    }
}
