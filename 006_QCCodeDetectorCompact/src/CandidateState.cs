namespace QCCodeDetectorCompact
{
	/// <summary>
	/// Tracks the last size alternating runs along a line, like BlockInRow but with image points.
	/// The index doubles as a noise threshold: runs of index pixels or fewer are merged into their
	/// neighbours. int_4 holds the run widths and struct72_1 the point where each run starts, plus
	/// the point after the last run.
	/// </summary>
	internal class CandidateState
	{
		private int index;

		private int size;

		private int runIndex;

		private int runLength;

		private QRCodePoint nextStart;

		private bool isWhite;

		public int[] int_4;

		public QRCodePoint[] struct72_1;

		public CandidateState(int index, int size, QRCodePoint start, bool inverted)
		{
			this.index = index;
			this.size = size;
			this.int_4 = new int[size];
			this.struct72_1 = new QRCodePoint[size + 1];
			this.isWhite = !inverted;
			this.runLength = 0;
			this.nextStart = start;
			this.runIndex = 0;
			this.struct72_1[0] = start;
		}
		/// <summary>
		/// Adds one pixel. Returns true when a full set of runs and the run after them have closed
		/// and a new run begins at point, meaning int_4 is ready to classify.
		/// </summary>
		public bool method_0(QRCodePoint point, bool isSet)
		{
			if (isSet ^ this.isWhite)
			{
				this.runLength++;
			}
			else
			{
				if (this.runIndex == -1)
				{
					this.runIndex = 0;
					this.runLength = 1;
					this.struct72_1[0] = point;
				}
				else if (this.runLength > this.index)
				{
					if (this.runIndex >= this.size)
					{
						this.nextStart = point;
						return true;
					}
					this.int_4[this.runIndex] = this.runLength;
					this.runIndex++;
					this.struct72_1[this.runIndex] = point;
					this.runLength = 1;
				}
				else if (this.runIndex > 0)
				{
					// A run too short to count is joined with the run before it and the pixel
					// that ended it.
					this.runLength = this.int_4[this.runIndex - 1] + this.runLength + 1;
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
		/// <summary>
		/// At the end of the line: true when all runs are complete and the run after them is long
		/// enough to count, ending at point.
		/// </summary>
		public bool method_1(QRCodePoint point)
		{
			if (this.runLength > this.index && this.runIndex == this.size)
			{
				this.nextStart = point;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Slides the window two runs, one dark and one light, so the colour of run 0 is kept. The
		/// run just ended becomes the newest entry.
		/// </summary>
		public void method_2()
		{
			for (int i = 0; i < this.size - 2; i++)
			{
				this.int_4[i] = this.int_4[i + 2];
				this.struct72_1[i] = this.struct72_1[i + 2];
			}
			this.int_4[this.size - 2] = this.runLength;
			this.struct72_1[this.size - 2] = this.struct72_1[this.size];
			this.struct72_1[this.size - 1] = this.nextStart;
			this.runIndex = this.size - 1;
			this.runLength = 1;
			this.isWhite = !this.isWhite;
		}
	}
}
