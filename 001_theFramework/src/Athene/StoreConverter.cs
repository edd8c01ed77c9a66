using Braneza.Athene;
using System;
using System.Windows.Forms;

namespace Athene
{
    struct StoreConverter
    {
        /// <summary>
        /// Log-normal style density of default_x, after dividing it by scale. default_x must stay
        /// positive, or Math.Log returns NaN or negative infinity.
        /// </summary>
        public static double EnableReference(double default_x, double inputMean, double inputSD, double scale)
        {
            double z;

            //apply our pre-scaling if any
            default_x /= scale;

            //put it on standard scale 
            z = (Math.Log(default_x) - inputMean) / Math.Sqrt(ConfigSite.SearchLine(6452)) / inputSD;

            // we have the general PDF, apply our post-scaling if any

            double retVal = Math.Exp(-(z * z)) / default_x / inputSD / Math.Sqrt(ConfigSite.SearchLine(6460)) / scale;

            // A NaN result, for example from a zero inputSD, is replaced by a looked-up fallback
            // instead of being passed on.
            if ((double.IsNaN(retVal) ? 1 : 0) != ConfigSite.PublishConfig(6468))
                return ConfigSite.SearchLine(6472);
            else
                return retVal;
        }
    }
}
