/*
 * Returns the runtime type handle of the Backgrounds type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class DeviceSerializer
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Backgrounds).TypeHandle;
        }
    }
}
