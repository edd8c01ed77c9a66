/*
 * Holds one static RemoteManagement instance shared process-wide; default until assigned.
 */
using RemoteManagement;

namespace Braneza
{
    internal sealed class EditorLayout
    {
        internal static RemoteManagement.RemoteManagement activeVariable;
    }
}
