using System;
using System.Linq;
using System.Text;
using Braneza.Thalia.CYSAFEN;

namespace Braneza
{
    internal class PcitureInvoker
    {
        public PcitureInvoker()
        {
        }

        /// <summary>
        /// The markers are stored as UTF-16 bytes so they can be compared directly with the
        /// incoming marker bytes.
        /// </summary>
        static private byte[] firstMarker = Encoding.Unicode.GetBytes(Activity.ExtractIcon(11923));
        static private byte[] secondMarker = Encoding.Unicode.GetBytes(Activity.ExtractIcon(6622));
        static private byte[] thirdMarker = Encoding.Unicode.GetBytes(Activity.ExtractIcon(12722));

        /// <summary>
        /// Returns the message text for a kind and a marker. Markers are compared byte for byte, so
        /// encoding and length must match exactly. An unknown kind or marker, or a null-free
        /// mismatch, returns an empty string.
        /// </summary>
        internal static string CloneGroup(IWNs kind, byte[] marker)
        {
            switch (kind)
            {
                case IWNs.activeVariable:
                    // For this kind, the first and second markers share the same text.
                    if (Enumerable.SequenceEqual<byte>(marker, PcitureInvoker.firstMarker))
                        return Activity.ExtractIcon(12167);
                    else if (Enumerable.SequenceEqual<byte>(marker, PcitureInvoker.secondMarker))
                        return Activity.ExtractIcon(12167);
                    else if (Enumerable.SequenceEqual<byte>(marker, PcitureInvoker.thirdMarker))
                        return DockingPaneSettings.ClearProject(Activity.ExtractIcon(12033), Environment.NewLine, Activity.ExtractIcon(12078));
                    else
                        return String.Empty;
                case IWNs.nextPath:
                    if (Enumerable.SequenceEqual<byte>(marker, PcitureInvoker.firstMarker))
                        return Activity.ExtractIcon(12404);
                    else if (Enumerable.SequenceEqual<byte>(marker, PcitureInvoker.secondMarker))
                        return Activity.ExtractIcon(12379);
                    else if (Enumerable.SequenceEqual<byte>(marker, PcitureInvoker.thirdMarker))
                    {
                        // The array is filled as text, line break, text, line break, text before
                        // it is joined into one message.
                        string[] temp = SolutionSerializer.ClearProject(NetworkInfo.CloneGroup(24460));
                        temp[NetworkInfo.CloneGroup(24464)] = Activity.ExtractIcon(12188);
                        temp[NetworkInfo.CloneGroup(24468)] = Environment.NewLine;
                        temp[NetworkInfo.CloneGroup(24472)] = Activity.ExtractIcon(12233);
                        temp[NetworkInfo.CloneGroup(24476)] = Environment.NewLine;
                        temp[NetworkInfo.CloneGroup(24480)] = Activity.ExtractIcon(12322);
                        return ActionToken.ClearProject(temp);
                    }
                    else
                        return String.Empty;
                case IWNs.lastNode:
                    if (Enumerable.SequenceEqual<byte>(marker, PcitureInvoker.firstMarker))
                        return Activity.ExtractIcon(12515);
                    else if (Enumerable.SequenceEqual<byte>(marker, PcitureInvoker.secondMarker))
                        return Activity.ExtractIcon(12502);
                    else if (Enumerable.SequenceEqual<byte>(marker, PcitureInvoker.thirdMarker))
                        return DockingPaneSettings.ClearProject(Activity.ExtractIcon(12033), Environment.NewLine, Activity.ExtractIcon(12415));
                    else
                        return String.Empty;
                case IWNs.menu:
                    if (Enumerable.SequenceEqual<byte>(marker, PcitureInvoker.firstMarker))
                        return Activity.ExtractIcon(12713);
                    else if (Enumerable.SequenceEqual<byte>(marker, PcitureInvoker.secondMarker))
                        return Activity.ExtractIcon(12688);
                    else if (Enumerable.SequenceEqual<byte>(marker, PcitureInvoker.thirdMarker))
                        return DockingPaneSettings.ClearProject(Activity.ExtractIcon(12532), Environment.NewLine, Activity.ExtractIcon(12591));
                    else
                        return String.Empty;
            }
            return String.Empty;
        }
    }
}
