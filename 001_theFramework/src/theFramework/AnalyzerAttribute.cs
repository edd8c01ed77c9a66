/*
 * Attribute that, when constructed, fills RawFileIDs with consecutive integers starting at
 * PublishConfig(4852), PublishConfig(4856) of them, each cast to a char.
 */
namespace theFramework {
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using Athene;

	[AttributeUsage(AttributeTargets.All)]
	public class AnalyzerAttribute : Attribute, ICloneable {
		private char[] fontInitialized;
		private static Func<int, char> keywordsDisposed;

		public AnalyzerAttribute() : base() {
			IEnumerable<int> rootManager = Enumerable.Range(ConfigSite.PublishConfig(4852), ConfigSite.PublishConfig(4856));
			// The cast delegate is created on first use and kept in a static field shared by every
			// instance.
			if (keywordsDisposed == null) {
				keywordsDisposed = new Func<int, char>(EnableReference);
			}

			RawFileIDs = rootManager.Select(keywordsDisposed).ToArray<char>();
		}

		public char[] RawFileIDs { get { return fontInitialized; } 
			set { fontInitialized = value; }
		}

		// Clonable
		public object Clone() {
			// MemberwiseClone is shallow, so the clone shares the same RawFileIDs array.
			return MemberwiseClone();
		}
		private static char EnableReference(int sessionInitialized) {
			return (char)sessionInitialized;
		}
	}
}
