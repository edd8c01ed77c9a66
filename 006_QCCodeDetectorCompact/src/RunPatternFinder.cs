using System.Collections;
namespace QCCodeDetectorCompact
{
	/// <summary>
	/// Scans a bitmap row for run sequences whose widths match one of the ratio patterns. Several
	/// blocks with different noise thresholds run side by side.
	/// </summary>
	internal class RunPatternFinder
	{
		private int[][] patterns;

		private bool isBlack;

		private int blockCount;

		private int[][] pairSums;

		private int patternCount;

		private int maxRuns;

		private int maxPairs;

		private int[] patternTotals;

		private Hashtable cache;

		private int curPos;

		private int curStep;

		private BlockInRow[] blocks;

		private int currentBlock;

		private BitmapRow bitmapRow;

		private int minRunLength;

		private int start;

		private int length;
		public Hashtable Cache
		{
			get
			{
				return this.cache;
			}
		}
		public int FirstRunStart
		{
			get
			{
				return this.blocks[this.currentBlock].runStarts[0];
			}
		}
		public int EndPosition
		{
			get
			{
				BlockInRow blockInRow = this.blocks[this.currentBlock];
				return blockInRow.runStarts[this.patterns[blockInRow.MatchedPattern].Length];
			}
		}
		public int CenterPosition
		{
			get
			{
				BlockInRow blockInRow = this.blocks[this.currentBlock];
				int num = this.patterns[blockInRow.MatchedPattern].Length / 2;
				int[] array = blockInRow.runStarts;
				return (array[num] + array[num + 1]) / 2;
			}
		}
		public RunPatternFinder(int[][] patternSet, bool isblack, int count)
		{
			this.Initialize(patternSet, isblack, count, new Hashtable(1000));
		}
		public RunPatternFinder(int[][] patternSet, bool isblack, int count, Hashtable sharedCache)
		{
			this.Initialize(patternSet, isblack, count, sharedCache);
		}
		private void Initialize(int[][] patternSet, bool isblack, int count, Hashtable sharedCache)
		{
			this.patterns = patternSet;
			this.isBlack = isblack;
			this.blockCount = count;
			this.cache = sharedCache;
			// pairSums holds the widths of adjacent run pairs. Comparing pairs rather than single
			// runs makes the match tolerant of edges blurred between dark and light.
			this.patternCount = patternSet.Length;
			this.maxRuns = -1;
			this.pairSums = new int[this.patternCount][];
			this.patternTotals = new int[this.patternCount];
			for (int i = 0; i < this.patternCount; i++)
			{
				int num = 0;
				int[] array = patternSet[i];
				this.pairSums[i] = new int[array.Length - 1];
				int num2 = array.Length - 1;
				for (int j = 0; j < num2; j++)
				{
					this.pairSums[i][j] = array[j] + array[j + 1];
					num += array[j];
				}
				this.patternTotals[i] = num + array[num2];
				if (array.Length > this.maxRuns)
				{
					this.maxRuns = array.Length;
				}
			}
			this.maxPairs = this.maxRuns - 1;
			this.blocks = new BlockInRow[count];
		}
		public void FindFirstBlock(BitmapRow bitmapRow)
		{
			this.FindBlock(bitmapRow, 0, bitmapRow.Length, 1, 0);
		}
		public void FindBlock(BitmapRow bitampRow, int start, int length, int step, int minRun)
		{
			this.bitmapRow = bitampRow;
			this.curStep = step;
			if (step > 0)
			{
				this.start = start;
				this.length = length;
			}
			else
			{
				this.start = length;
				this.length = start;
			}
			this.minRunLength = minRun;
			bool flag = false;
			this.curPos = start;
			// Skips leading pixels of the wrong colour so the first run starts on a run of the
			// target colour.
			while (this.curPos >= this.start && this.curPos < length && !flag)
			{
				if (bitampRow[this.curPos] ^ this.isBlack)
				{
					this.curPos += step;
				}
				else
				{
					flag = true;
				}
			}
			// A positive minRun uses a single block with that threshold. Otherwise blockCount
			// blocks use thresholds 0, 1, 2, and so on.
			if (minRun > 0)
			{
				this.blocks[0] = new BlockInRow(minRun, this.maxRuns, this.curPos, this.isBlack);
			}
			else
			{
				for (int i = 0; i < this.blockCount; i++)
				{
					this.blocks[i] = new BlockInRow(i, this.maxRuns, this.curPos, this.isBlack);
				}
			}
			this.currentBlock = -1;
		}
		/// <summary>
		/// Resumes after the last match. The matched block drops its oldest pair, and later blocks
		/// at the same position are tried before moving on.
		/// </summary>
		public int NextMatch()
		{
			if (this.currentBlock != -1)
			{
				this.blocks[this.currentBlock].DropFirstPair();
			}
			while (this.curPos >= this.start && this.curPos < this.length)
			{
				int num = this.MatchFrom(this.curPos, this.bitmapRow[this.curPos], this.currentBlock + 1);
				if (num != -1)
				{
					return num;
				}
				this.curPos += this.curStep;
				this.currentBlock = -1;
			}
			return this.MatchRemaining(this.currentBlock);
		}
		private int MatchFrom(int position, bool pixel, int firstBlock)
		{
			for (int i = firstBlock; i < this.blockCount; i++)
			{
				if (this.blocks[i].Accumulate(position, pixel))
				{
					int num;
					// The key is a string built from the width values, so equal widths share one
					// entry and later changes to the block do not alter stored keys.
					string key = RunPatternFinder.CacheKey(this.blocks[i].runWidths);
					if (this.cache.ContainsKey(key))
					{
						num = (int)this.cache[key];
					}
					else
					{
						this.cache.Add(key, num = this.Classify(i));
					}
					if (num != -1)
					{
						// A cached result did not run Classify, so the block takes its pattern here.
						this.blocks[i].MatchedPattern = num;
						this.currentBlock = i;
						return num;
					}
					this.blocks[i].DropFirstPair();
				}
			}
			return -1;
		}
		private int MatchRemaining(int lastBlock)
		{
			for (int i = lastBlock + 1; i < this.blockCount; i++)
			{
				if (this.blocks[i].IsComplete())
				{
					int num;
					string key = RunPatternFinder.CacheKey(this.blocks[i].runWidths);
					if (this.cache.ContainsKey(key))
					{
						num = (int)this.cache[key];
					}
					else
					{
						this.cache.Add(key, num = this.Classify(i));
					}
					if (num != -1)
					{
						this.blocks[i].MatchedPattern = num;
						this.currentBlock = i;
						return num;
					}
				}
			}
			return -1;
		}
		private static string CacheKey(int[] widths)
		{
			return string.Join(",", widths);
		}
		/// <summary>
		/// Scales the observed pair sums to the pattern's total and accumulates the signed
		/// deviation. A match is rejected once the running deviation exceeds half the expected pair
		/// sum.
		/// </summary>
		private int Classify(int blockIndex)
		{
			int[] array = this.blocks[blockIndex].runWidths;
			for (int i = 0; i < this.patterns.Length; i++)
			{
				int num = 0;
				for (int j = 0; j < this.patterns[i].Length; j++)
				{
					num += array[j];
				}
				int[] array2 = this.pairSums[i];
				float num2 = 0f;
				bool flag = true;
				int num3 = this.patternTotals[i];
				for (int j = 0; j < array2.Length; j++)
				{
					float num4 = (float)array2[j];
					float num5 = num4 / 2f;
					if (num2 > num5)
					{
						flag = false;
						break;
					}
					// For example, pattern 1:1:3:1:1 (total 7) against widths 2,2,6,2,2 (total
					// 14): the first pair scales to 4*7/14 = 2, matching the expected 2.
					float num6 = (float)((array[j] + array[j + 1]) * num3) / (float)num;
					num2 += num6 - num4;
					if (num2 < -num5)
					{
						flag = false;
						break;
					}
				}
				if (flag)
				{
					this.blocks[blockIndex].MatchedPattern = i;
					return i;
				}
			}
			return -1;
		}
	}
}
