/*
 * True when the two IntPtr values differ; it compares the addresses, not the data they point to.
 */
using System;

namespace Braneza
{
    internal sealed class ControlSet
    {
        internal static bool ClearProject(IntPtr activeVariable, IntPtr nextPath)
        {
            return activeVariable != nextPath;
        }
    }
}
