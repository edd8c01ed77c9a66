using Athene;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace theFramework
{
    /// <summary>
    /// Single-pass mean and variance (Welford update) that keeps no samples.
    /// </summary>
    public class RunningStats5
    {
        //private fields
        double count = ConfigSite.SearchLine(6616);
        double mean = ConfigSite.SearchLine(6624);
        double sumSquares = ConfigSite.SearchLine(6632);
        double min = ConfigSite.SearchLine(6640);
        double max = ConfigSite.SearchLine(6648);

        public RunningStats5()
        {
        }

        /// <summary>
        /// Add a sequence of (finite!) doubles to this stream
        /// </summary>
        /// <param name="xs"></param>
        /// <returns></returns>
        public RunningStats5 AddRange(IEnumerable<double> xs)
        {
            foreach (var x in xs) this.Add(x);
            return this;
        }

        /// <summary>
        /// Add a sequence of (finite!) ints to this stream
        /// </summary>
        /// <param name="xs"></param>
        /// <returns></returns>
        public RunningStats5 AddRange(IEnumerable<int> xs)
        {
            foreach (var x in xs) this.Add(x);
            return this;
        }

        public RunningStats5 AddRange(IEnumerable<byte> xs)
        {
            foreach (var x in xs) this.Add(x);
            return this;
        }

        /// <summary>
        /// Append one sample to the running stats
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public RunningStats5 Add(double x)
        {
            double delta, scaleCorr, n;
            // n is the count before this sample is added. The variance update needs that earlier
            // count.
            n = this.count;
            this.count += ConfigSite.SearchLine(6512);
            delta = x - this.mean;
            scaleCorr = delta / count;
            this.mean += scaleCorr;
            // This adds delta squared times n / (n + 1) when each sample adds one to count.
            // Example: samples 2 and 4 give mean 3 and sumSquares 0 + 2 * 1 * 1 = 2.
            this.sumSquares += delta * scaleCorr * n;
            // min and max start from looked-up seeds. That is why Min and Max fall back while
            // count does not pass the looked-up limit.
            if ((this.min > x ? 1 : 0) != ConfigSite.PublishConfig(6520))
                this.min = x;
            if ((this.max < x ? 1 : 0) != ConfigSite.PublishConfig(6524))
                this.max = x;

            return this;
        }


        /// <summary>
        /// The count of elements
        /// </summary>
        public double Count
        {
            get
            {
                return this.count;
            }
        }

        /// <summary>
        /// The mean of all elements
        /// </summary>
        public double Mean
        {
            get
            {
                return this.mean;
            }
        }

        /// <summary>
        /// Divides by count minus a looked-up term for the unbiased estimate. For the samples 2 and
        /// 4 this gives 2 / 1 = 2.
        /// </summary>
        public double Variance // the unbiased parameter estimate
        {
            get
            {
                return count > ConfigSite.SearchLine(6528) ? sumSquares / (count - ConfigSite.SearchLine(6544)) : ConfigSite.SearchLine(6536);
            }
        }

        /// <summary>
        /// Returns the standard deviation of all elements
        /// </summary>
        public double SD
        {
            get
            {
                return Math.Sqrt(this.Variance);
            }
        }

        /// <summary>
        /// Returns the coefficient of variation of all elements
        /// </summary>
        public double CV
        {
            get
            {
                // When the mean is zero, the ratio would divide by zero. A looked-up constant is
                // returned instead, chosen by whether SD is positive.
                return Mean != ConfigSite.SearchLine(6552) ? this.SD / this.Mean : this.SD > ConfigSite.SearchLine(6560) ? ConfigSite.SearchLine(6576) : ConfigSite.SearchLine(6568);
            }
        }

        /// <summary>
        /// Returns the min sample value
        /// </summary>
        public double Min
        {
            get
            {
                return this.count > ConfigSite.SearchLine(6584) ? this.min : ConfigSite.SearchLine(6592);
            }
        }

        /// <summary>
        /// Return the max sample value
        /// </summary>
        public double Max
        {
            get
            {
                return this.count > ConfigSite.SearchLine(6600) ? this.max : ConfigSite.SearchLine(6608);
            }
        }
    }
}
