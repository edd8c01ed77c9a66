using System;

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// The separators of a calibration demand ("ID:value" pairs and their list) and the threshold
    /// above which a demanded value is converted (QCCalibration.AcceptCalibration and
    /// StartCalibration). The program declares them nowhere and their values are not shown in the
    /// code, so they are hidden values: a read throws, and no value is guessed. Partial, so that
    /// other files may add the members they read.
    /// </summary>
    internal static partial class App
    {
        internal static char CURRENT_UNIT_PARAMETERS_DETAILS_SEPARATOR
        {
            get { throw new InvalidOperationException("App.CURRENT_UNIT_PARAMETERS_DETAILS_SEPARATOR is a hidden value; it is not in this build."); }
        }

        internal static char FACTOR_DETAILS_SEPARATOR2
        {
            get { throw new InvalidOperationException("App.FACTOR_DETAILS_SEPARATOR2 is a hidden value; it is not in this build."); }
        }

        internal static double MAIN_WASSERSAUGEN_PARAMETER
        {
            get { throw new InvalidOperationException("App.MAIN_WASSERSAUGEN_PARAMETER is a hidden value; it is not in this build."); }
        }
    }
}
