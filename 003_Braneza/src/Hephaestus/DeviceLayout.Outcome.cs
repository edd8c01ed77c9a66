using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Reflection;

using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;

namespace Hephaestus
{
    internal static partial class DeviceLayout
    {
        /// <summary>
        /// The properties of an outcome after its ID, in the order of the ResultTable columns:
        /// those DeviceLayout.Outcomes EnablePackage reads (columns 1 and 3 to 77), then the curves that
        /// UnregisterPath reads.
        /// </summary>
        static readonly string[] OutcomeProperties =
        {
            "Date",
            "Type",
            "SampleID",
            "Comment1",
            "Comment2",
            "Comment3",
            "WBCFlags",
            "RBCFlags",
            "PLTFlags",
            "TechnicalFlags",
            "LimitKey",
            "QCKey",
            "Barcode",
            "State",
            "XBUsable",
            "P0",
            "P1",
            "P2",
            "P3",
            "P4",
            "P5",
            "P6",
            "P7",
            "P8",
            "P9",
            "P10",
            "P11",
            "P12",
            "P13",
            "P14",
            "P15",
            "P16",
            "P17",
            "P18",
            "P19",
            "P20",
            "P21",
            "P22",
            "P23",
            "P24",
            "P25",
            "P26",
            "P27",
            "P28",
            "P29",
            "P30",
            "P31",
            "P32",
            "P33",
            "P34",
            "P35",
            "P36",
            "P37",
            "P38",
            "P39",
            "RBCDiscriminator",
            "CalibrationKey",
            "NiceCellCount",
            "UglyCellCount",
            "LiminalCellCount",
            "ReagentKey_Diluent",
            "ReagentKey_Cleaner",
            "ReagentKey_Lyse",
            "SamplingMode",
            "BloodSensorSteps",
            "OperatorID",
            "LowAngleCenter",
            "HighAngleCenter",
            "LISQueryDate",
            "BirthDate",
            "Gender",
            "OrderedDate",
            "HGBArrival",
            "MachineID",
            "CommentIsEdited",
            "RecycleBin",
            "RBCHisto",
            "PLTHisto",
            "RBCProbeV",
            "HGBGreen",
            "HGBGreenBase",
            "SPLT",
            "WbcScatter",
            "WbcDCLevel0",
            "WbcDCLevel1",
            "WbcDCLevel2",
            "WbcWhale",
            "WbcPressure"
        };

        /// <summary>
        /// The columns of an outcome after its ID (the DatabaseField names of OutcomeProperties) as
        /// parameters named after the columns with the outcome's values, typed as the readers of
        /// DeviceLayout.Outcomes take them; SamplingMode is the bit that EnablePackage reads.
        /// </summary>
        static List<SqlCeParameter> OutcomeParameters(Outcome outcome)
        {
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();

            foreach (string name in OutcomeProperties)
            {
                PropertyInfo property = typeof(Outcome).GetProperty(name);
                string column = ((DatabaseFieldAttribute)property.GetCustomAttributes(typeof(DatabaseFieldAttribute), true)[0]).Name;
                object value = property.GetValue(outcome, null);
                SqlCeParameter parameter;

                if (property.PropertyType == typeof(SamplingModes))
                    parameter = new SqlCeParameter("@" + column, SqlDbType.Bit) { Value = outcome.SamplingMode != SamplingModes.Open };
                else if (property.PropertyType.IsEnum)
                    parameter = new SqlCeParameter("@" + column, SqlDbType.SmallInt) { Value = Convert.ToInt16(value) };
                else if (property.PropertyType == typeof(DateTime))
                    parameter = new SqlCeParameter("@" + column, SqlDbType.DateTime) { Value = value };
                else if (property.PropertyType == typeof(double))
                    parameter = new SqlCeParameter("@" + column, SqlDbType.Real) { Value = (float)(double)value };
                else if (property.PropertyType == typeof(int))
                    parameter = new SqlCeParameter("@" + column, SqlDbType.Int) { Value = value };
                else if (property.PropertyType == typeof(bool))
                    parameter = new SqlCeParameter("@" + column, SqlDbType.Bit) { Value = value };
                else if (property.PropertyType == typeof(byte[]))
                    parameter = new SqlCeParameter("@" + column, SqlDbType.Image) { Value = value ?? (object)DBNull.Value };
                else
                    parameter = new SqlCeParameter("@" + column, SqlDbType.NVarChar) { Value = value ?? (object)DBNull.Value };

                parameters.Add(parameter);
            }

            return parameters;
        }

        /// <summary>
        /// Inserts the outcome into ResultTable and returns it with its new ID. No version of the
        /// code holds this insert (Outcomes.Save calls it).
        /// </summary>
        internal static Outcome InsertOutcome(Outcome outcome)
        {
            if (outcome == null)
                throw new Exception("The outcome must not be null.");

            List<SqlCeParameter> parameters = OutcomeParameters(outcome);

            outcome.ID = OnConnection("Error inserting the outcome.", () => InsertRow("ResultTable", parameters.Select(p => p.ParameterName.Substring(1)).ToList(), command =>
            {
                foreach (SqlCeParameter parameter in parameters)
                    command.Parameters.Add(parameter);
            }));

            return outcome;
        }

        /// <summary>
        /// Updates the stored row of the outcome's ID in ResultTable; true when a row was changed.
        /// No version of the code holds this update (Outcomes.Modify calls it).
        /// </summary>
        internal static bool UpdateOutcome(Outcome outcome)
        {
            if (outcome == null)
                throw new Exception("The outcome must not be null.");

            List<SqlCeParameter> parameters = OutcomeParameters(outcome);

            return OnConnection("Error updating the outcome.", () => UpdateRow("ResultTable", parameters.Select(p => p.ParameterName.Substring(1)).ToList(), outcome.DbField(o => o.ID), outcome.ID, command =>
            {
                foreach (SqlCeParameter parameter in parameters)
                    command.Parameters.Add(parameter);
            }));
        }
    }
}
