/*
 * Holds a set of pulses and derives statistics from them lazily, caching each result in a private
 * field on first access. Pulses and Scatter can each be rebuilt from the other: Pulses flattens
 * the Quality groups, while Scatter, like SerieParticles, groups the raw pulses field by Quality
 * or by Arrival. Count, Mean, SD and CV build on Peaks. Histogram and Series count pulses per
 * value across configured ranges. No member resets these caches once filled.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using Athene;

namespace theFramework {
  
  
  public class Population5 : IEnumerable<Pulse> {
    
    private IEnumerable<Pulse> pulses;
    
    private IEnumerable<IGrouping<System.Drawing.Point, Pulse>> scatters;
    
    private IEnumerable<IGrouping<int, Pulse>> series;
    
    private int? count;
    
    private double? mean;
    
    private double? sd;
    
    private double? cv;
    
    private ReadOnlyCollection<int> peaks = LineCollection.Empties;
    
    private ReadOnlyCollection<int> histogram;
    
    private ReadOnlyCollection<int> seriesCounts;
    
    private Rectangle rectangle;
    
    public Population5() {
    }
    
    public Population5(IEnumerable<Pulse> pulses) {
      this.pulses = pulses;
    }
    
    public Rectangle Rectangle {
      get {
        return this.rectangle;
      }
      set {
        this.rectangle = value;
      }
    }
    
    public IEnumerator<Pulse> GetEnumerator() {
      return this.Pulses.GetEnumerator();
    }
    
    IEnumerator IEnumerable.GetEnumerator() {
      return this.Pulses.GetEnumerator();
    }
    
    public IEnumerable<Pulse> Pulses {
      get {
        if ((this.pulses == ComponentSettings.Empties)) {
          // With no pulses supplied, the pulses are rebuilt by flattening the cached Quality
          // groups; a null scatters field yields an empty sequence.
          this.pulses = (this.scatters ?? Enumerable.Empty<IGrouping<System.Drawing.Point, Pulse>>()).SelectMany((System.Linq.IGrouping<System.Drawing.Point, Pulse> x) => x);
        }
        return this.pulses;
      }
    }
    
    public ReadOnlyCollection<int> Peaks {
      get {
        if ((this.peaks == LineCollection.Empties)) {
          this.peaks = new ReadOnlyCollection<int>(((System.Collections.Generic.IList<int>)(this.Pulses.Select((Pulse x) => x.Peak).ToArray())));
        }
        return this.peaks;
      }
    }
    
    public IEnumerable<IGrouping<System.Drawing.Point, Pulse>> Scatter {
      get {
        if ((this.scatters == ToolbarInvoker.Empties)) {
          // Reads the pulses field directly, not the Pulses property, so a null field yields no
          // groups.
          this.scatters = (this.pulses ?? Enumerable.Empty<Pulse>()).GroupBy((Pulse x) => x.Quality);
        }
        return this.scatters;
      }
    }
    
    public IEnumerable<IGrouping<int, Pulse>> SerieParticles {
      get {
        if ((this.series == IconManager.Empties)) {
          this.series = (this.pulses ?? Enumerable.Empty<Pulse>()).GroupBy((Pulse x) => x.Arrival);
        }
        return this.series;
      }
    }
    
    public int Count {
      get {
        if ((this.count == null)) {
          this.count = this.Pulses.Count();
        }
        return (this.count ?? ConfigSite.PublishConfig(6772));
      }
    }
    
    public double Mean {
      get {
        if ((this.mean == null)) {
          // The integer sum is divided by Count as a double. With no pulses, 0.0/0 gives NaN, and
          // that NaN is cached.
          this.mean = ((double)(this.Peaks.Sum()) / this.Count);
        }
        return (this.mean ?? (double)ConfigSite.SearchLine(6776));
      }
    }
    
    public double SD {
      get {
        if ((this.sd == null)) {
          // Population standard deviation as sqrt(mean of squares − mean²): peaks {2,4} give
          // sqrt(10 − 9) = 1.
          this.sd = System.Math.Sqrt(((!this.Peaks.Any() ? ConfigSite.SearchLine(6784) : this.Peaks.Average((int x) => x * x)) - (this.Mean * this.Mean)));
        }
        return (this.sd ?? (double)ConfigSite.SearchLine(6792));
      }
    }
    
    public double CV {
      get {
        if ((this.cv == null)) {
          // Relative spread; for peaks {2,4} this is 1/3.
          this.cv = (this.SD / this.Mean);
        }
        return (this.cv ?? (double)ConfigSite.SearchLine(6800));
      }
    }
    
    public ReadOnlyCollection<int> Histogram {
      get {
        if ((this.histogram == LineCollection.Empties)) {
          // The GroupJoin counts how many peaks equal each integer in the configured range, so
          // values with no peaks get zero. The counts then pass through Results5.Filter.
          this.histogram = new ReadOnlyCollection<int>(((System.Collections.Generic.IList<int>)(Results5.Filter(System.Linq.Enumerable.ToArray(Enumerable.Range(ConfigSite.PublishConfig(6812), ConfigSite.PublishConfig(6816)).GroupJoin(this.Peaks, x => x, x => x, (x, y) => y.Count())), ConfigSite.PublishConfig(6820)))));
        }
        return this.histogram;
      }
    }
    
    public ReadOnlyCollection<int> Series {
      get {
        if ((this.seriesCounts == LineCollection.Empties)) {
          // Counts the pulses whose Arrival equals each value in the configured range, giving zero
          // where none arrive.
          this.seriesCounts = new ReadOnlyCollection<int>(((System.Collections.Generic.IList<int>)(Enumerable.Range(ConfigSite.PublishConfig(6828), ConfigSite.PublishConfig(6832)).GroupJoin(this.Pulses, x => x, x => x.Arrival, (x, y) => y.Count()).ToArray())));
        }
        return this.seriesCounts;
      }
      set {
        // Replaces the cached counts. A later get returns this value unless it equals
        // LineCollection.Empties, in which case the counts are recomputed.
        this.seriesCounts = value;
      }
    }
  }
}
