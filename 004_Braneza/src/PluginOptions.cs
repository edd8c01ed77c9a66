/*
 * Returns the runtime type handle of LINAddresses, whose arrays DeviceSet measures.
 */
using System;
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    internal sealed class PluginOptions
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(LINAddresses).TypeHandle;
        }
    }
}
