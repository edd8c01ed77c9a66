/*
 * Returns the runtime type handle of the LISMessageVersions type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class ResourceSet
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(LISMessageVersions).TypeHandle;
        }
    }
}
