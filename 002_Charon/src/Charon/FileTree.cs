/*
 * Holds one static Thread reference, shared across the assembly and null until assigned.
 */
using System.Threading;

namespace Charon
{
    internal sealed class FileTree
    {
        internal static Thread activeVariable;
    }
}
