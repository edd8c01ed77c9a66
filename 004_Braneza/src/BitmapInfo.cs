/*
 * Returns the runtime type handle of the FlagsTechnical type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class BitmapInfo
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(FlagsTechnical).TypeHandle;
        }
    }
}
