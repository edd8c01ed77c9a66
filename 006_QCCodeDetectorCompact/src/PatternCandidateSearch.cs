/*
 * Walks a LineStepper across a binary image and reports each place where one of several candidate
 * trackers sees runs whose widths fit a given pattern ratio. Start must run first: it moves into
 * the image, skips pixels whose bit XORed with inverted is true, and creates the candidates.
 * MoveNext then feeds each pixel to the candidates in index order. On a match it leaves
 * currentIndex on the winner, so StartPoint and EndPoint read that winner's boundary points. Ratio
 * results go into a Hashtable that Copy shares with the new instance.
 */
using System.Collections;

namespace QCCodeDetectorCompact
{
	internal class PatternCandidateSearch
	{
		private CustomImage image;

		private int[] pattern;

		private bool inverted;

		private int candidateCount;

		private int[] pairSums;

		private int patternLength;

		private int pairCount;

		private int patternTotal;

		/// <summary>
		/// Maps a run-length array to its MatchesRatio result; each new entry is keyed by a clone
		/// of the candidate's array.
		/// </summary>
		private Hashtable cache;

		private LineStepper stepper;

		private bool stopAtEnd;

		private CandidateState[] candidates;

		/// <summary>
		/// -1 means no candidate has matched at the current pixel, so the next scan begins at index
		/// 0.
		/// </summary>
		private int currentIndex;

		/// <summary>
		/// Row whose bits rowBits holds; -1 forces a load at the first pixel.
		/// </summary>
		private int currentRow;

		private BitmapRow rowBits;

		private int startIndex;

		public Hashtable Cache
		{
			get
			{
				return this.cache;
			}
		}

		public QRCodePoint StartPoint
		{
			get
			{
				// Meaningful only after MoveNext returned true. EndPoint reads index patternLength
				// of struct72_1, so that array must hold at least patternLength + 1 points.
				return this.candidates[this.currentIndex].struct72_1[0];
			}
		}

		public QRCodePoint EndPoint
		{
			get
			{
				return this.candidates[this.currentIndex].struct72_1[this.patternLength];
			}
		}

		public PatternCandidateSearch(CustomImage image, int[] pattern, bool inverted, int candidateCount)
		{
			this.Initialize(image, pattern, inverted, candidateCount, new Hashtable(1000));
		}

		public PatternCandidateSearch(CustomImage image, int[] pattern, bool inverted, int candidateCount, Hashtable cache)
		{
			this.Initialize(image, pattern, inverted, candidateCount, cache);
		}

		/// <summary>
		/// Precomputes neighbouring-pair sums and the pattern total; for 1,1,3,1,1 that gives
		/// pairSums 2,4,4,2 and patternTotal 7.
		/// </summary>
		private void Initialize(CustomImage image, int[] pattern, bool inverted, int candidateCount, Hashtable cache)
		{
			this.image = image;
			this.pattern = pattern;
			this.inverted = inverted;
			this.candidateCount = candidateCount;
			this.cache = cache;
			this.patternLength = pattern.Length;
			this.pairCount = pattern.Length - 1;
			this.pairSums = new int[this.pairCount];
			this.patternTotal = 0;
			for (int i = 0; i < this.pairCount; i++)
			{
				this.pairSums[i] = pattern[i] + pattern[i + 1];
				this.patternTotal += pattern[i];
			}
			this.patternTotal = this.patternTotal + pattern[this.pairCount];
			this.candidates = new CandidateState[candidateCount];
		}

		/// <summary>
		/// The copy shares image, pattern and cache but gets fresh candidates, so Start must be
		/// called on it before MoveNext.
		/// </summary>
		public PatternCandidateSearch Copy()
		{
			return new PatternCandidateSearch(this.image, this.pattern, this.inverted, this.candidateCount, this.cache);
		}

		/// <summary>
		/// With stopAtEnd the walk also ends when the stepper reports it is finished; otherwise
		/// only leaving the image ends it.
		/// </summary>
		private bool IsAtEnd()
		{
			if (this.stopAtEnd)
			{
				return this.stepper.IsFinished() || !this.image.IsInBounds(this.stepper.Current.X, this.stepper.Current.Y);
			}
			return !this.image.IsInBounds(this.stepper.Current.X, this.stepper.Current.Y);
		}

		public void Start(LineStepper stepper)
		{
			this.StartAt(stepper, true, -1);
		}

