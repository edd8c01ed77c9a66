using System;
using System.Collections.Generic;
using System.Linq;

namespace theFramework
{
    /// <summary>
    /// Helpers the Compact Framework lacks.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Whether every bit of flag is set in value.
        /// </summary>
        public static bool HasFlag(Results5.Disable value, Results5.Disable flag)
        {
            return (value & flag) == flag;
        }

        /// <summary>
        /// Counts each item of source into bins at the index key gives; an index outside bins is
        /// not counted. Gives bins.
        /// </summary>
        public static IEnumerable<int> Histogram(IEnumerable<int> source, int[] bins, Func<int, int> key)
        {
            foreach (int item in source)
            {
                int index = key(item);
                if (index >= 0 && index < bins.Length) bins[index]++;
            }
            return bins;
        }

        /// <summary>
        /// The first item with the largest key; throws on an empty sequence, as Max does.
        /// </summary>
        public static T MaxElement<T>(this IEnumerable<T> source, Func<T, int> key)
        {
            using (IEnumerator<T> e = source.GetEnumerator())
            {
                if (!e.MoveNext()) throw new InvalidOperationException("Sequence contains no elements");
                T best = e.Current;
                int bestKey = key(best);
                while (e.MoveNext())
                {
                    int k = key(e.Current);
                    if (k > bestKey) { best = e.Current; bestKey = k; }
                }
                return best;
            }
        }
    }
}
