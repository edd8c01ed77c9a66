/*
 * Returns the runtime type handle of ConfigurationAttribute from the theFramework namespace.
 */
using System;
using theFramework;

namespace Braneza
{
    internal sealed class DirectoryStack
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(ConfigurationAttribute).TypeHandle;
        }
    }
}
