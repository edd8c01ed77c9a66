/*
 * True when the first DateTime is at or before the second; only ticks are compared, Kind is
 * ignored.
 */
using System;

namespace Braneza
{
    internal sealed class DockingPaneInvoker
    {
        internal static bool ClearProject(DateTime activeVariable, DateTime nextPath)
        {
            return activeVariable <= nextPath;
        }
    }
}
