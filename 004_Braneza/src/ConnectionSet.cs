/*
 * Returns the runtime type handle of MaintenanceModes from the Zenrilin.MainPanels namespace.
 */
using System;
using Braneza.Zenrilin.MainPanels;

namespace Braneza
{
    internal sealed class ConnectionSet
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(MaintenanceModes).TypeHandle;
        }
    }
}
