/*
 * Returns the runtime type handle of CategoryAttribute, the type that IconCollection casts to.
 */
using System;
using System.ComponentModel;

namespace Braneza
{
    internal sealed class DriveService
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(CategoryAttribute).TypeHandle;
        }
    }
}
