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
        /// The columns of a factor set after its ID, in the order of the readers ListToolbox and
        /// JoinMenu (DeviceLayout.CalibrationFactors): Date, Level, F0-F39.
        /// </summary>
        static List<string> FactorColumns(Factor factor)
        {
            List<string> columns = new List<string> { factor.DbField(f => f.Date), factor.DbField(f => f.Level) };

            for (int index = 0; index < 40; index++)
                columns.Add("F" + index.ToString());

            return columns;
        }

        /// <summary>
        /// Updates the stored row of the factor set's ID in the Factor table; true when a row was
        /// changed. No version of the code holds this update (Factors.Modify calls it).
        /// </summary>
        internal static bool UpdateFactor(Factor factor)
        {
            if (factor == null)
                throw new Exception("The factor must not be null.");

            List<string> columns = FactorColumns(factor);

            return OnConnection("Error updating the factor.", () => UpdateRow("Factor", columns, factor.DbField(f => f.ID), factor.ID, command =>
            {
                foreach (string column in columns)
                {
                    if (column == factor.DbField(f => f.Date))
                        command.Parameters.Add(new SqlCeParameter("@" + column, SqlDbType.DateTime) { Value = factor.Date });
                    else if (column == factor.DbField(f => f.Level))
                        command.Parameters.Add(new SqlCeParameter("@" + column, SqlDbType.SmallInt) { Value = (short)factor.Level });
                    else
                        command.Parameters.Add(new SqlCeParameter("@" + column, SqlDbType.Real) { Value = (float)(double)typeof(Factor).GetProperty(column).GetValue(factor, null) });
                }
            }));
        }

        /// <summary>
        /// Deletes the factor sets of the IDs from the Factor table (the operation of
        /// MenuItemQueue.HideAction, whose statement, factorDeleteQuery, is not in the repository);
        /// true when a row was removed. An empty list removes nothing.
        /// </summary>
        internal static bool HideAction(List<Factor> factors)
        {
            bool result = false;

            if (factors == null)
                throw new Exception("The list of factors must not be null.");

            lock (childName)
            {
                try
                {
                    FreePciture();

                    foreach (Factor factor in factors)
                    {
                        using (SqlCeCommand command = new SqlCeCommand("DELETE FROM [Factor] WHERE [" + factor.DbField(f => f.ID) + "] = @ID", childName))
                        {
                            command.Parameters.Add(new SqlCeParameter("@ID", SqlDbType.Int) { Value = factor.ID });

                            result = command.ExecuteNonQuery() > 0 || result;
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new DatabaseException("Error deleting the factors.", e);
                }
            }

            return result;
        }
    }
}