		/// <summary>
		/// A startIndex above 0 seeds just candidates[0] with that index; 0 or -1 seeds every slot
		/// with its own index.
		/// </summary>
		public void StartAt(LineStepper stepper, bool stopAtEnd, int startIndex)
		{
			this.stepper = stepper;
			this.stopAtEnd = stopAtEnd;
			this.startIndex = startIndex;
			// Skips path points outside the image, then pixels of the run colour, so all
			// candidates start on the same opposite-coloured pixel.
			while (!stepper.IsFinished() && !this.image.IsInBounds(stepper.Current.X, stepper.Current.Y))
			{
				stepper.StepForward();
			}
			this.currentRow = -1;
			bool flag = false;
			while (!this.IsAtEnd() && !flag)
			{
				if (stepper.Current.Y != this.currentRow)
				{
					this.rowBits = this.image.InitRow((this.currentRow = stepper.Current.Y));
				}
				if (this.rowBits[stepper.Current.X] ^ this.inverted)
				{
					stepper.StepForward();
				}
				else
				{
					flag = true;
				}
			}
			if (startIndex > 0)
			{
				this.candidates[0] = new CandidateState(startIndex, this.patternLength, stepper.Current, this.inverted);
			}
			else
			{
				for (int i = 0; i < this.candidateCount; i++)
				{
					this.candidates[i] = new CandidateState(i, this.patternLength, stepper.Current, this.inverted);
				}
			}
			this.currentIndex = -1;
		}

		/// <summary>
		/// First hands the previous winner to method_2, then resumes at the same pixel with the
		/// candidates after it. Several candidates can therefore report at one pixel before the
		/// stepper moves on.
		/// </summary>
		public bool MoveNext()
		{
			if (this.currentIndex != -1)
			{
				this.candidates[this.currentIndex].method_2();
			}
			while (!this.IsAtEnd())
			{
				if (this.stepper.Current.Y != this.currentRow)
				{
					this.rowBits = this.image.InitRow((this.currentRow = this.stepper.Current.Y));
				}
				if (this.TryMatch(this.stepper.Current, this.rowBits[this.stepper.Current.X], this.currentIndex + 1))
				{
					return true;
				}
				this.stepper.StepForward();
				// Moving to the next pixel restarts the candidate scan at index 0.
				this.currentIndex = -1;
			}
			// At the end of the path, candidates after the last winner get one chance to close
			// their runs through method_1.
			return this.TryFinish(this.currentIndex, this.stepper.Current);
		}

		private bool TryMatch(QRCodePoint point, bool isSet, int firstIndex)
		{
			for (int i = firstIndex; i < this.candidateCount; i++)
			{
				if (this.candidates[i].method_0(point, isSet))
				{
					bool matches;
					if (this.cache.ContainsKey(this.candidates[i].int_4))
					{
						matches = (bool)this.cache[this.candidates[i].int_4];
					}
					else
					{
						this.cache.Add(this.candidates[i].int_4.Clone(), matches = this.MatchesRatio(i));
					}
					if (matches)
					{
						this.currentIndex = i;
						return true;
					}
					// A candidate whose runs fail the ratio goes through method_2, and the scan
					// continues with the next index.
					this.candidates[i].method_2();
				}
			}
			return false;
		}

		private bool TryFinish(int lastIndex, QRCodePoint point)
		{
			for (int i = lastIndex + 1; i < this.candidateCount; i++)
			{
				if (this.candidates[i].method_1(point))
				{
					bool matches;
					if (this.cache.ContainsKey(this.candidates[i].int_4))
					{
						matches = (bool)this.cache[this.candidates[i].int_4];
					}
					else
					{
						this.cache.Add(this.candidates[i].int_4.Clone(), matches = this.MatchesRatio(i));
					}
					if (matches)
					{
						this.currentIndex = i;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Scales each neighbouring pair of runs to the pattern total and accepts only if every
		/// scaled pair lies within 1 of the pattern's pair. For pattern 1,1,3,1,1, runs 2,2,6,2,4
		/// (sum 16) pass: the worst pair is 6·7/16 = 2.625 against 2. Runs 2,2,6,2,8 (sum 20) fail
		/// at the second pair, 8·7/20 = 2.8 against 4.
		/// </summary>
		private bool MatchesRatio(int index)
		{
			int[] array = this.candidates[index].int_4;
			int num = 0;
			for (int i = 0; i < this.patternLength; i++)
			{
				num += array[i];
			}
			for (int i = 0; i < this.pairCount; i++)
			{
				float num1 = (float)(array[i] + array[i + 1]) * (float)this.patternTotal / (float)num;
				float single = num1 - this.pairSums[i];
				if (single > 1f || single < -1f)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Samples the start point's row from StartPoint.X up to, but not including, EndPoint.X. It
		/// keeps the darkest value among dark pixels and the brightest among the rest, then sets
		/// the threshold halfway between them: 0.2 and 0.8 give 0.5. The dark test uses the
		/// threshold in force before this call. With no dark samples the low side stays 1; with no
		/// light samples the high side stays 0.
		/// </summary>
		public void ComputeThreshold(ImageSampler sampler)
		{
			QRCodePoint point = this.StartPoint;
			float single = 0f;
			float single1 = 1f;
			for (int i = this.StartPoint.X; i < this.EndPoint.X; i++)
			{
				point.X = i;
				float single2 = sampler.GetLightValue(point);
				if (sampler.IsDark(point) && single2 < single1)
				{
					single1 = single2;
				}
				if (!sampler.IsDark(point) && single2 > single)
				{
					single = single2;
				}
			}
			sampler.Threshold = (single + single1) / 2f;
		}
	}
}
