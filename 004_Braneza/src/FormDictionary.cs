/*
 * Returns the runtime type handle of the Units type from Hephaestus.Data.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class FormDictionary
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Units).TypeHandle;
        }
    }
}
