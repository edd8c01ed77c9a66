/*
 * Subtracts the second DateTime from the first, so 10:00 minus 10:05 gives a TimeSpan of minus
 * five minutes.
 */
using System;
using OpenNETCF.ToolHelp;

namespace Braneza
{
    internal sealed class ToolbarLoader
    {
        internal static TimeSpan ClearProject(DateTime activeVariable, DateTime nextPath)
        {
            return activeVariable - nextPath;
        }
    }
}
