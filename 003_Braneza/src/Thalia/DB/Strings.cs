using System;
using System.Collections.Generic;

namespace Thalia.DB
{
    /// <summary>
    /// The SQL text and messages that DeviceLayout.CalibrationFactors reads (the calibrations' and the factors'
    /// statements). The class and its values are not in the repository, so reading any of them
    /// throws.
    /// </summary>
    internal static class Strings
    {
        static NotSupportedException Missing(string name)
        {
            return new NotSupportedException("Thalia.DB.Strings." + name + " is not in the repository.");
        }

        internal static string ListCalibrations { get { throw Missing("ListCalibrations"); } }

        internal static string DBListCalibrationsException { get { throw Missing("DBListCalibrationsException"); } }

        internal static string DBFactorPropException { get { throw Missing("DBFactorPropException"); } }

        internal static string AddToolsTempFileName { get { throw Missing("AddToolsTempFileName"); } }

        internal static string DBAddFactorException { get { throw Missing("DBAddFactorException"); } }

        internal static string ListToolsQuery { get { throw Missing("ListToolsQuery"); } }

        internal static string DBListToolboxException { get { throw Missing("DBListToolboxException"); } }

        internal static IEnumerable<string> DevicesColumnnamesCoils { get { throw Missing("DevicesColumnnamesCoils"); } }

        internal static string Level { get { throw Missing("Level"); } }

        internal static string IsEqual { get { throw Missing("IsEqual"); } }

        internal static string OneResult { get { throw Missing("OneResult"); } }

        internal static string DBReadToolsByLevelException { get { throw Missing("DBReadToolsByLevelException"); } }

        internal static string ReadToolsByLevel(string[] args)
        {
            throw Missing("ReadToolsByLevel");
        }
    }
}
