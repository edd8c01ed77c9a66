/*
 * Returns the runtime type handle of the SamplingModes type in scope, alongside AddinDictionary's.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class TreeNode
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(SamplingModes).TypeHandle;
        }
    }
}
