/*
 * Holds one static List of strings shared process-wide; null until assigned.
 */
using System.Collections.Generic;

namespace Braneza
{
    internal sealed class DirectoryType
    {
        internal static List<string> activeVariable;
    }
}
