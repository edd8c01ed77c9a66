/*
 * Holds one static byte sequence, shared across the assembly and null until assigned.
 */
using System.Collections.Generic;

namespace Charon
{
    internal sealed class ActivityResolver
    {
        internal static IEnumerable<byte> activeVariable;
    }
}
