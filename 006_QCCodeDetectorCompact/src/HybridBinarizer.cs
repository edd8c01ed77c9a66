/*
 * Turns a grayscale image into dark/light bitmaps with a locally adaptive threshold. The first
 * FillRow call binarizes the whole image. It computes one threshold per 8×8 pixel block, averages
 * those thresholds over a 5×5 neighbourhood of blocks, and marks a pixel dark when its luminance
 * is below that average. Columns are built on demand from the cached rows.
 */
namespace QCCodeDetectorCompact
{
	public class HybridBinarizer
	{
		private CustomImageWrapper customImageWrapper;
		private BitmapRow[] rows;
		private BitmapRow[] columns;
		public HybridBinarizer(CustomImageWrapper image)
		{
			customImageWrapper = image;
		}
		/// <summary>
		/// All rows are allocated and binarized together on first use. The index must lie between 0
		/// and Height − 1.
		/// </summary>
		public BitmapRow FillRow(int index)
		{
			if (rows == null)
			{
				rows = new BitmapRow[customImageWrapper.Height];
				for (int i = 0; i < rows.Length; i++)
				{
					rows[i] = new BitmapRow(customImageWrapper.Width);
				}
				Initialize();
			}
			return rows[index];
		}
		public BitmapRow FillColumn(int index)
		{
			if (columns == null)
			{
				columns = new BitmapRow[customImageWrapper.Width];
			}
			// Copies each column pixel by pixel out of the rows, which forces binarization first
			// if it has not run yet.
			if (columns[index] == null)
			{
				columns[index] = new BitmapRow(customImageWrapper.Height);
				BitmapRow column = columns[index];
				for (int y = 0; y < column.Length; y++)
				{
					column[y] = FillRow(y)[index];
				}
				return column;
			}
			return columns[index];
		}
		private void Initialize()
		{
			int width = customImageWrapper.Width;
			int height = customImageWrapper.Height;
			// Block counts round up so that partial edge blocks are covered; a width of 20 gives 3
			// blocks across.
			int blocksX = width / 8;
			if (width % 8 != 0)
			{
				blocksX++;
			}
			int blocksY = height / 8;
			if (height % 8 != 0)
			{
				blocksY++;
			}
			int[][] thresholds = FillBlockLuminanceThresholds(blocksX, blocksY);
			SetPixelTo(blocksX, blocksY, thresholds);
		}
		private int[][] FillBlockLuminanceThresholds(int blockX, int blockY)
		{
			int width = customImageWrapper.Width;
			int height = customImageWrapper.Height;
			int[][] result = new int[blockY][];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = new int[blockX];
			}
			for (int by = 0; by < blockY; by++)
			{
				int top = by * 8;
				// The last block is pulled back to end exactly at the image edge, so it overlaps
				// its neighbour. With width 20, the third block starts at 12, not 16.
				if (!(top + 8 < height))
				{
					top = height - 8;
				}
				for (int bx = 0; bx < blockX; bx++)
				{
					int left = bx * 8;
					if (!(left + 8 < width))
					{
						left = width - 8;
					}
					int sum = 0;
					int min = 255;
					int max = 0;
					int y = 0;
					byte[] rowLuminances;
					int x;
					int luminance;
					for (; y < 8; y++)
					{
						rowLuminances = customImageWrapper.GetLuminancesInRow(top + y);
						x = 0;
						for (; x < 8; x++)
						{
							luminance = rowLuminances[left + x] & 255;
							sum += luminance;
							if (luminance < min)
							{
								min = luminance;
							}
							if (luminance > max)
							{
								max = luminance;
							}
						}
					}
					int average;
					// A block with a luminance range above 24 uses the mean of its 64 pixels. A
					// flatter block gets half its minimum, so on its own it would mark none of its
					// pixels dark. An all-zero block gets 1, which marks every pixel dark.
					if (max - min > 24)
					{
						average = sum >> 6;
					}
					else
					{
						average = ((max == 0) ? 1 : (min >> 1));
					}
					result[by][bx] = average;
				}
			}
			return result;
		}
		private void SetPixelTo(int blockX, int blockY, int[][] meanLuminances)
		{
			int width = customImageWrapper.Width;
			int height = customImageWrapper.Height;
			for (int by = 0; by < blockY; by++)
			{
				int top = by * 8;
				if (!(top + 8 < height))
				{
					top = height - 8;
				}
				for (int bx = 0; bx < blockX; bx++)
				{
					int left = bx * 8;
					if (!(left + 8 < width))
					{
						left = width - 8;
					}
					// The window centre is clamped at least 2 blocks from each edge, so edge
					// blocks share the window of the nearest interior block. The sum is always
					// divided by 25.
					int centerX = (bx > 1) ? bx : 2;
					centerX = ((centerX < blockX - 2) ? centerX : (blockX - 3));
					int centerY = (by > 1) ? by : 2;
					centerY = ((centerY < blockY - 2) ? centerY : (blockY - 3));
					int sum = 0;
					int dy = -2;
					for (; dy <= 2; dy++)
					{
						if (centerY + dy >= 0 && centerX - 2 >= 0)
						{
							int[] rowThresholds = meanLuminances[centerY + dy];
							sum += rowThresholds[centerX - 2];
							sum += rowThresholds[centerX - 1];
							sum += rowThresholds[centerX];
							sum += rowThresholds[centerX + 1];
							sum += rowThresholds[centerX + 2];
						}
					}
					int average = sum / 25;
					DetectBlackOrWhite(top, left, average);
				}
			}
		}
		private void DetectBlackOrWhite(int top, int left, int threshold)
		{
			for (int y = 0; y < 8; y++)
			{
				byte[] rowLuminances = customImageWrapper.GetLuminancesInRow(top + y);
				BitmapRow row = rows[top + y];
				for (int x = 0; x < 8; x++)
				{
					int luminance = rowLuminances[left + x] & 255;
					row[left + x] = (luminance < threshold);
				}
			}
		}
	}
}
