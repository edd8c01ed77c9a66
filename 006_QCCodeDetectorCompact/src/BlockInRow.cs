/*
 * Splits a row into runs of alternating colour and stores each run's width and start; a run no
 * longer than ID counts as noise and is merged into the run before it. Accumulate returns true
 * once Size runs and a long enough closing run exist. DropFirstPair then moves the window forward
 * by two runs, which keeps the colour order.
 */
namespace QCCodeDetectorCompact
{
	internal class BlockInRow
	{
		private int ID;

		public int MatchedPattern;

		private int Size;

		private int runIndex;

		private int runLength;

		private int startPos;

		public bool isWhite;

		public int[] runWidths;

		public int[] runStarts;

		public BlockInRow(int index, int size, int pos, bool isBlack)
		{
			this.ID = index;
			this.Size = size;
			this.runWidths = new int[size];
			this.runStarts = new int[size + 1];
			this.isWhite = !isBlack;
			this.runLength = 0;
			this.startPos = pos;
			this.runIndex = 0;
			this.runStarts[0] = pos;
			this.MatchedPattern = -1;
		}
		public bool Accumulate(int position, bool pixel)
		{
			if (pixel ^ this.isWhite)
			{
				this.runLength++;
			}
			else
			{
				// A short first run has nothing to merge into, so the block restarts at the next
				// colour change.
				if (this.runIndex == -1)
				{
					this.runIndex = 0;
					this.runLength = 1;
					this.runStarts[0] = position;
				}
				else if (this.runLength > this.ID)
				{
					if (this.runIndex >= this.Size)
					{
						this.startPos = position;
						return true;
					}
					int num = this.runIndex;
					int[] array = this.runWidths;
					int[] array2 = this.runStarts;
					this.runIndex = num + 1;
					array[num] = this.runLength;
					array2[this.runIndex] = position;
					this.runLength = 1;
				}
				else if (this.runIndex > 0)
				{
					// A run that is too short is folded into the previous run together with this
					// pixel: widths 5 then 1 become 5+1+1 = 7.
					this.runLength = this.runWidths[this.runIndex - 1] + this.runLength + 1;
					this.runIndex--;
				}
				else
				{
					this.runIndex = -1;
				}
				this.isWhite = !this.isWhite;
			}
			return false;
		}
		public bool IsComplete()
		{
			return this.runLength > this.ID && this.runIndex == this.Size;
		}
		public void DropFirstPair()
		{
			for (int i = 0; i < this.Size - 2; i++)
			{
				this.runWidths[i] = this.runWidths[i + 2];
				this.runStarts[i] = this.runStarts[i + 2];
			}
			// The closing run becomes the last stored width, and the pixel that ended it starts
			// the new current run.
			this.runWidths[this.Size - 2] = this.runLength;
			this.runStarts[this.Size - 2] = this.runStarts[this.Size];
			this.runStarts[this.Size - 1] = this.startPos;
			this.runIndex = this.Size - 1;
			this.runLength = 1;
			this.isWhite = !this.isWhite;
		}
	}
}
