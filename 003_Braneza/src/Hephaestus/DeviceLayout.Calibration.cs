using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;

using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;

namespace Hephaestus
{
    internal static partial class DeviceLayout
    {
        /// <summary>
        /// The columns of a calibration after its ID, in the order of the reader BatchBuildStub
        /// (DeviceLayout.CalibrationFactors): Date, C0-C39.
        /// </summary>
        static List<string> CalibrationColumns(Calibration calibration)
        {
            List<string> columns = new List<string> { calibration.DbField(c => c.Date) };

            for (int index = 0; index < 40; index++)
                columns.Add("C" + index.ToString());

            return columns;
        }

        /// <summary>
        /// Adds a parameter per column of <see cref="CalibrationColumns"/>, named after the column.
        /// </summary>
        static void AddCalibrationParameters(SqlCeCommand command, Calibration calibration, List<string> columns)
        {
            foreach (string column in columns)
            {
                if (column == calibration.DbField(c => c.Date))
                    command.Parameters.Add(new SqlCeParameter("@" + column, SqlDbType.DateTime) { Value = calibration.Date });
                else
                    command.Parameters.Add(new SqlCeParameter("@" + column, SqlDbType.Real) { Value = (float)(double)typeof(Calibration).GetProperty(column).GetValue(calibration, null) });
            }
        }

        /// <summary>
        /// Inserts one calibration into the Calibration table and returns it with its new ID. No
        /// version of DeviceLayout holds this insert (Calibrations.Save calls it).
        /// </summary>
        internal static Calibration SaveDialog(Calibration calibration)
        {
            if (calibration == null)
                throw new Exception("The calibration must not be null.");

            List<string> columns = CalibrationColumns(calibration);

            calibration.ID = OnConnection("Error inserting the calibration.", () => InsertRow("Calibration", columns, command => AddCalibrationParameters(command, calibration, columns)));

            return calibration;
        }

        /// <summary>
        /// Updates the stored row of the calibration's ID in the Calibration table; true when a
        /// row was changed. No version of DeviceLayout holds this update (Calibrations.Modify
        /// calls it).
        /// </summary>
        internal static bool ClearDisk(Calibration calibration)
        {
            if (calibration == null)
                throw new Exception("The calibration must not be null.");

            List<string> columns = CalibrationColumns(calibration);

            return OnConnection("Error updating the calibration.", () => UpdateRow("Calibration", columns, calibration.DbField(c => c.ID), calibration.ID, command => AddCalibrationParameters(command, calibration, columns)));
        }
    }
}
