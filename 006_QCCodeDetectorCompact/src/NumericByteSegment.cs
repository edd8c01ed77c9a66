using System.Text;

namespace QCCodeDetectorCompact
{
	/// <summary>
	/// Prints each byte as its decimal number, so bytes must be digit values 0..9 for a digit
	/// string.
	/// </summary>
	internal class NumericByteSegment : SymbologyProvider
	{
		public byte[] Bytes;
		public override SegmentMode Mode
		{
			get
			{
				return SegmentMode.Numeric;
			}
		}
		public NumericByteSegment(byte[] bytes)
		{
			Bytes = bytes;
		}
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			byte[] array = Bytes;
			foreach (byte value in array)
			{
				builder.Append(value.ToString());
			}
			return builder.ToString();
		}
	}
}
