namespace theFramework {
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using Athene;

	/// <summary>
	/// Splits a packet by its control symbols into data sections, level sections and debug bytes.
	/// The constructor leaves every list null, so each one must be assigned before it is filled.
	/// </summary>
	public class VPacket {
		private byte[] categorySet;
		private byte[] leftBound;
		private byte logLength;
		private byte[] keywordsDisposed;
		private List<byte[]> rootManager;
		private List<byte[]> fontInitialized;
		private List<byte> scale2D;

		private static Func<byte, String> fullName;
		private static Func<String, String, String> processAction;

		public VPacket() {
		}
		/// <summary>
		/// The first part of the Packet that is outside the typical 8 bit range
		/// </summary>
		public byte[] Header { get { return categorySet; } set { categorySet = value; } }
		/// <summary>
		/// The last part of the Packet that is outside the typical 8 bit range
		/// </summary>
		public byte[] Footer { get { return leftBound; } set { leftBound = value; } }
		/// <summary>
		/// Denotes the valid measurementtype after (and if) decoding the signal
		/// </summary>
		public byte MeasureType { get { return logLength; } set { logLength = value; } }
		/// <summary>
		/// Denotes the special symbols that are not in the typical 8b/10b encoding
		/// </summary>
		public byte[] IDChars { get { return keywordsDisposed; } set { keywordsDisposed = value; } }
		/// <summary>
		/// The complete packet before any decoding or error checking
		/// </summary>
		public List<byte[]> PacketArray { get { return rootManager; } set { rootManager = value; } }
		/// <summary>
		/// Individual packet objects that are divided by the Special Symbols
		/// </summary>
		public List<byte[]> DCLevels { get { return fontInitialized; } set { fontInitialized = value; } }
		public List<byte> DebugInfo { get { return scale2D; } set { scale2D = value; } }

		/// <summary>
		/// Simple helper function to check if a certain character is present in this packet
		/// </summary>
		public bool ContainsControllerMessage(byte controllerMsg) {
			// Throws if IDChars is null.
			return IDChars.Contains(controllerMsg);
		}

		/// <summary>
		/// Used to include header and footer in the packet at the correct locations
		/// </summary>
		public void WriteHeaderAndFooter() {
			// Header goes in at a fixed index and Footer is appended last. Call this once, after
			// all sections are added, or they repeat.
			PacketArray.Insert(ConfigSite.PublishConfig(4860), Header);
			PacketArray.Add(Footer);
		}

		/// <summary>
		/// Copies one run that starts at offset. The symbol's position in IDChars picks the list it
		/// goes to. Returns the offset just past the run, ready for the next call.
		/// </summary>
		public int UtilizeTheSource(byte[] source, int offset) {
			int notUpdated = ConfigSite.PublishConfig(4864);
			// A symbol not found in IDChars gives -1. That run is still copied, but no list
			// receives it.
			int i = IDChars.ToList<byte>().IndexOf(source[offset]);
			int num = i == ConfigSite.PublishConfig(4868) ? ConfigSite.PublishConfig(4876) : ConfigSite.PublishConfig(4872);

			// The loop stops at the end of source, or when the byte one step ahead differs from
			// the starting symbol.
			while (offset + notUpdated + num >= (int)OutlineQueue.EnableReference(source)
				   ? ConfigSite.PublishConfig(4880) != 0
				   : source[offset + notUpdated + num] == source[offset]) {
				notUpdated += num;
			}

			byte[] notVisible = new byte[notUpdated + num];
			Buffer.BlockCopy(source, offset, notVisible, ConfigSite.PublishConfig(4884), notUpdated + num);

			switch (i) {
				case 0:
					PacketArray.Add(notVisible);
					break;
				case 1:
					DCLevels.Add(notVisible);
					break;
				case 2:
					// Debug bytes are merged into one flat list, so section boundaries are lost.
					DebugInfo.AddRange(notVisible);
					break;
			}

			return offset + notUpdated + num;
		}

		/// <summary>
		/// The formatted way to pring packets
		/// </summary>
		public override string ToString() {
			// Builds the control symbols joined by a separator from the string table, then a
			// MeasureType label, then the type's full name.
			String lookUpBuffer = String.Empty;
			if (!(IDChars == null
				? ConfigSite.PublishConfig(4896) != 0
				: ((int)OutlineQueue.EnableReference(IDChars) > ConfigSite.PublishConfig(4888) ? 1 : 0) == ConfigSite.PublishConfig(4892))) {
				if (fullName == null) fullName = new Func<byte, string>(ClearLine);
				IEnumerable<String> controllerMessages = IDChars.Select(fullName);
				if (processAction == null) processAction = new Func<string, string, string>(DisconnectMenu);
				// Aggregate without a seed throws InvalidOperationException when IDChars is empty.
				lookUpBuffer = controllerMessages.Aggregate(processAction) + PathStream.SelectIcon(645);
			}
			// Only the first MeasureType that matches adds a label. Any other value adds none.
			if ((MeasureType == ConfigSite.PublishConfig(4900) ? 1 : 0) != ConfigSite.PublishConfig(4904)) lookUpBuffer += PathStream.SelectIcon(648);
			else if ((MeasureType == ConfigSite.PublishConfig(4908) ? 1 : 0) != ConfigSite.PublishConfig(4912)) lookUpBuffer += PathStream.SelectIcon(657);
			else if ((MeasureType == ConfigSite.PublishConfig(4916) ? 1 : 0) != ConfigSite.PublishConfig(4920)) lookUpBuffer += PathStream.SelectIcon(666);
			lookUpBuffer += base.ToString();
			return lookUpBuffer;
		}

		private static String ClearLine(byte sessionInitialized) {
			// Each byte becomes the char with the same code, for example 65 gives "A".
			return ((char)sessionInitialized).ToString();
		}

		private static String DisconnectMenu(String sessionInitialized, String parentTimer) {
			return sessionInitialized + PathStream.SelectIcon(645) + parentTimer;
		}
	}
}
