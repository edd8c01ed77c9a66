/*
 * Returns the runtime type handle of the LISOrderListView type from the user-interface namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class VectorDesigner
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(LISOrderListView).TypeHandle;
        }
    }
}
