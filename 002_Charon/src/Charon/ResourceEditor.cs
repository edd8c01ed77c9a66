/*
 * Loads a second byte table from a different manifest resource, in the same way ComponentInfo
 * loads its own, and serves strings from it. SelectIcon reads a variable-length prefix at the
 * given offset and decodes that many following bytes as UTF-16 little-endian text. It returns the
 * interned string, so equal results share one instance.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;

namespace Charon
{
    internal class ResourceEditor
    {
        #region static constructors		
        static ResourceEditor()
        {
            if (sessionInitialized == null)
            {
                String str = "Q2hhcm9uJA==";
                byte[] bstr = Convert.FromBase64String(str);
                str = Encoding.UTF8.GetString(bstr, 0, bstr.Length);
                Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(str);
                sessionInitialized = ClientToken.ClearLine(97L, s);
            }
        }
        #endregion

        #region methods		
        internal static string SelectIcon(int sessionInitialized)
        {
            int i = 0;
            // This uses the same prefix scheme as ComponentInfo.SaveProject. The length counts
            // bytes, not characters, so a length of 10 yields five UTF-16 characters.
            if ((ResourceEditor.sessionInitialized[sessionInitialized] & 128) == 0)
            {
                i |= ResourceEditor.sessionInitialized[sessionInitialized];
                sessionInitialized++;
            }
            else if ((ResourceEditor.sessionInitialized[sessionInitialized] & 64) == 0)
            {
                i = (ResourceEditor.sessionInitialized[sessionInitialized] & ~128) << 8;
                i |= ResourceEditor.sessionInitialized[sessionInitialized + 1];
                sessionInitialized += 2;
            }
            else
            {
                i = (ResourceEditor.sessionInitialized[sessionInitialized] & ~192) << 24;
                i |= ResourceEditor.sessionInitialized[sessionInitialized + 1] << 16;
                i |= ResourceEditor.sessionInitialized[sessionInitialized + 2] << 8;
                i |= ResourceEditor.sessionInitialized[sessionInitialized + 3];
                sessionInitialized += 4;
            }
            // A zero length returns the empty string without decoding anything.
            if (i < 1) return string.Empty;
            String str = Encoding.Unicode.GetString(ResourceEditor.sessionInitialized, sessionInitialized, i);
            return string.Intern(str);
        }
        #endregion

        #region fields

        internal readonly static byte[] sessionInitialized;

        #endregion
    }
}
