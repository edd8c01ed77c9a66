using System;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// Holds the constants that the calibration summary of Execution.CalibrationStatistics reads: the separators and
    /// unit texts of its rows, the number of runs a calibration takes and the log level that
    /// hides the extra rows. The program declares them nowhere and their values are not shown in
    /// the code, so they are hidden values: a read throws, and no value is guessed.
    /// </summary>
    internal static partial class Static
    {
        private static InvalidOperationException Hidden(string name)
        {
            return new InvalidOperationException("Static." + name + " is a hidden value; it is not in this build.");
        }

        internal static string UnsetETC { get { throw Hidden("UnsetETC"); } }

        internal static string MinusCt { get { throw Hidden("MinusCt"); } }

        internal static string UnderCircumflex { get { throw Hidden("UnderCircumflex"); } }

        internal static string UpperLowerDigraph { get { throw Hidden("UpperLowerDigraph"); } }

        internal static string ChBasophils { get { throw Hidden("ChBasophils"); } }

        internal static string ChRbc { get { throw Hidden("ChRbc"); } }

        internal static string uL { get { throw Hidden("uL"); } }

        internal static string AddP1Cm3 { get { throw Hidden("AddP1Cm3"); } }

        /// <summary>
        /// The number of stored runs that a calibration from results takes (Execution.SortBookmark).
        /// </summary>
        internal static int CalibrationNumber { get { throw Hidden("CalibrationNumber"); } }

        /// <summary>
        /// The log level at which the summary leaves out its two extra rows (Execution.TestMenu).
        /// </summary>
        internal static LogLevels LogLevelNone { get { throw Hidden("LogLevelNone"); } }
    }
}

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// The text added to the error of a histogram evaluation that gave no result
    /// (Execution.CleanAssistant). The program declares it nowhere and its value is not shown in
    /// the code, so it is a hidden value: a read throws, and no value is guessed.
    /// </summary>
    internal static class StringTable
    {
        internal static string MenuParameterSettingError
        {
            get { throw new InvalidOperationException("StringTable.MenuParameterSettingError is a hidden value; it is not in this build."); }
        }
    }
}
