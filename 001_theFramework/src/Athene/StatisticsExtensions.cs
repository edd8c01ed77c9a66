/*
 * Extension helpers over pulses and integer arrays: filtering by peak, a weight-driven average,
 * and a bounds-checked lazy slice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using theFramework;

namespace Athene {
  
  
  internal static class StatisticsExtensions {
    
    public static IEnumerable<Pulse> AbovePeak(this IEnumerable<Pulse> pulses, int threshold) {
      return pulses.Where((Pulse x) => (x.Peak > threshold));
    }
    
    /// <summary>
    /// Returns sum(w·x)/sum(w): {2,4} weighted 1 and 3 gives 14/4 = 3.5. When the total weight
    /// equals the configured value, it uses the plain mean instead.
    /// </summary>
    public static double WeightedAverage(this IEnumerable<int> values, Func<int, double> weight) {
      double total = values.Sum((int x) => weight(x));
      return ((total == ConfigSite.SearchLine(6732)) ? values.Average() : (values.Sum((int x) => (weight(x) * x)) / values.Sum((int x) => weight(x))));
    }
    
    public static IEnumerable<int> Slice(this int[] values, int start, int end) {
      if ((start > end)) {
        throw new ArgumentException(PathStream.SelectIcon(3785));
      }
      if ((start == end)) {
        return EditorService.EnableReference(ConfigSite.PublishConfig(6748));
      }
      // Indexing at start and at the offset from end throws before the lazy Skip/Take is returned
      // if either falls outside the array.
      int check = values[start];
      check = values[(end - ConfigSite.PublishConfig(6752))];
      return values.Skip(start).Take((end - start));
    }
  }
}
