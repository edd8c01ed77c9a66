/*
 * Holds one static BinaryWriter reference shared process-wide; null until assigned.
 */
using System.IO;

namespace Braneza
{
    internal sealed class DiskList
    {
        internal static BinaryWriter activeVariable;
    }
}
