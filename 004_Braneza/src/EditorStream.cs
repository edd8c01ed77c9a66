/*
 * Returns the runtime type handle of the Languages type from Thalia.Globalization.
 */
using System;
using Braneza.Thalia.Globalization;

namespace Braneza
{
    internal sealed class EditorStream
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(Languages).TypeHandle;
        }
    }
}
