/*
 * Casts with "as", so an object that is not a SocketException yields null.
 */
using System.Net.Sockets;

namespace Braneza
{
    internal sealed class DialogResolver
    {
        internal static SocketException ClearProject(object activeVariable)
        {
            return activeVariable as SocketException;
        }
    }
}
