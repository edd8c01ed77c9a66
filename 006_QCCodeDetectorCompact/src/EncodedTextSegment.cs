using System.Text;

namespace QCCodeDetectorCompact
{
	/// <summary>
	/// A byte-mode segment whose text depends on the stored encoding.
	/// </summary>
	internal class EncodedTextSegment : SymbologyProvider
	{
		public byte[] Bytes;
		public Encoding Encoding;
		public override SegmentMode Mode
		{
			get
			{
				return SegmentMode.Byte;
			}
		}
		public EncodedTextSegment(byte[] bytes)
		{
			Bytes = bytes;
		}
		public EncodedTextSegment(byte[] bytes, Encoding encoding)
		{
			Bytes = bytes;
			Encoding = encoding;
		}
		public override string ToString()
		{
			// Falls back to ISO-8859-1, the QR code standard's default character set, when the
			// one-argument constructor left Encoding null.
			return (Encoding ?? Encoding.GetEncoding(28591)).GetString(Bytes, 0, Bytes.Length);
		}
	}
}
