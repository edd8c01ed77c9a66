/*
 * Resets the caller's DateTime to its default, DateTime.MinValue, through the ref parameter.
 */
using System;

namespace Braneza
{
    internal sealed class VectorResolver
    {
        internal static void ClearProject(ref DateTime activeVariable)
        {
            activeVariable = default(DateTime);
        }
    }
}
