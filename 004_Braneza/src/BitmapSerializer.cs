/*
 * Returns the runtime type handle of the ReagentGroupView type from the user-interface namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class BitmapSerializer
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(ReagentGroupView).TypeHandle;
        }
    }
}
