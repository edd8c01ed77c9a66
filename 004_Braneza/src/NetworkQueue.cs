/*
 * Returns the runtime type handle of the ResultTypeView type from the user-interface namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class NetworkQueue
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(ResultTypeView).TypeHandle;
        }
    }
}
