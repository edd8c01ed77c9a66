/*
 * True only when the first DateTime is strictly earlier; only ticks are compared, Kind is ignored.
 */
using System;

namespace Braneza
{
    internal sealed class DirectorySettings
    {
        internal static bool ClearProject(DateTime activeVariable, DateTime nextPath)
        {
            return activeVariable < nextPath;
        }
    }
}
