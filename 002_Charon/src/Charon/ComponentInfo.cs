/*
 * Loads a byte table once, in the static constructor. The table comes from a manifest resource
 * whose name is stored as Base64, and the resource stream passes through ClientToken.ClearLine.
 * The static readers use BitConverter, in the platform's byte order, to read the bytes at a given
 * offset as an Int32, Int64, Single or Double. SaveProject reads a length prefix at an offset and
 * copies that many following bytes into a caller's array. Every reader depends on the table that
 * the static constructor fills.
 */
using System;
using System.IO;
using System.Reflection;
using Encoding = System.Text.Encoding;
namespace Charon
{
    internal class ComponentInfo
    {
        #region properties		

        internal readonly int parentTimer;
        #endregion

        #region constructors        
        public ComponentInfo()
        {
        }

        #endregion

        #region static constructors		
        static ComponentInfo()
        {
            if (sessionInitialized == null)
            {
                String str = "Q2hhcm9uJQ==";
                byte[] bstr = Convert.FromBase64String(str);
                str = Encoding.UTF8.GetString(bstr, 0, bstr.Length);
                Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(str);
                sessionInitialized = ClientToken.ClearLine(97L, s);
            }
        }
        #endregion

        #region methods		
        internal static int PublishConfig(int sessionInitialized)
        {
            // The parameter shadows the field, so the field is reached through the class name. The
            // argument is a byte offset, and BitConverter throws if fewer than four bytes remain
            // after it.
            return BitConverter.ToInt32(ComponentInfo.sessionInitialized, sessionInitialized);
        }

        internal static long UncheckSymbol(int sessionInitialized)
        {
            return BitConverter.ToInt64(ComponentInfo.sessionInitialized, sessionInitialized);
        }

        internal static float QuoteProcess(int sessionInitialized)
        {
            return BitConverter.ToSingle(ComponentInfo.sessionInitialized, sessionInitialized);
        }

        internal static double SearchLine(int sessionInitialized)
        {
            return BitConverter.ToDouble(ComponentInfo.sessionInitialized, sessionInitialized);
        }

        internal static void SaveProject(System.Array sessionInitialized, int parentTimer)
        {
            int i = 0;
            // If the top bit is clear, one byte gives a length of 0 to 127. If the top bits are
            // 10, two bytes give a 14-bit length. If they are 11, four bytes give a 30-bit length.
            // For example, bytes 0x81 0x05 give (1<<8)|5 = 261, and the data starts two bytes
            // later.
            if ((ComponentInfo.sessionInitialized[parentTimer] & 128) == 0)
            {
                i |= ComponentInfo.sessionInitialized[parentTimer];
                parentTimer++;
            }
            else if ((ComponentInfo.sessionInitialized[parentTimer] & 64) == 0)
            {
                i = (ComponentInfo.sessionInitialized[parentTimer] & ~128) << 8;
                i |= ComponentInfo.sessionInitialized[parentTimer + 1];
                parentTimer += 2;
            }
            else
            {
                i = (ComponentInfo.sessionInitialized[parentTimer] & ~192) << 24;
                i |= ComponentInfo.sessionInitialized[parentTimer + 1] << 16;
                i |= ComponentInfo.sessionInitialized[parentTimer + 2] << 8;
                i |= ComponentInfo.sessionInitialized[parentTimer + 3];
                parentTimer += 4;
            }
            // The masks keep every length non-negative, so only a zero length returns early, and
            // nothing is copied.
            if (i < 1) return;
            // The copy lands at index 0 of the destination, which must have room for i bytes.
            Buffer.BlockCopy(ComponentInfo.sessionInitialized, parentTimer, sessionInitialized, 0, i);
        }
        #endregion

        #region fields

        internal readonly static byte[] sessionInitialized;

        #endregion
    }
}
