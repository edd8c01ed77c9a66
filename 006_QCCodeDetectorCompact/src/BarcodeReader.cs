/*
 * Scans an image row by row for one-dimensional barcodes and leaves the decoding of a single row
 * to subclasses through DecodeRow. Decode walks the rows, and a second time with each row reversed
 * when ScanInverted is set. It gathers hits into one shared list and merges repeat reads of the
 * same code from nearby rows into one growing bounding rectangle, ending the scan once that
 * rectangle is taller than 20. The protected helpers give subclasses row tools: recording
 * alternating run lengths, checking quiet zones, sliding the run window, and scoring runs against
 * a width pattern in fixed point, where 256 stands for 1.
 */
using System;
using System.Collections;
using System.Drawing;

namespace QCCodeDetectorCompact
{
    /// <summary>
    /// Subclasses must implement DecodeRow. OnDecodeStart runs once per Decode before any row, and
    /// Reset runs before each row whose RequiresReset returns true.
    /// </summary>
    public abstract class BarcodeReader
    {
        protected const int BitsPerSample = 8;
        protected const int FixedPointScale = 256;
        private bool scanInverted;
        private bool scanRows = true;
        private bool allowMultiple = true;
        private bool stopWhenFound;
        /// <summary>
        /// A barcode is kept only when its Value is strictly longer than this, so the default 0
        /// lets any non-empty value through.
        /// </summary>
        private int minimumLength;
        public int MaxResults;
        public BarcodeReader()
        {
        }

