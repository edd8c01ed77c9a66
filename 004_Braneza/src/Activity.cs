/*
 * Loads a byte table once, in the static constructor, from an embedded manifest resource, and
 * serves interned strings read from that table by byte offset. The resource name is stored as
 * Base64 and turned into UTF-8 text before the lookup. The stream then goes to
 * FormToken.NavigateOutline with 97L, which produces the table. Each entry is a variable-length
 * prefix followed by UTF-16 bytes.
 */
using System;
using System.Reflection;
using System.Text;
using System.IO;

namespace Braneza {
    internal class Activity {
        internal static readonly byte[] activeVariable;

        static Activity() {
            if (activeVariable == null) {
                String resourceName = "TmVjdGFyJA==";
                byte[] decoded = Convert.FromBase64String(resourceName);
                resourceName = Encoding.UTF8.GetString(decoded, 0, decoded.Length);
                Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                activeVariable = FormToken.NavigateOutline(97L, resourceStream);
            }
        }

        public Activity() {
        }

        /// <summary>
        /// Reads a big-endian length prefix at offset. A clear top bit means a single byte holding
        /// 0–127. A top-bit pattern of 10 means two bytes carrying 14 bits, and anything else means
        /// four bytes carrying 30 bits. For example, bytes 0x81 0x02 give (0x01 &lt;&lt; 8) | 0x02
        /// = 258. The length counts bytes, not characters. A length below 1 returns String.Empty,
        /// and interning makes repeated reads of one entry share a single string instance.
        /// </summary>
        internal static String ExtractIcon(int offset) {
			int length = 0;
			if ((Activity.activeVariable [offset] & 0x80) == 0x00) {
				length = Activity.activeVariable [offset];
				offset++;
			} else if ((Activity.activeVariable [offset] & 0x40) == 0x00) {
				length = ((Activity.activeVariable [offset] & ~0x80) << 0x08);
				length |= Activity.activeVariable [offset + 1];
				offset += 2;
			} else {
				length = ((Activity.activeVariable [offset] & ~0xC0) << 0x18);
				length |= Activity.activeVariable [offset + 1] << 0x10;
				length |= Activity.activeVariable [offset + 2] << 0x08;
				length |= Activity.activeVariable [offset + 3];
				offset += 4;
			}
			if (length < 1) return String.Empty;
			string text = Encoding.Unicode.GetString (Activity.activeVariable, offset, length);
			return string.Intern (text);
		}

    }
}
