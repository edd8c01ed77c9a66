/*
 * Holds raw byte-mode segment data and the text encoding that turns it into a string. ToString
 * needs Encoding to be set, and the one-argument constructor leaves it null.
 */
using System.Text;

namespace QCCodeDetectorCompact
{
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
			return Encoding.GetString(Bytes, 0, Bytes.Length);
		}
	}
}
