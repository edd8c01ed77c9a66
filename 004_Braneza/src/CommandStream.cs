/*
 * True when the first DateTime is at or after the second; only ticks are compared, Kind is
 * ignored.
 */
using System;

namespace Braneza
{
    internal sealed class CommandStream
    {
        internal static bool ClearProject(DateTime activeVariable, DateTime nextPath)
        {
            return activeVariable >= nextPath;
        }
    }
}
