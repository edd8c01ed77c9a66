/*
 * Returns the runtime type handle of the QCParameters type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class DeviceDictionary
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(QCParameters).TypeHandle;
        }
    }
}
