/*
 * Decodes an Interleaved 2 of 5 barcode from one bitmap row. DecodeRow counts run lengths until
 * four runs match the start pattern. DecodeDigits then reads ten runs at a time and splits them
 * into five bars and five spaces, each group giving one digit. FindWideElements turns five widths
 * into a bitmask of the two wide elements and records wide and narrow widths in instance lists,
 * which IsValidEnd checks before it accepts the end pattern. A result is one FoundBarcode whose
 * bounding box is one pixel high.
 */
using System.Collections;
using System.Drawing;
using System.Text;
namespace QCCodeDetectorCompact
{
	public class Interleaved2Of5Reader : BarcodeReader
	{
		private const float MaxPatternError = 0.4f;
		private const float MaxSingleError = 0.7f;
		/// <summary>
		/// FindWideElements fills both lists, and each DecodeDigits call clears them first.
		/// IsValidEnd needs both lists non-empty and of even count.
		/// </summary>
		private ArrayList wideWidths;
		private ArrayList narrowWidths;
		private int[] endPattern;
		public Interleaved2Of5Reader()
		{
			this.endPattern = new int[]
			{
				2,
				1,
				1
			};
			this.wideWidths = new ArrayList();
			this.narrowWidths = new ArrayList();
		}
		private bool IsValidEnd(int[] runs)
		{
			if (this.wideWidths.Count == 0 || this.narrowWidths.Count == 0 || this.wideWidths.Count % 2 != 0 || this.narrowWidths.Count % 2 != 0)
			{
				return false;
			}
			return BarcodeReader.ComputeMatchError(runs, this.endPattern, 0.7f, true) < 0.4f;
		}
		private FoundBarcode DecodeDigits(int rowNumber, BitmapRow row, int start, int patternStart)
		{
			this.wideWidths.Clear();
			this.narrowWidths.Clear();
			int[] runs = new int[10];
			int[] barRuns = new int[5];
			int[] spaceRuns = new int[5];
			ArrayList arrayList = new ArrayList();
			// num holds where the latest ten-run group began, and it is passed as the quiet-zone
			// start after the loop.
			int num = start;
			while (true)
			{
				num = start;
				if (!this.RecordRunLengths(row, start, runs))
				{
					if (!this.IsValidEnd(runs))
					{
						return null;
					}
					break;
				}
				int i = 0;
				int num2 = 0;
				// Even-indexed runs are bars and odd-indexed runs are spaces, so each ten-run
				// group carries two digits.
				while (i < runs.Length)
				{
					barRuns[num2] = runs[i];
					spaceRuns[num2] = runs[i + 1];
					i += 2;
					num2++;
				}
				int num3 = -1;
				int num4 = this.FindWideElements(barRuns);
				if (num4 != -1)
				{
					num3 = this.FindWideElements(spaceRuns);
				}
				if (num4 == -1 || num3 == -1)
				{
					return null;
				}
				// An unrecognised bar or space mask ends the loop without the end check, and the
				// code below then takes the first three runs of this group as the end pattern.
				int num5 = Interleaved2Of5Reader.DigitIndex(num4);
				if (num5 == -1)
				{
					break;
				}
				int num6 = Interleaved2Of5Reader.DigitIndex(num3);
				if (num6 == -1)
				{
					break;
				}
				arrayList.Add(num5);
				arrayList.Add(num6);
				for (int j = 0; j < runs.Length; j++)
				{
					start += runs[j];
				}
			}
			int num7 = 0;
			for (int k = 0; k < 3; k++)
			{
				num7 += runs[k];
			}
			if (this.ScanRows && !this.HasQuietZoneAfter(row, num, start + num7))
			{
				return null;
			}
			start += num7;
			FoundBarcode foundBarcode = new FoundBarcode
			{
				symbology = SymbologyType.I2of5,
				BoundingRectangle = new Rectangle(patternStart, rowNumber, start - patternStart, 1),
				barWidths = this.ToIntArray(arrayList)
			};
			StringBuilder stringBuilder = new StringBuilder();
			for (int m = 0; m < foundBarcode.barWidths.Length; m++)
			{
				stringBuilder.Append(Interleaved2Of5Reader.Digits[foundBarcode.barWidths[m]]);
			}
			foundBarcode.value = stringBuilder.ToString();
			int length = foundBarcode.Value.Length;
			// Digits are read in pairs, so a valid value has an even length, and at least six
			// digits are required.
			if (length >= 6 && length % 2 == 0)
			{
				return foundBarcode;
			}
			return null;
		}
		/// <summary>
		/// Raises a threshold step by step to the next larger width until no more than two widths
		/// exceed it. Element j sets bit (length-1-j), so [1,1,3,3,1] gives threshold 1 and mask 6,
		/// with wide width (3+3)&gt;&gt;1=3 and narrow width 1. The largest wide element may be at
		/// most 1.2 times the other. With fewer than two widths above the threshold, including
		/// all-equal widths, the result is -1.
		/// </summary>
		private int FindWideElements(int[] widths)
		{
			int num = 0;
			for (;;)
			{
				float num2 = 0f;
				int num3 = 2147483647;
				for (int i = 0; i < widths.Length; i++)
				{
					int num4 = widths[i];
					if (num4 < num3 && num4 > num)
					{
						num3 = num4;
					}
				}
				num = num3;
				int num5 = 0;
				int num6 = 0;
				int num7 = 0;
				for (int j = 0; j < widths.Length; j++)
				{
					if (widths[j] > num)
					{
						num7 |= 1 << widths.Length - 1 - j;
						if (num2 < (float)widths[j])
						{
							num2 = (float)widths[j];
						}
						num5++;
						num6 += widths[j];
					}
				}
				if (num5 < 2)
				{
					break;
				}
				if (num5 == 2)
				{
					for (int k = 0; k < widths.Length; k++)
					{
						if (widths[k] > num && num2 / (float)widths[k] > 1.2f)
						{
							return -1;
						}
					}
					this.wideWidths.Add(num6 >> 1);
					this.narrowWidths.Add(num);
					return num7;
				}
			}
			return -1;
		}
		private static int DigitIndex(int pattern)
		{
			for (int i = 0; i < Interleaved2Of5Reader.DigitPatterns.Length; i++)
			{
				if (Interleaved2Of5Reader.DigitPatterns[i] == pattern)
				{
					return i;
				}
			}
			return -1;
		}
		public override FoundBarcode[] DecodeRow(int rowNumber, BitmapRow row)
		{
			int i;
			// Counting starts at the first set pixel, which is also recorded as the pattern start
			// passed to DecodeDigits.
			for (i = 0; i < row.Length; i++)
			{
				if (row[i])
				{
					break;
				}
			}
			int num = i;
			bool flag = false;
			int num2 = 0;
			int[] array = new int[4];
			for (int j = i; j < row.Length; j++)
			{
				if (row[j] ^ flag)
				{
					array[num2]++;
				}
				else
				{
					if (num2 == array.Length - 1)
					{
						// Only one decode is tried per row: after a start-pattern match, a failed
						// decode returns null for the whole row instead of resuming the scan.
						if (BarcodeReader.ComputeRunMatch(array, Interleaved2Of5Reader.StartPattern, 0.7f) < 0.4f && (!this.ScanRows || this.HasQuietZoneBefore(row, j, num)))
						{
							FoundBarcode foundBarcode = this.DecodeDigits(rowNumber, row, j, num);
							if (foundBarcode == null)
							{
								return null;
							}
							return new FoundBarcode[]
							{
								foundBarcode
							};
						}
						else
						{
							// On no match the window slides through ShiftRuns and the counter
							// steps back one slot, so the run that has just begun is counted
							// there.
							this.ShiftRuns(ref num, array);
							num2--;
						}
					}
					else
					{
						num2++;
					}
					array[num2] = 1;
					flag = !flag;
				}
			}
			return null;
		}
		private static int[] StartPattern = new int[]
		{
			1,
			1,
			1,
			1
		};
		private static int[] DigitPatterns = new int[]
		{
			6,
			17,
			9,
			24,
			5,
			20,
			12,
			3,
			18,
			10
		};
		private static string Digits = "0123456789";
	}
}
