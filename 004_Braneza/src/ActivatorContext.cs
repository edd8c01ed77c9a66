/*
 * Keeps one static Socket reference shared by all callers; null until assigned.
 */
using System.Net.Sockets;

namespace Braneza
{
    internal sealed class ActivatorContext
    {
        internal static Socket activeVariable;
    }
}
