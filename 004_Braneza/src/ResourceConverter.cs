/*
 * Returns the runtime type handle of the CyclopsIdentifierAttribute type from the user-interface
 * namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class ResourceConverter
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(CyclopsIdentifierAttribute).TypeHandle;
        }
    }
}
