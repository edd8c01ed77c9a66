/*
 * Returns the runtime type handle of the Calibration type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class AddinInfo
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Calibration).TypeHandle;
        }
    }
}
