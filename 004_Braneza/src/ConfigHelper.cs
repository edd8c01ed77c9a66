/*
 * Returns the runtime type handle of the MaintenanceWizardView type from the user-interface
 * namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class ConfigHelper
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(MaintenanceWizardView).TypeHandle;
        }
    }
}
