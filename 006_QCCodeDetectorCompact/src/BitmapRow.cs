using System.Collections;

namespace QCCodeDetectorCompact
{
	/// <summary>
	/// One thresholded row or column of the image; a set bit is a dark pixel.
	/// </summary>
	public class BitmapRow
	{
		private BitArray bits;
		public int Length
		{
			get
			{
				return bits.Length;
			}
		}
		public bool this[int index]
		{
			get
			{
				return bits[index];
			}
			set
			{
				bits[index] = value;
			}
		}
		/// <summary>
		/// All pixels start light.
		/// </summary>
		public BitmapRow(int length)
		{
			bits = new BitArray(length);
		}
		/// <summary>
		/// True when every pixel from start up to, but not including, end has the given value; an
		/// empty range gives true.
		/// </summary>
		public bool IsRange(int start, int end, bool value)
		{
			for (int i = start; i < end; i++)
			{
				if (bits[i] != value)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Returns a mirrored copy, so the cached row itself is left as it is.
		/// </summary>
		public BitmapRow Reverse()
		{
			int length = bits.Length;
			BitmapRow result = new BitmapRow(length);
			for (int i = 0; i < length; i++)
			{
				result.bits[length - 1 - i] = bits[i];
			}
			return result;
		}
		/// <summary>
		/// A row without any dark pixel breaks every symbol that runs across rows, so reader state
		/// kept from earlier rows no longer applies.
		/// </summary>
		public bool RequiresReset()
		{
			return IsRange(0, bits.Length, false);
		}
	}
}
