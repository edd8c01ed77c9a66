using System;
using System.Collections;

namespace QCCodeDetectorCompact
{
    /// <summary>
    /// Lists combinations of one candidate per list in rising total cost, best-first over cost
    /// increments.
    /// </summary>
    internal class CombinationSearcher
    {
        internal class Candidate : IComparable
        {
            public float Cost;

            public int Index;

            public Candidate(int index, float cost)
            {
                this.Index = index;
                this.Cost = cost;
            }

            /// <summary>
            /// The cost difference is scaled by 100 and truncated, so costs closer than 0.01
            /// compare equal.
            /// </summary>
            public int CompareTo(object o)
            {
                Candidate other = (Candidate)o;
                return (int)((this.Cost - other.Cost) * 100f);
            }
        }

        private class SearchState
        {
            public bool[] Visited;

            public float BaseCost;

            public float Bound;

            public int ListIndex;

            public SearchState(float baseCost, int listIndex, float bound, int listCount)
            {
                this.BaseCost = baseCost;
                this.Visited = new bool[listCount];
                this.ListIndex = listIndex;
                this.Bound = bound;
            }
        }

        private ArrayList[] costSteps;

        private bool done;

        private int[] indices;

        private float currentError = 0f;

        private Hashtable states = new Hashtable();

        public CombinationSearcher(ArrayList[] candidateLists)
        {
            // Each list becomes its step costs between neighbours, which assumes lists are sorted
            // by rising cost and non-empty; the first costs sum to the starting error.
            this.costSteps = new ArrayList[candidateLists.Length];
            for (int i = 0; i < candidateLists.Length; i++)
            {
                this.costSteps[i] = new ArrayList(candidateLists[i].Count);
                float previous;
                float first;
                first = (previous = ((Candidate)candidateLists[i][0]).Cost);
                this.currentError += first;
                for (int j = 0; j < candidateLists[i].Count - 1; j++)
                {
                    float cost = ((Candidate)candidateLists[i][j + 1]).Cost;
                    this.costSteps[i].Add(cost - previous);
                    previous = cost;
                }
            }
            this.indices = new int[candidateLists.Length];
            string text = this.BuildKey(this.indices);
            int num3 = this.FindNextList(this.indices, null);
            // This throws if no list has a second candidate, since FindNextList then returns -1.
            this.states.Add(text, new SearchState(this.currentError, num3, this.currentError + (float)this.costSteps[num3][0], this.costSteps.Length));
            this.done = false;
        }

        public int[] Current(out float error)
        {
            error = currentError;
            return indices;
        }

        /// <summary>
        /// Picks the pending state with the lowest bound, makes it current and queues its
        /// successor; once nothing is pending, done is set.
        /// </summary>
        public void Advance()
        {
            SearchState best = null;
            string text = null;
            IDictionaryEnumerator dictionaryEnumerator = this.states.GetEnumerator();
            while (dictionaryEnumerator.MoveNext())
            {
                SearchState state = (SearchState)dictionaryEnumerator.Value;
                if (state != null && (best == null || state.Bound < best.Bound))
                {
                    best = state;
                    text = (string)dictionaryEnumerator.Key;
                }
            }
            if (best == null)
            {
                this.done = true;
            }
            else
            {
                this.currentError = best.Bound;
                this.ParseKey(text, this.indices);
                int listIndex = best.ListIndex;
                // Marks this list as spent for the state, so its next bound comes from the
                // cheapest list not yet advanced.
                best.Visited[best.ListIndex] = true;
                int num;
                best.ListIndex = (num = this.FindNextList(this.indices, best.Visited));
                if (num == -1)
                {
                    // A null entry keeps the key so the same combination is never queued again.
                    this.states[text] = null;
                }
                else
                {
                    best.Bound = best.BaseCost + (float)this.costSteps[num][this.indices[num]];
                }
                this.indices[listIndex]++;
                string text2 = this.BuildKey(this.indices);
                if (!this.states.ContainsKey(text2))
                {
                    num = this.FindNextList(this.indices, null);
                    if (num != -1)
                    {
                        this.states.Add(text2, new SearchState(this.currentError, num, this.currentError + (float)this.costSteps[num][this.indices[num]], this.costSteps.Length));
                    }
                }
            }
        }

        /// <summary>
        /// Keys join indices as decimal digits without separators, so ParseKey reads them back
        /// correctly only while every index stays below 10.
        /// </summary>
        protected string BuildKey(int[] values)
        {
            string text = "";
            for (int i = 0; i < values.Length; i++)
            {
                text += values[i];
            }
            return text;
        }

        protected void ParseKey(string key, int[] values)
        {
            char[] array = key.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                values[i] = (int)(array[i] - 48);
            }
        }

        /// <summary>
        /// Returns the list whose next step is cheapest, skipping excluded and exhausted lists, or
        /// -1 if none remains.
        /// </summary>
        protected int FindNextList(int[] values, bool[] excluded)
        {
            float num = 1E+10f;
            int result = -1;
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] < this.costSteps[i].Count && (excluded == null || !excluded[i]))
                {
                    float num2 = (float)this.costSteps[i][values[i]];
                    if (num2 < num)
                    {
                        num = num2;
                        result = i;
                    }
                }
            }
            return result;
        }

        public bool IsDone()
        {
            return this.done;
        }
    }
}
