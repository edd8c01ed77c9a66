using System;
using System.IO;
using System.Reflection;
using Encoding = System.Text.Encoding;
namespace Athene
{
    internal class ConfigSite
    {
        #region properties		

        internal readonly int parentTimer;
        #endregion

        #region constructors        
        public ConfigSite()
        {
        }

        #endregion

        #region static constructors		
        /// <summary>
        /// Runs once per AppDomain. It loads a named manifest resource and stores whatever
        /// ClientSet.ClearLine returns as the shared table. The resource is not part of this
        /// build and ClientSet decodes nothing, so the table stays null and every read throws.
        /// </summary>
        static ConfigSite()
        {
            if (sessionInitialized == null)
            {
                String str = "QXRoZW5lJQ==";
                byte[] bstr = Convert.FromBase64String(str);
                str = Encoding.UTF8.GetString(bstr, 0, bstr.Length);
                Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(str);
                sessionInitialized = ClientSet.ClearLine(97L, s);
            }
        }
        #endregion

        #region methods		
        /// <summary>
        /// The argument is a byte offset into the table, not an item index. For example, 12 reads
        /// bytes 12 to 15 in machine byte order. An offset within 3 bytes of the end throws.
        /// </summary>
        internal static int PublishConfig(int sessionInitialized)
        {
            return BitConverter.ToInt32(ConfigSite.sessionInitialized, sessionInitialized);
        }

        internal static long UncheckSymbol(int sessionInitialized)
        {
            return BitConverter.ToInt64(ConfigSite.sessionInitialized, sessionInitialized);
        }

        internal static float QuoteProcess(int sessionInitialized)
        {
            return BitConverter.ToSingle(ConfigSite.sessionInitialized, sessionInitialized);
        }

        internal static double SearchLine(int sessionInitialized)
        {
            return BitConverter.ToDouble(ConfigSite.sessionInitialized, sessionInitialized);
        }

        /// <summary>
        /// Reads a length prefix at the offset. With the top bit clear, one byte gives 0 to 127.
        /// With bits 10, two bytes give the low 14 bits, so 0x81 0x2C means 300. With bits 11, four
        /// bytes give the low 30 bits. That many bytes after the prefix are copied to the start of
        /// the array. A length of 0 leaves the array unchanged.
        /// </summary>
        internal static void SaveProject(System.Array sessionInitialized, int parentTimer)
        {
            int i = 0;
            if ((ConfigSite.sessionInitialized[parentTimer] & 128) == 0)
            {
                i |= ConfigSite.sessionInitialized[parentTimer];
                parentTimer++;
            }
            else if ((ConfigSite.sessionInitialized[parentTimer] & 64) == 0)
            {
                i = (ConfigSite.sessionInitialized[parentTimer] & ~128) << 8;
                i |= ConfigSite.sessionInitialized[parentTimer + 1];
                parentTimer += 2;
            }
            else
            {
                i = (ConfigSite.sessionInitialized[parentTimer] & ~192) << 24;
                i |= ConfigSite.sessionInitialized[parentTimer + 1] << 16;
                i |= ConfigSite.sessionInitialized[parentTimer + 2] << 8;
                i |= ConfigSite.sessionInitialized[parentTimer + 3];
                parentTimer += 4;
            }
            if (i < 1) return;
            Buffer.BlockCopy(ConfigSite.sessionInitialized, parentTimer, sessionInitialized, 0, i);
        }
        #endregion

        #region fields

        internal readonly static byte[] sessionInitialized;

        #endregion
    }
}
