using System;

namespace Braneza.Zenrilin
{
    /// <summary>
    /// The constants that the QC and calibration panels read: list delimiters, the default
    /// calibration values, the empty-list count, and the property-name prefixes of outcome and QC
    /// values (QCCalibration.CalibrationRun and .6). The program declares them nowhere and their values are not
    /// shown in the code, so they are hidden values: a read throws, and no value is guessed.
    /// Partial, so that other files may add the members they read.
    /// </summary>
    internal static partial class Constants
    {
        internal static char CHR_DELIMITER_AUTO
        {
            get { throw new InvalidOperationException("Constants.CHR_DELIMITER_AUTO is a hidden value; it is not in this build."); }
        }

        internal static char CHR_DELIMITER_COLLECTIONS
        {
            get { throw new InvalidOperationException("Constants.CHR_DELIMITER_COLLECTIONS is a hidden value; it is not in this build."); }
        }

        internal static char CHR_DELIMITER_OUTCOMES
        {
            get { throw new InvalidOperationException("Constants.CHR_DELIMITER_OUTCOMES is a hidden value; it is not in this build."); }
        }

        internal static double DEFAULT_CATALASE
        {
            get { throw new InvalidOperationException("Constants.DEFAULT_CATALASE is a hidden value; it is not in this build."); }
        }

        internal static double DEFAULT_CHLOROPHYLL_A
        {
            get { throw new InvalidOperationException("Constants.DEFAULT_CHLOROPHYLL_A is a hidden value; it is not in this build."); }
        }

        internal static double DEFAULT_CHLOROPHYLL_B
        {
            get { throw new InvalidOperationException("Constants.DEFAULT_CHLOROPHYLL_B is a hidden value; it is not in this build."); }
        }

        internal static double DEFAULT_CURRENT
        {
            get { throw new InvalidOperationException("Constants.DEFAULT_CURRENT is a hidden value; it is not in this build."); }
        }

        internal static double DEFAULT_IBAR
        {
            get { throw new InvalidOperationException("Constants.DEFAULT_IBAR is a hidden value; it is not in this build."); }
        }

        internal static double DEFAULT_P680
        {
            get { throw new InvalidOperationException("Constants.DEFAULT_P680 is a hidden value; it is not in this build."); }
        }

        internal static double DEFAULT_TRANSMISSION
        {
            get { throw new InvalidOperationException("Constants.DEFAULT_TRANSMISSION is a hidden value; it is not in this build."); }
        }

        internal static int INT_DEFAULT_ENTRY_COUNT
        {
            get { throw new InvalidOperationException("Constants.INT_DEFAULT_ENTRY_COUNT is a hidden value; it is not in this build."); }
        }

        internal static string STR_EMPTY
        {
            get { throw new InvalidOperationException("Constants.STR_EMPTY is a hidden value; it is not in this build."); }
        }

        internal static string STR_NO_DATA
        {
            get { throw new InvalidOperationException("Constants.STR_NO_DATA is a hidden value; it is not in this build."); }
        }

        internal static string STR_OUTCOME_PREFIX
        {
            get { throw new InvalidOperationException("Constants.STR_OUTCOME_PREFIX is a hidden value; it is not in this build."); }
        }

        internal static string STR_QC_PREFIX
        {
            get { throw new InvalidOperationException("Constants.STR_QC_PREFIX is a hidden value; it is not in this build."); }
        }
    }
}
