/*
 * Clears a nullable bool by reference, so the caller's HasValue becomes false.
 */
using System;

namespace Braneza
{
    internal sealed class SelectionEditor
    {
        internal static void ClearProject(ref Nullable<bool> activeVariable)
        {
            activeVariable = null;
        }
    }
}
