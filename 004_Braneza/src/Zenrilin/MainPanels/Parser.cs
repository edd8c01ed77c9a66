using System;

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// The number format in which calibration factors are shown and compared
    /// (QCCalibration.GetCalibrationFactorsData). The program declares it nowhere and its value is
    /// not shown in the code, so it is a hidden value: a read throws, and no value is guessed.
    /// </summary>
    internal static class Parser
    {
        internal static string DefaultFormat
        {
            get { throw new InvalidOperationException("Parser.DefaultFormat is a hidden value; it is not in this build."); }
        }
    }
}
