using System;

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// The limits of a calibration from QC runs (QCCalibration.CalibrateByQC): the most flagged
    /// runs allowed and the fewest runs needed. The program declares them nowhere and their
    /// values are not shown in the code, so they are hidden values: a read throws, and no value is
    /// guessed.
    /// </summary>
    internal static class CalibrationConsts
    {
        internal static int QC_MAX_WARNINGS
        {
            get { throw new InvalidOperationException("CalibrationConsts.QC_MAX_WARNINGS is a hidden value; it is not in this build."); }
        }

        internal static int QC_MIN_MEASURES
        {
            get { throw new InvalidOperationException("CalibrationConsts.QC_MIN_MEASURES is a hidden value; it is not in this build."); }
        }
    }
}