        /// <summary>
        /// Returns null rather than an empty array when nothing is found.
        /// </summary>
        public virtual FoundBarcode[] Decode(CustomImage image)
        {
            ArrayList solutions = new ArrayList();

            int num = 1;
            if (this.scanInverted)
                num = 2;
            this.OnDecodeStart();
            for (int ii = 0; ii < num; ii++)
            {
                // The index moves by one after a hit, so neighbouring rows can grow the same
                // barcode's rectangle, but it jumps 20 after a miss: with Height 100 and no hits,
                // only rows 0, 20, 40, 60 and 80 are read.
                for (int i = 0; i < image.Height; )
                {
                    BitmapRow row = image.InitRow(i);
                    if (ii == 1)
                        row = row.Reverse();

                    if (row.RequiresReset())
                        this.Reset();
                    FoundBarcode[] rawResult = DecodeRow(i, row);
                    if (rawResult != null)
                    {
                        bool checkNext;
                        // checkNext is set only when a repeat read has grown a stored rectangle
                        // past height 20, and the scan then ends without the remaining rows or
                        // pass.
                        this.CollectResults(rawResult, ii, row, solutions, out checkNext);
                        if (checkNext)
                        {
                            return ToFoundBarcodes(solutions);
                        }
                        i++;
                    }
                    else
                        i += 20;
                }
            }
            return ToFoundBarcodes(solutions);
        }
        /// <summary>
        /// Returns whether any entry was long enough. It stops at the first long-enough entry that
        /// matches nothing found so far and adds it, so later entries of the same array are not
        /// looked at; entries that merge let the loop go on unless the merged height exceeds 20.
        /// </summary>
        private bool CollectResults(FoundBarcode[] found, int pass, BitmapRow row, ArrayList solutions, out bool stop)
        {
            bool result = false;
            stop = false;
            for (int j = 0; j < found.Length; j++)
            {
                FoundBarcode tmp = found[j];
                if (tmp.Value.Length > this.minimumLength)
                {
                    result = true;
                    if (!this.MergeWithExisting(tmp, pass, row, solutions))
                    {
                        solutions.Add(tmp);
                        return result;
                    }
                    if (tmp.BoundingRectangle.Height > 20)
                    {
                        stop = true;
                        return result;
                    }
                }
            }
            return result;
        }
        private bool MergeWithExisting(FoundBarcode barcode, int pass, BitmapRow row, ArrayList solutions)
        {
            bool result = false;
            Rectangle rect = barcode.BoundingRectangle;
            // Mirrors a pass-1 rectangle back into unreversed coordinates: with row length 100, a
            // hit spanning X 10 to 40 gets X 60 and spans 60 to 90.
            if (pass == 1)
            {
                rect.X = row.Length - rect.Right;
                barcode.BoundingRectangle = rect;
            }
            for (int i = 0; i < solutions.Count; i++)
            {
                FoundBarcode tmp = solutions[i] as FoundBarcode;
                // A match needs equal bar widths, equal Type, and left edges closer than a fifth
                // of the stored width; a stored width of 50 allows a difference of at most 9.
                if (this.SameRuns(tmp.barWidths, barcode.barWidths) && tmp.Type == barcode.Type)
                {
                    Rectangle tmp2 = tmp.BoundingRectangle;
                    if (Math.Abs(rect.Left - tmp2.Left) < 0.2 * tmp2.Width)
                    {
                        result = true;

                        Rectangle rect2 = Rectangle.FromLTRB(
                        Math.Min(tmp2.Left, rect.Left),
                        Math.Min(tmp2.Top, rect.Top),
                        Math.Max(tmp2.Right, rect.Right),
                        Math.Max(tmp2.Bottom, rect.Bottom));

                        // Both the stored and the new barcode get the union, so CollectResults
                        // sees the grown height on the new one.
                        barcode.BoundingRectangle =
                        tmp.BoundingRectangle = rect2;

                        return result;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Fills counters with the lengths of consecutive runs of alternating pixel values,
        /// starting with row[start]'s value. Returns true once every counter is filled and a
        /// further change is seen, or when the row ends inside the last counter. For row 1100111
        /// from 0, three counters get 2, 2, 3 and give true, while four counters give false.
        /// </summary>
        protected bool RecordRunLengths(BitmapRow row, int start, int[] counters)
        {
            Array.Clear(counters, 0, counters.Length);
            if (start >= row.Length)
                return false;

            // flag holds the opposite of the current run's value, so row[k] ^ flag stays true
            // while the pixel belongs to the run.
            bool flag = !row[start];
            int j = 0;
            int k = start;
            int length = row.Length;
            while (k < length)
            {
                if (row[k] ^ flag)
                {
                    counters[j]++;
                }
                else
                {
                    j++;
                    if (j == counters.Length)
                    {
                        return true;
                    }
                    counters[j] = 1;
                    flag = !flag;
                }
                k++;
            }
            return j == counters.Length - 1 && k == row.Length;
        }
        /// <summary>
        /// Asks row.IsRange about the stretch before start that is half of end minus start wide,
        /// clamped at 0: start 100 and end 160 check 70 up to 100. Note the arguments come as end
        /// then start.
        /// </summary>
        protected bool HasQuietZoneBefore(BitmapRow row, int end, int start)
        {
            return row.IsRange(Math.Max(0, start - (end - start) / 2), start, false);
        }
        /// <summary>
        /// Does the same check after end, clamped at the row length: start 100 and end 160 check
        /// 160 up to 190.
        /// </summary>
        protected bool HasQuietZoneAfter(BitmapRow row, int start, int end)
        {
            return row.IsRange(end, Math.Min(row.Length, end + (end - start) / 2), false);
        }
        /// <summary>
        /// Moves the window past its first two runs: position 10 with counters {3,1,2,2,1} becomes
        /// 14 with counters {2,2,1,0,0}, leaving the last two for the caller to refill. It needs at
        /// least two counters.
        /// </summary>
        protected void ShiftRuns(ref int position, int[] counters)
        {
            position += counters[0] + counters[1];
            for (int i = 2; i < counters.Length; i++)
            {
                counters[i - 2] = counters[i];
            }
            counters[counters.Length - 2] = 0;
            counters[counters.Length - 1] = 0;
        }
        /// <summary>
        /// Two nulls, or the same array, count as equal; otherwise both must be non-null with equal
        /// lengths and elements.
        /// </summary>
        protected bool SameRuns(int[] first, int[] second)
        {
            if (first != second)
            {
                if (first == null || second == null)
                {
                    return false;
                }
                if (first.Length != second.Length)
                {
                    return false;
                }
                for (int i = 0; i < first.Length; i++)
                {
                    if (first[i] != second[i])
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Each element must be a boxed int, or the unboxing cast throws.
        /// </summary>
        protected int[] ToIntArray(ArrayList values)
        {
            int[] array = new int[values.Count];
            for (int i = 0; i < values.Count; i++)
            {
                array[i] = (int)values[i];
            }
            return array;
        }
        public abstract FoundBarcode[] DecodeRow(int rowNumber, BitmapRow row);
        public virtual void Reset()
        {
        }
        /// <summary>
        /// Compares over the length of counters, so pattern must be at least as long.
        /// </summary>
        protected static float ComputeRunMatch(int[] counters, int[] pattern, float maxVariance)
        {
            return BarcodeReader.ComputeMatchError(counters, pattern, maxVariance, false);
        }
        protected static void NormalizeRuns(ref int[] counters)
        {
            int num = 0;
            foreach (int num2 in counters)
            {
                if (num > 0)
                {
                    if (num > num2 && num2 > 0)
                    {
                        num = num2;
                    }
                }
                else
                {
                    num = num2;
                }
            }
            // Empty runs (as ShiftRuns leaves at the end) are not the smallest run; when every
            // run is empty, there is nothing to scale.
            if (num == 0)
            {
                return;
            }
            // Math.Round rounds halves to even, so 5 with a smallest run of 2 gives 2, not 3.
            for (int i = 0; i < counters.Length; i++)
            {
                // Each run becomes its length in smallest runs, rounded to the nearest whole
                // number: 8 with a smallest run of 3 gives 3.
                counters[i] = (int)Math.Round((double)counters[i] / num);
            }
        }
        /// <summary>
        /// Gives the share of positions where counters differs exactly from pattern, each mismatch
        /// adding 1/Length: one mismatch among 4 gives 0.25. pattern must be at least as long as
        /// counters.
        /// </summary>
        protected static float ComputeErrorRatio(int[] counters, int[] pattern, float maxVariance)
        {
            int num = 0;
            float num2 = 1f / (float)counters.Length;
            float num3 = 0f;
            int[] array = counters;
            for (int i = 0; i < array.Length; i++)
            {
                int num4 = array[i];
                if (num4 != pattern[num++])
                {
                    num3 += num2;
                }
                if (num3 > 1f)
                {
                    return num3;
                }
            }
            return num3;
        }
        /// <summary>
        /// Compares run widths with pattern after scaling the pattern to the same total pixel
        /// width. usePatternLength picks whether counters or pattern sets how many elements are
        /// compared, and the other array must be at least as long. It returns 1 when the runs total
        /// fewer pixels than the pattern or any run is off by more than the scaled limit, and
        /// otherwise the mean absolute difference per pixel.
        /// </summary>
        protected static float ComputeMatchError(int[] counters, int[] pattern, float maxVariance, bool usePatternLength)
        {
            int[] array;
            if (usePatternLength)
            {
                array = pattern;
            }
            else
            {
                array = counters;
            }
            int num = (int)(maxVariance * 256f);
            int num2 = 0;
            int num3 = 0;
            for (int i = 0; i < array.Length; i++)
            {
                num2 += counters[i];
                num3 += pattern[i];
            }
            // Fewer pixels than pattern units would leave some unit under one pixel wide.
            if (num2 < num3)
            {
                return 1f;
            }
            // num4 is pixels per pattern unit times 256, and the limit is scaled by it. For
            // counters {3,1,4}, pattern {1,1,2} and maxVariance 0.5: the totals are 8 and 4, num4
            // is 512, and the limit is 128*512>>8 = 256. The differences 256, 256 and 0 stay
            // within it, sum to 512, and give 512/8/256 = 0.25.
            int num4 = (num2 << 8) / num3;
            num = num * num4 >> 8;
            int num5 = 0;
            for (int j = 0; j < array.Length; j++)
            {
                int num7;
                int num6 = counters[j] << 8;
                int num8 = pattern[j] * num4;
                if (num6 > num8)
                {
                    num7 = num6 - num8;
                }
                else
                {
                    num7 = num8 - num6;
                }
                if (num7 > num)
                {
                    return 1f;
                }
                num5 += num7;
            }
            return (float)num5 / (float)num2 / 256f;
        }
        /// <summary>
        /// Returns null for an empty list, so Decode yields null; any element that is not a
        /// FoundBarcode becomes null through the as cast.
        /// </summary>
        internal static FoundBarcode[] ToFoundBarcodes(ArrayList barcodes)
        {
            if (barcodes.Count == 0)
            {
                return null;
            }
            FoundBarcode[] results = new FoundBarcode[barcodes.Count];
            for (int i = 0; i < barcodes.Count; i++)
            {
                results[i] = barcodes[i] as FoundBarcode;
            }
            return results;
        }
        public virtual void OnDecodeStart()
        {
        }
        /// <summary>
        /// True adds the second, reversed pass in Decode.
        /// </summary>
        public bool ScanInverted
        {
            get
            {
                return this.scanInverted;
            }
            set
            {
                this.scanInverted = value;
            }
        }
        public bool ScanRows
        {
            get
            {
                return this.scanRows;
            }
            set
            {
                this.scanRows = value;
            }
        }
        public bool StopWhenFound
        {
            get
            {
                return this.stopWhenFound;
            }
            set
            {
                this.stopWhenFound = value;
            }
        }
        public bool AllowMultiple
        {
            get
            {
                return this.allowMultiple;
            }
            set
            {
                this.allowMultiple = value;
            }
        }
        public int MinimumLength
        {
            get
            {
                return this.minimumLength;
            }
            set
            {
                this.minimumLength = value;
            }
        }
    }
}
