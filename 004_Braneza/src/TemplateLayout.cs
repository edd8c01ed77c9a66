/*
 * Returns the runtime type handle of the MaintenanceOtherModes type from Charon.Pneumatics.
 */
using System;
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    internal sealed class TemplateLayout
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(MaintenanceOtherModes).TypeHandle;
        }
    }
}
