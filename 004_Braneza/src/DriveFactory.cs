/*
 * Holds one static BinaryReader reference shared process-wide; null until assigned.
 */
using System.IO;

namespace Braneza
{
    internal sealed class DriveFactory
    {
        internal static BinaryReader activeVariable;
    }
}
