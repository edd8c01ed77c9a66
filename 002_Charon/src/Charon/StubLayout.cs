/*
 * Holds one static MemoryStream reference, shared across the assembly and null until assigned.
 */
using System.IO;

namespace Charon
{
    internal sealed class StubLayout
    {
        internal static MemoryStream activeVariable;
    }
}
