/*
 * Returns the runtime type handle of the Strings type from Thalia.Globalization.
 */
using System;
using Braneza.Thalia.Globalization;

namespace Braneza
{
    internal sealed class DomainContext
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Strings).TypeHandle;
        }
    }
}
