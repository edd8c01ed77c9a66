using Athene;
using System;
using System.Windows.Forms;

namespace theFramework
{
    /// <summary>
    /// Bell curve defined by mean, deviation and peak height. Changing Deviation later does not
    /// recompute Height.
    /// </summary>
    public class Gaussian5
    {
        double mean;

        double deviation;

        double height;

        /// <summary>
        /// Creates a Gaussian curve
        /// </summary>
        /// <param name="mean"></param>
        /// <param name="sd"></param>
        public Gaussian5(double mean, double sd)
        {
            // This constructor ties Height to 1/sd times a looked-up factor, so sd must be
            // non-zero.
            this.Mean = mean;
            this.Deviation = sd;
            // normalize the height to 1/sd
            this.Height = ConfigSite.SearchLine(6504) / sd;
        }

        /// <summary>
        /// Create a Gaussian curve
        /// </summary>
        /// <param name="mean"></param>
        /// <param name="sd"></param>
        /// <param name="height"></param>
        public Gaussian5(double mean, double sd, double height)
        {
            this.Mean = mean;
            this.Deviation = sd;
            this.Height = height;
        }

        /// <summary>
        /// The PDF's mean
        /// </summary>
        public double Mean { get => mean; set => mean = value; }

        /// <summary>
        /// The PDF's standard deviation 
        /// </summary>
        public double Deviation { get => deviation; set => deviation = value; }

        /// <summary>
        /// The value at the peak
        /// </summary>
        public double Height { get => height; set => height = value; }

        /// <summary>
        /// Returns the area of the curve
        /// </summary>
        /// <returns></returns>
        public double Area
        {
            get
            {
                // Area follows from peak times spread. Keep it in step with any change to the
                // exponent in At.
                return this.Height * this.Deviation
                       * ConfigSite.SearchLine(6480);
            }
        }

        /// <summary>
        /// Returns f(x) for a given x
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public double At(int x)
        {
            return this.At((double)x);
        }

        /// <summary>
        /// Returns f(x) for a given x
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public double At(double x)
        {
            // A zero Deviation makes this infinite or NaN.
            var distFromMean = (x - this.Mean) / this.Deviation;
            var distFromMeanSquared = distFromMean * distFromMean / ConfigSite.SearchLine(6488);
            return this.Height * Math.Exp(-(distFromMeanSquared));
        }

        /// <summary>
        /// Returns the (integer) value at x rounded to the nearest integer
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public int IntAt(int x)
        {
            // Adds a looked-up offset and then casts. The cast truncates toward zero, so the
            // offset sets the rounding.
            return (int)(ConfigSite.SearchLine(6496) + this.At(x));
        }
    }
}
