/*
 * Returns the runtime type handle of the SamplingModes type in scope here.
 */
using System;
using Braneza.Athene;

namespace Braneza
{
    internal sealed class AddinDictionary
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(SamplingModes).TypeHandle;
        }
    }
}
