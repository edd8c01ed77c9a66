/*
 * Maps a value of Thalia.CYSAFEN.IWNs together with a key byte array to a fixed display string.
 * The three static keys are UTF-16 little-endian encodings of short literals. UncheckSymbol
 * compares the caller's key to them by content, so a separately built array with the same bytes
 * still matches. Each handled enum member has its own three results plus an empty-string fallback.
 */
using System;
using System.Text;
using System.Linq;

namespace Braneza
{
    internal class DeploymentResolver
    {
        /// <summary>
        /// Encoding.Unicode is UTF-16 little-endian, so "ot" becomes four bytes; callers must
        /// encode their key the same way or no comparison will match.
        /// </summary>
        private static byte[] FirstKey = Encoding.Unicode.GetBytes("ot");
        private static byte[] SecondKey = Encoding.Unicode.GetBytes("id");
        private static byte[] ThirdKey = Encoding.Unicode.GetBytes("sec");

        /// <summary>
        /// Chooses the branch by kind, then by which static key equals key element by element. A
        /// kind without a case, or a key matching none of the three, yields string.Empty. A null
        /// key makes SequenceEqual throw ArgumentNullException.
        /// </summary>
        internal static string UncheckSymbol(Thalia.CYSAFEN.IWNs kind, byte[] key)
        {
            switch (kind)
            {
                case Thalia.CYSAFEN.IWNs.database:
                    // The third-key result spans two lines through Environment.NewLine, so its
                    // length depends on the platform: "\r\n" on Windows, "\n" elsewhere.
                    return key.SequenceEqual(FirstKey)
                      ? "▒"
                      : key.SequenceEqual(SecondKey) ? "▒"
                      : key.SequenceEqual(ThirdKey) ? string.Concat("s", System.Environment.NewLine, "ot") : string.Empty;
                case Thalia.CYSAFEN.IWNs.protein:
                    string text;
                    if (key.SequenceEqual(FirstKey))
                        text = "d▒▒♀";
                    else if (key.SequenceEqual(SecondKey))
                        text = "s▒▒◘‼";
                    else if (key.SequenceEqual(ThirdKey))
                        text = "▒" + System.Environment.NewLine + "▒" + System.Environment.NewLine + "d";
                    else
                        text = string.Empty;
                    return text;
                case Thalia.CYSAFEN.IWNs.beamtimeBuffer:
                    return key.SequenceEqual(FirstKey) ? "▒" : key.SequenceEqual(SecondKey) ? "▒" : key.SequenceEqual(ThirdKey) ? string.Concat("s", System.Environment.NewLine, "▒") : string.Empty;
                case Thalia.CYSAFEN.IWNs.anPulse:
                    return key.SequenceEqual(FirstKey) ? "↑" : key.SequenceEqual(SecondKey) ? "→" : key.SequenceEqual(ThirdKey) ? string.Concat("s", System.Environment.NewLine, "∟") : string.Empty;
                case Thalia.CYSAFEN.IWNs.allChannels:
                    return key.SequenceEqual(FirstKey) ? "↓" : key.SequenceEqual(SecondKey) ? "↑" : key.SequenceEqual(ThirdKey) ? string.Concat("s", System.Environment.NewLine, "∟") : string.Empty;
                case Thalia.CYSAFEN.IWNs.anAccumulatedComp:
                    return key.SequenceEqual(FirstKey) ? "ž" : key.SequenceEqual(SecondKey) ? "↓" : key.SequenceEqual(ThirdKey) ? string.Concat("s", System.Environment.NewLine, "▒") : string.Empty;
                case Thalia.CYSAFEN.IWNs.anAccumulatedSum:
                    return key.SequenceEqual(FirstKey) ? "ž" : key.SequenceEqual(SecondKey) ? "↑" : key.SequenceEqual(ThirdKey) ? string.Concat("s", System.Environment.NewLine, "♦") : string.Empty;
                default:
                    return string.Empty;
            }
        }
    }
}
