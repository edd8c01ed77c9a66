/*
 * Pairs an index sequence and its alternatives with a position and a score. Instances are ordered
 * by score and can clone themselves with fresh copies of both arrays.
 */
using System;

namespace QCCodeDetectorCompact
{
    class ScoredCombination : IComparable, ICloneable
    {
        public int[] Sequence;
        public int[] Alternatives;
        public int Position;
        public float Score;
        public ScoredCombination(int[] sequence, int[] alternatives, int position, float score)
        {
            Sequence = sequence;
            Alternatives = alternatives;
            Position = position;
            Score = score;
        }
        public object Clone()
        {
            return new ScoredCombination((int[])Sequence.Clone(), (int[])Alternatives.Clone(), Position, Score);
        }
        public int CompareTo(object o)
        {
            ScoredCombination other = (ScoredCombination)o;
            // Ascending by score, scaled by 100 and truncated, so scores of 0.505 and 0.5 compare
            // as equal.
            return (int)((Score - other.Score) * 100f);

        }
    }
}
