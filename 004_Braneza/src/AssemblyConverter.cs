/*
 * Returns the runtime type handle of LimitTypes; OutlineLoader returns a type of the same name.
 */
using System;
using theFramework;

namespace Braneza
{
    internal sealed class AssemblyConverter
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(LimitTypes).TypeHandle;
        }
    }
}
