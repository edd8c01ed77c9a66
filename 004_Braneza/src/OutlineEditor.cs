/*
 * Returns the runtime type handle of the ResourceCollection type in scope.
 */
using System;

namespace Braneza
{
    internal sealed class OutlineEditor
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(ResourceCollection).TypeHandle;
        }
    }
}
