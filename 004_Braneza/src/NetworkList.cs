using System;
using System.Text;
using System.IO;
using System.Reflection;

namespace Braneza
{

    class NetworkList
    {

        #region Class Constructors

        /// <summary>
        /// Static class constructor to allow for proper encryption/decryption
        /// to happen with this class
        /// </summary>
        static NetworkList()
        {
            // Only runs once per AppDomain, so literalData is filled before any ResolvePane call;
            // if the resource is absent the stream is null and what UncheckAction does with it
            // decides the outcome.
            if (literalData == null)
            {
                // The resource name is kept Base64-encoded and decoded as UTF-8 before lookup.
                string encodedString = @"TmVjdGFyJA==";
                byte[] resultArray = Convert.FromBase64String(encodedString);
                encodedString = System.Text.UTF8Encoding.UTF8.GetString(resultArray, 0, resultArray.Length);

                Stream manifestResourceStream =
                    Assembly.GetExecutingAssembly().GetManifestResourceStream(encodedString);
                literalData = PaneConverter.UncheckAction(97, manifestResourceStream);
            }
        }

        #endregion
        /// <summary>
        /// The encrypted constants
        /// </summary>
        internal static readonly byte[] literalData;

        /// <summary>
        /// The literal string resolution method
        /// </summary>
        /// <param name="idx">The index of the encrypted literal string</param>
        /// <returns>The literal string that was encrypted</returns>
        internal static string ResolvePane(int idx)
        {
            //Standard resolve of string length
            int len = 0;
            // Length prefix: top bit clear means a one-byte length of 0 to 127.
            if ((literalData[idx] & 128) == 0)
            {
                len = literalData[idx];
                idx++;
            }
            else if ((literalData[idx] & 64) == 0)
            {
                // Top bits 10 give a 14-bit length over two bytes, e.g. 0x81 0x02 gives 0x102 =
                // 258.
                len = (literalData[idx] & ~0x80) << 8;
                len |= literalData[idx + 1];
                idx += 2;
            }
            else
            {
                // Top bits 11 give a 30-bit length over four bytes.
                len = (literalData[idx] & ~0xC0) << 24;
                len |= literalData[idx + 1] << 16;
                len |= literalData[idx + 2] << 8;
                len |= literalData[idx + 3];
                idx += 4;
            }

            // A zero length returns an empty string without decoding; len counts UTF-16 bytes, so
            // it should be even.
            if (len < 1)
                return string.Empty;

            //Resolve the string
            string s = Encoding.Unicode.GetString(literalData, idx, len);
            //Intern the string for memory optimization
            return string.Intern(s);
        }
    }
}
