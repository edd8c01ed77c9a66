/*
 * Returns the runtime type handle of the SoundVolumes type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class TextFileHelper
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(SoundVolumes).TypeHandle;
        }
    }
}
