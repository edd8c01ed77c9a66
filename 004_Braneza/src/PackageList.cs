using System;
using System.IO;
using System.Reflection;

namespace Braneza
{
    /// <summary>
    /// The reader of the hidden numbers of the third helper set, the twin of NetworkList for
    /// constants. Its table is loaded by PaneConverter.UncheckAction, which decodes nothing, so
    /// every read throws.
    /// </summary>
    class PackageList
    {
        /// <summary>
        /// The encrypted constants
        /// </summary>
        internal static readonly byte[] literalData;

        /// <summary>
        /// Runs once per AppDomain. It loads a named manifest resource and stores whatever
        /// PaneConverter.UncheckAction returns as the shared table.
        /// </summary>
        static PackageList()
        {
            if (literalData == null)
            {
                string encodedString = @"TmVjdGFyJQ==";
                byte[] resultArray = Convert.FromBase64String(encodedString);
                encodedString = System.Text.UTF8Encoding.UTF8.GetString(resultArray, 0, resultArray.Length);

                Stream manifestResourceStream =
                    Assembly.GetExecutingAssembly().GetManifestResourceStream(encodedString);
                literalData = PaneConverter.UncheckAction(97, manifestResourceStream);
            }
        }

        /// <summary>
        /// The argument is a byte offset into the table, not an item index. For example, 12 reads
        /// bytes 12 to 15 in machine byte order. An offset within 3 bytes of the end throws.
        /// </summary>
        internal static int IncreaseConfig(int idx)
        {
            return BitConverter.ToInt32(literalData, idx);
        }
    }
}
