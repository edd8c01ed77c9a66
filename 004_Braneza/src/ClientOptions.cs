/*
 * Returns the runtime type handle of the Factor type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class ClientOptions
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Factor).TypeHandle;
        }
    }
}
