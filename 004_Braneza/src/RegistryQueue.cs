/*
 * True when the two DateTimes differ in ticks; Kind is ignored in the comparison.
 */
using System;

namespace Braneza
{
    internal sealed class RegistryQueue
    {
        internal static bool ClearProject(DateTime activeVariable, DateTime nextPath)
        {
            return activeVariable != nextPath;
        }
    }
}
