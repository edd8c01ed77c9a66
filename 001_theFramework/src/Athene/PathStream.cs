/*
 * Decodes strings from a byte table that the static constructor builds once from an embedded
 * resource of the executing assembly through ClientSet.ClearLine; SelectIcon reads a length prefix
 * at a given offset and returns the bytes after it as an interned UTF-16 string.
 */
namespace Athene {
	using System;


	internal class PathStream {
		internal static readonly byte[] sessionInitialized;
		static PathStream() {
			if (sessionInitialized == null) {
				string resourceName = "QXRoZW5lJA==";
				byte[] nameBytes = Convert.FromBase64String(resourceName);
				resourceName = System.Text.Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
				System.IO.Stream resourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
				sessionInitialized = ClientSet.ClearLine(97L, resourceStream);
			}
		}
		
		public PathStream() {
		}

		/// <summary>
		/// The offset parameter shadows the static field, so the table is reached as
		/// PathStream.sessionInitialized. A prefix of 0xxxxxxx takes one byte, 10xxxxxx two and
		/// 11xxxxxx four, big-endian with the flag bits masked off; e.g. 0x81 0x02 gives 258 bytes,
		/// which is 129 characters.
		/// </summary>
		internal static string SelectIcon(int sessionInitialized) {
			int @value = 0;
			if ((PathStream.sessionInitialized[sessionInitialized] & 128) == 0) {
				@value = PathStream.sessionInitialized[sessionInitialized];
				sessionInitialized++;
			} else if ((PathStream.sessionInitialized[sessionInitialized] & 64) == 0) {
				@value = ((PathStream.sessionInitialized[sessionInitialized]) & ~(128)) << 8;
				@value |= PathStream.sessionInitialized[sessionInitialized + 1];
				sessionInitialized += 2;
			} else {
				@value = ((PathStream.sessionInitialized[sessionInitialized]) & ~(192)) << 24;
				@value |= PathStream.sessionInitialized[sessionInitialized + 1] << 16;
				@value |= PathStream.sessionInitialized[sessionInitialized + 2] << 8;
				@value |= PathStream.sessionInitialized[sessionInitialized + 3];
				sessionInitialized += 4;
			}

			// A zero length returns an empty string without decoding anything.
			if (@value < 1) return string.Empty;

			string rootManager = System.Text.Encoding.Unicode.GetString(PathStream.sessionInitialized, sessionInitialized, @value);
			return string.Intern(rootManager); // Intern (cache) strings.
		}
	}
}
