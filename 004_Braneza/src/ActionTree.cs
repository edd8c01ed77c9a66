/*
 * Clears a nullable int passed by reference, so the caller's HasValue becomes false.
 */
using System;

namespace Braneza
{
    internal sealed class ActionTree
    {
        internal static void ClearProject(ref Nullable<int> activeVariable)
        {
            activeVariable = null;
        }
    }
}
