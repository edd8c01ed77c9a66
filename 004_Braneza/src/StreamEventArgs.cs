/*
 * Allocates a LINAddresses array of the given length; DeviceSet returns such arrays' lengths.
 */
using System.Windows.Forms;
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    internal sealed class StreamEventArgs
    {
        internal static LINAddresses[] ClearProject(int activeVariable)
        {
            return new LINAddresses[activeVariable];
        }
    }
}
