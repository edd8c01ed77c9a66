/*
 * Returns the runtime type handle of the FirmwareListView type from the user-interface namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class FormResolver
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(FirmwareListView).TypeHandle;
        }
    }
}
