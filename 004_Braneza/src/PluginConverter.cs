/*
 * Returns the runtime type handle of the GroupInfoView type from the user-interface namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class PluginConverter
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(GroupInfoView).TypeHandle;
        }
    }
}
