/*
 * Returns the runtime type handle of the CleanModes type from Charon.Pneumatics.
 */
using System;
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    internal sealed class AspectContext
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(CleanModes).TypeHandle;
        }
    }
}
