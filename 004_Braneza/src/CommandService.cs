/*
 * Holds one static ControlCallBack2Delegate from the QRCode namespace; null until assigned.
 */
using Braneza.Hermes.QRCode;

namespace Braneza
{
    internal sealed class CommandService
    {
        internal static ControlCallBack2Delegate activeVariable;
    }
}
