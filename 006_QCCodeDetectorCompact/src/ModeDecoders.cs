using System.Collections;
using System.Text;

namespace QCCodeDetectorCompact
{
	/// <summary>
	/// Reads the data segments of QR and Micro QR symbols. Each table maps a mode indicator value
	/// to the SegmentFactory that reads the character count and the data that follow it.
	/// </summary>
	internal static class ModeDecoders
	{
		private const string AlphanumericCharacters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";

		/// <summary>
		/// Versions 1 to 40: 4-bit indicators 0001 numeric, 0010 alphanumeric, 0100 byte and 1000
		/// kanji. Other modes (ECI, FNC1, structured append) are not read.
		/// </summary>
		public static readonly Hashtable StandardDecoders;

		/// <summary>
		/// M2: 1-bit indicators, 0 numeric and 1 alphanumeric.
		/// </summary>
		public static readonly Hashtable M2Decoders;

		/// <summary>
		/// M3: 2-bit indicators, 00 numeric, 01 alphanumeric, 10 byte and 11 kanji.
		/// </summary>
		public static readonly Hashtable M3Decoders;

		/// <summary>
		/// M4: 3-bit indicators, 000 numeric, 001 alphanumeric, 010 byte and 011 kanji.
		/// </summary>
		public static readonly Hashtable M4Decoders;

		static ModeDecoders()
		{
			SegmentFactory numeric = new SegmentFactory(ModeDecoders.DecodeNumeric);
			SegmentFactory alphanumeric = new SegmentFactory(ModeDecoders.DecodeAlphanumeric);
			SegmentFactory bytes = new SegmentFactory(ModeDecoders.DecodeByte);
			SegmentFactory kanji = new SegmentFactory(ModeDecoders.DecodeKanji);
			ModeDecoders.StandardDecoders = new Hashtable();
			ModeDecoders.StandardDecoders.Add(1, numeric);
			ModeDecoders.StandardDecoders.Add(2, alphanumeric);
			ModeDecoders.StandardDecoders.Add(4, bytes);
			ModeDecoders.StandardDecoders.Add(8, kanji);
			ModeDecoders.M2Decoders = new Hashtable();
			ModeDecoders.M2Decoders.Add(0, numeric);
			ModeDecoders.M2Decoders.Add(1, alphanumeric);
			ModeDecoders.M3Decoders = new Hashtable();
			ModeDecoders.M3Decoders.Add(0, numeric);
			ModeDecoders.M3Decoders.Add(1, alphanumeric);
			ModeDecoders.M3Decoders.Add(2, bytes);
			ModeDecoders.M3Decoders.Add(3, kanji);
			ModeDecoders.M4Decoders = M3Decoders.Clone() as Hashtable;
		}

		/// <summary>
		/// M1 symbols hold a single numeric segment without a mode indicator.
		/// </summary>
		public static SymbologyProvider DecodeM1(int version, BitArray dataStream, ref int index)
		{
			return ModeDecoders.DecodeNumeric(version, dataStream, ref index);
		}

		/// <summary>
		/// Bits in the character count indicator, by mode (numeric, alphanumeric, byte, kanji) and
		/// version; Micro QR versions are numbered 41 (M1) to 44 (M4).
		/// </summary>
		private static int CountBits(int version, int mode)
		{
			if (version > 40)
			{
				// Numeric takes 3 bits in M1 up to 6 in M4; alphanumeric and byte one bit less, kanji
				// two less.
				return version - 38 - new int[] { 0, 1, 1, 2 }[mode];
			}
			if (version < 10)
			{
				return new int[] { 10, 9, 8, 8 }[mode];
			}
			if (version < 27)
			{
				return new int[] { 12, 11, 16, 10 }[mode];
			}
			return new int[] { 14, 13, 16, 12 }[mode];
		}

		/// <summary>
		/// Reads the character count and checks that the data bits for it are there; a short
		/// stream ends the parsing.
		/// </summary>
		private static bool ReadCount(int version, int mode, BitArray dataStream, ref int index, out int count, int bitsForCount)
		{
			count = QRCodeTables.ReadBits(dataStream, ref index, ModeDecoders.CountBits(version, mode));
			if (index + bitsForCount * count / 10 > dataStream.Length)
			{
				index = dataStream.Length;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Three digits in 10 bits, a final two in 7 bits or a final one in 4 bits.
		/// </summary>
		private static SymbologyProvider DecodeNumeric(int version, BitArray dataStream, ref int index)
		{
			int count;
			if (!ModeDecoders.ReadCount(version, 0, dataStream, ref index, out count, 33))
			{
				return null;
			}
			byte[] digits = new byte[count];
			int position = 0;
			while (position < count)
			{
				int group = count - position;
				if (group > 3)
				{
					group = 3;
				}
				int value = QRCodeTables.ReadBits(dataStream, ref index, 3 * group + 1);
				for (int i = group - 1; i >= 0; i--)
				{
					digits[position + i] = (byte)(value % 10);
					value /= 10;
				}
				position += group;
			}
			return new NumericByteSegment(digits);
		}

		/// <summary>
		/// Two characters in 11 bits as 45 * first + second, a final one in 6 bits.
		/// </summary>
		private static SymbologyProvider DecodeAlphanumeric(int version, BitArray dataStream, ref int index)
		{
			int count;
			if (!ModeDecoders.ReadCount(version, 1, dataStream, ref index, out count, 55))
			{
				return null;
			}
			StringBuilder text = new StringBuilder(count);
			while (text.Length < count)
			{
				if (count - text.Length >= 2)
				{
					int pair = QRCodeTables.ReadBits(dataStream, ref index, 11);
					text.Append(ModeDecoders.AlphanumericCharacters[pair / 45 % 45]);
					text.Append(ModeDecoders.AlphanumericCharacters[pair % 45]);
				}
				else
				{
					text.Append(ModeDecoders.AlphanumericCharacters[QRCodeTables.ReadBits(dataStream, ref index, 6) % 45]);
				}
			}
			return new TextSegment(text.ToString());
		}

		/// <summary>
		/// Eight bits per byte; the text is made with the decoder's TextEncoding.
		/// </summary>
		private static SymbologyProvider DecodeByte(int version, BitArray dataStream, ref int index)
		{
			int count;
			if (!ModeDecoders.ReadCount(version, 2, dataStream, ref index, out count, 80))
			{
				return null;
			}
			byte[] bytes = new byte[count];
			for (int i = 0; i < count; i++)
			{
				bytes[i] = (byte)QRCodeTables.ReadBits(dataStream, ref index, 8);
			}
			return new EncodedTextSegment(bytes);
		}

		/// <summary>
		/// 13 bits per character, packed from its two Shift JIS bytes.
		/// </summary>
		private static SymbologyProvider DecodeKanji(int version, BitArray dataStream, ref int index)
		{
			int count;
			if (!ModeDecoders.ReadCount(version, 3, dataStream, ref index, out count, 130))
			{
				return null;
			}
			byte[] bytes = new byte[count * 2];
			for (int i = 0; i < count; i++)
			{
				int value = QRCodeTables.ReadBits(dataStream, ref index, 13);
				int code = value / 0xC0 << 8 | value % 0xC0;
				// Codes 8140 to 9FFC were packed less 8140, codes E040 to EBBF less C140.
				code += (code < 0x1F00) ? 0x8140 : 0xC140;
				bytes[2 * i] = (byte)(code >> 8);
				bytes[2 * i + 1] = (byte)code;
			}
			return new TextSegment(Encoding.GetEncoding("shift_jis").GetString(bytes));
		}
	}
}
