/*
 * Returns the runtime type handle of the MessageBoxDataIDs type from the user-interface namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class ReferenceLayout
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(MessageBoxDataIDs).TypeHandle;
        }
    }
}
