using System;
using System.Reflection;
using System.Text;
using System.IO;

namespace Braneza {
    /// <summary>
    /// The reader of the hidden numbers of the older helper set, the twin of Activity for
    /// constants. Its table is loaded by FormToken.NavigateOutline, which decodes nothing, so every
    /// read throws.
    /// </summary>
    sealed partial class NetworkInfo {
        internal static readonly byte[] activeVariable;

        /// <summary>
        /// Runs once per AppDomain. It loads a named manifest resource and stores whatever
        /// FormToken.NavigateOutline returns as the shared table.
        /// </summary>
        static NetworkInfo() {
            if (activeVariable == null) {
                String resourceName = "TmVjdGFyJQ==";
                byte[] decoded = Convert.FromBase64String(resourceName);
                resourceName = Encoding.UTF8.GetString(decoded, 0, decoded.Length);
                Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                activeVariable = FormToken.NavigateOutline(97L, resourceStream);
            }
        }

        /// <summary>
        /// The argument is a byte offset into the table, not an item index. For example, 12 reads
        /// bytes 12 to 15 in machine byte order. An offset within 3 bytes of the end throws.
        /// </summary>
        internal static int CloneGroup(int offset) {
            return BitConverter.ToInt32(NetworkInfo.activeVariable, offset);
        }
    }
}
