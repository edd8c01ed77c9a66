using System;

using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class QCCalibration
    {
        #region Members of another version's QC records

        // Another version kept on each QC its lot marker and its low and high limits per
        // parameter, and on each outcome the QC path and a QC-measurement flag. This version's QC and Outcome hold none of them (an outcome's lot
        // is its sampling mode, Lot1 to Lot3), so asking for one throws.

        private static int IsLot1(QC qc)
        {
            throw new NotSupportedException("QC.IsLot1 is not held by this version's QC.");
        }

        private static double Low(QC qc, QCParameters parameter)
        {
            throw new NotSupportedException("QC.Low is not held by this version's QC.");
        }

        private static double High(QC qc, QCParameters parameter)
        {
            throw new NotSupportedException("QC.High is not held by this version's QC.");
        }

        private static string QCPath(Outcome outcome)
        {
            throw new NotSupportedException("Outcome.QCPath is not held by this version's Outcome.");
        }

        private static bool QCMeasurement(Outcome outcome)
        {
            throw new NotSupportedException("Outcome.QCMeasurement is not held by this version's Outcome.");
        }

        #endregion
    }
}
