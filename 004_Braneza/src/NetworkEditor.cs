/*
 * Returns the runtime type handle of the MaintenanceActionView type from the user-interface
 * namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class NetworkEditor
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(MaintenanceActionView).TypeHandle;
        }
    }
}
