/*
 * Returns the runtime type handle of the MachineIDTypes type from Charon.Pneumatics.
 */
using System;
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    internal sealed class MenuItemToken
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(MachineIDTypes).TypeHandle;
        }
    }
}
