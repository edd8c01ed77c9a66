using System.Collections.Generic;

namespace theFramework
{
    /// <summary>
    /// Least-squares line built from running means of x, y, x squared and x times y.
    /// </summary>
    public class RunningRegression5
    {

        public RunningStats5 X = new RunningStats5();
        public RunningStats5 Y = new RunningStats5();
        public RunningStats5 XX = new RunningStats5();
        public RunningStats5 XY = new RunningStats5();



        #region Getter-only Properties

        /// <summary>
        /// Returns the slope of this regression, which is E(xy) - E(x)E(y) / E(xx) - E(x)E(x)
        /// </summary>
        public double Slope
        {
            get
            {
                // The denominator is the spread of x. If every x is equal it is zero, and Slope
                // becomes infinite or NaN.
                return (this.XY.Mean - this.X.Mean * this.Y.Mean) / (this.XX.Mean - this.X.Mean * this.X.Mean);
            }
        }

        /// <summary>
        /// Returns the intercept of this regression, which is E(y) - slope*E(x)
        /// </summary>
        public double Intercept
        {
            get
            {
                return this.Y.Mean - this.Slope * this.X.Mean;
            }
        }

        /// <summary>
        /// Returns the Slope / the square root of the explained variance
        /// (That is, how much of the growth in Y is explained by growth in X)
        /// </summary>
        public double Correlation
        {
            get
            {
                // Correlation is NaN when either SD is zero.
                return this.Slope * this.X.SD / this.Y.SD;
            }
        }

        /// <summary>
        /// An IEnumerable over the data points that have been corrected to control for the input x values.
        /// In other words, after having regressed on y = mx + b, return an IEnmerable over y - (m*xs + b)
        /// The xs parameter must be equal in length and order to the xs that were already read into this insuance
        /// via Add().
        /// </summary>
        /// <param name="xs"></param>
        /// <returns></returns>
        public IEnumerable<double> ControlFor(IEnumerable<double> xs, IEnumerable<double> ys)
        {
            // Runs lazily and stops at the shorter of the two sequences. Slope and Intercept are
            // read when enumerated, so pairs added meanwhile change the result.
            using (var e1 = xs.GetEnumerator())
            using (var e2 = ys.GetEnumerator())
            {
                while (e1.MoveNext() && e2.MoveNext())
                {
                    yield return e2.Current - (this.Slope * e1.Current + this.Intercept);
                }
            }
        }

        #endregion

        /// <summary>
        /// Add a sample (observed pair) to the regression
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public RunningRegression5 Add(double x, double y)
        {
            // All four accumulators must receive every pair together, or the means they hold no
            // longer describe the same samples.
            var res = this.X.Add(x);
            var res2 = this.Y.Add(y);
            var res3 = this.XX.Add(x * x);
            var res4 = this.XY.Add(x * y);
            return this;
        }
    }
}
