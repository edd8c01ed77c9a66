/*
 * Returns the runtime type handle of the UIItemVariables type from the user-interface namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class ProjectAttribute
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(UIItemVariables).TypeHandle;
        }
    }
}
