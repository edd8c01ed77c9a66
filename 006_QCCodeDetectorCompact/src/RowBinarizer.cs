/*
 * Turns image rows into BitmapRows on demand and caches every row and column it builds. Each row's
 * black point comes from a 32-bucket luminance histogram, and pixels are judged by a sharpened
 * comparison against it. Columns are assembled from the cached rows, so the first column request
 * binarizes every row.
 */
using System;

namespace QCCodeDetectorCompact
{
	internal class RowBinarizer
	{
		private const int LuminanceBits = 5;
		private const int LuminanceShift = 3;
		/// <summary>
		/// 256 luminance levels shifted right by 3 fill 32 buckets of 8 levels each.
		/// </summary>
		private const int LuminanceBuckets = 32;
		private CustomImageWrapper source;
		private int[] buckets;
		private BitmapRow[] rows;
		private BitmapRow[] columns;

		public RowBinarizer(CustomImageWrapper source)
		{
			this.source = source;
		}

		public BitmapRow FillRow(int row)
		{
			if (this.rows == null)
			{
				this.rows = new BitmapRow[this.source.Height];
			}
			if (this.rows[row] != null)
			{
				return this.rows[row];
			}
			this.rows[row] = new BitmapRow(this.source.Width);
			BitmapRow bitmapRow = this.rows[row];
			if (this.buckets == null)
			{
				this.buckets = new int[LuminanceBuckets];
			}
			else
			{
				// The histogram array is reused across rows, so it is cleared before each new
				// count.
				System.Array.Clear(this.buckets, 0, this.buckets.Length);
			}
			byte[] luminancesInRow = this.source.GetLuminancesInRow(row);
			for (int i = 0; i < this.source.Width; i++)
			{
				int num1 = luminancesInRow[i];
				this.buckets[num1 >> LuminanceShift]++;
			}
			bool flag;
			int blackPoint = RowBinarizer.EstimateBlackPoint(this.buckets, out flag);
			// A flat histogram leaves the row all false, and that empty row stays cached.
			if (flag)
			{
				return bitmapRow;
			}
			int num3 = luminancesInRow[0];
			int num4 = luminancesInRow[1];
			for (int j = 1; j < this.source.Width - 1; j++)
			{
				int num5 = luminancesInRow[j + 1];
				// Compares (4·centre − left − right) / 2 against the black point, which sharpens
				// edges. Left 100, centre 40, right 100 give (160 − 200) >> 1 = −20, which is
				// marked dark. The first and last pixels are never set.
				if ((num4 << 2) - num3 - num5 >> 1 < blackPoint)
				{
					bitmapRow[j] = true;
				}
				num3 = num4;
				num4 = num5;
			}
			return bitmapRow;
		}

		public BitmapRow FillColumn(int column)
		{
			if (this.columns == null)
			{
				this.columns = new BitmapRow[this.source.Width];
			}
			if (this.columns[column] == null)
			{
				this.columns[column] = new BitmapRow(this.source.Height);
				BitmapRow bitmapRow = this.columns[column];
				for (int i = 0; i < bitmapRow.Length; i++)
				{
					bitmapRow[i] = this.FillRow(i)[column];
				}
				return bitmapRow;
			}
			return this.columns[column];
		}

		/// <summary>
		/// Estimates the black point from a luminance histogram.
		/// </summary>
		/// <param name="histogram">The luminance histogram.</param>
		/// <param name="isFlat">Set to <c>true</c> when the two peaks lie too close together.</param>
		/// <returns>The black point luminance.</returns>
		private static int EstimateBlackPoint(int[] histogram, out bool isFlat)
		{
			int num1 = 0;
			int num2 = 0;
			for (int i = 0; i < histogram.Length; i++)
			{
				if (histogram[i] > num2)
				{
					num1 = i;
					num2 = histogram[i];
				}
			}
			// The second peak favours buckets that are both full and far from the tallest,
			// weighting each count by its squared distance.
			int num3 = num2;
			int num4 = 0;
			int num5 = 0;
			for (int i = 0; i < histogram.Length; i++)
			{
				int num6 = i - num1;
				int num7 = histogram[i] * num6 * num6;
				if (num7 > num5)
				{
					num4 = i;
					num5 = num7;
				}
			}
			if (num1 > num4)
			{
				int num8 = num1;
				num1 = num4;
				num4 = num8;
			}
			// With 32 buckets, peaks 2 or fewer buckets apart count as flat.
			if (num4 - num1 <= histogram.Length / 16)
			{
				isFlat = true;
				return 0;
			}
			int num9 = num4 - 1;
			int num10 = -1;
			// Scores each bucket between the peaks by its squared distance from the low peak, its
			// distance to the high peak, and its depth below the tallest count. The best bucket is
			// converted back to luminance: bucket 14 gives 14 << 3 = 112.
			for (int i = num4 - 1; i > num1; i--)
			{
				int num11 = i - num1;
				int num12 = num11 * num11 * (num4 - i) * (num3 - histogram[i]);
				if (num12 > num10)
				{
					num9 = i;
					num10 = num12;
				}
			}
			isFlat = false;
			return num9 << 3;
		}

	}
}
