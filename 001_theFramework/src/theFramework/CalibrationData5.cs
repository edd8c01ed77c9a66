/*
 * Holds seven calibration factors keyed by CalibrationFactorNames5. The parameterless constructor
 * reads each default from Athene.ConfigSite.SearchLine and passes it to the explicit constructor,
 * which builds the dictionary. The setter is private, but callers can still change values through
 * the returned dictionary.
 */
using System.Collections.Generic;

namespace theFramework
{
    public class CalibrationData5
    {
        /// <summary>
        /// Arguments map by position, in order, to WBC, RBC, HGB, MCV, RDWcv, PLT and MPV.
        /// </summary>
        public CalibrationData5() : this(Athene.ConfigSite.SearchLine(21848), 
            Athene.ConfigSite.SearchLine(21856), 
            Athene.ConfigSite.SearchLine(21864),
            Athene.ConfigSite.SearchLine(21872),
            Athene.ConfigSite.SearchLine(21880),
            Athene.ConfigSite.SearchLine(21888),
            Athene.ConfigSite.SearchLine(21896))
        {
        }

        public CalibrationData5(double wbcValue, double rbcValue, double hgbValue, double mcvValue, double rdwcvValue, double pltValue, double mpvValue)
        {
            // Each instance gets its own dictionary, and each key is added once, so Add never
            // meets a duplicate.
            CalibrationFactors = new Dictionary<CalibrationFactorNames5, double>();

            CalibrationFactors.Add(CalibrationFactorNames5.WBC, wbcValue);
            CalibrationFactors.Add(CalibrationFactorNames5.RBC, rbcValue);
            CalibrationFactors.Add(CalibrationFactorNames5.HGB, hgbValue);
            CalibrationFactors.Add(CalibrationFactorNames5.MCV, mcvValue);
            CalibrationFactors.Add(CalibrationFactorNames5.RDWcv, rdwcvValue);
            CalibrationFactors.Add(CalibrationFactorNames5.PLT, pltValue);
            CalibrationFactors.Add(CalibrationFactorNames5.MPV, mpvValue);
        }

        private Dictionary<CalibrationFactorNames5, double> calibrationFactors;

        public Dictionary<CalibrationFactorNames5, double> CalibrationFactors
        {
            get { return calibrationFactors; }
            private set { calibrationFactors = value; }
        }
    }
}
