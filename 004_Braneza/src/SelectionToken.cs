/*
 * Returns the runtime type handle of the Photo type from the user-interface namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class SelectionToken
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Photo).TypeHandle;
        }
    }
}
