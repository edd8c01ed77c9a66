/*
 * Returns the runtime type handle of the UIItemTypes type from the user-interface namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class TextFileTable
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(UIItemTypes).TypeHandle;
        }
    }
}
