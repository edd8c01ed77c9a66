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
        /// The columns of a limit set after its ID, in the order of the readers PublishIcon and
        /// CloneDockingPane: Date, L0-L39, H0-H39, Type, Name, A0-A39, B0-B39.
        /// </summary>
        static List<string> LimitColumns(Limit limit)
        {
            List<string> columns = new List<string> { limit.DbField(l => l.Date) };

            foreach (string series in new[] { "L", "H" })
                for (int index = 0; index < 40; index++)
                    columns.Add(series + index.ToString());

            columns.Add(limit.DbField(l => l.Type));
            columns.Add(limit.DbField(l => l.Name));

            foreach (string series in new[] { "A", "B" })
                for (int index = 0; index < 40; index++)
                    columns.Add(series + index.ToString());

            return columns;
        }

        /// <summary>
        /// Adds a parameter per column of <see cref="LimitColumns"/>, named after the column.
        /// </summary>
        static void AddLimitParameters(SqlCeCommand command, Limit limit, List<string> columns)
        {
            foreach (string column in columns)
            {
                SqlCeParameter parameter;

                if (column == limit.DbField(l => l.Date))
                    parameter = new SqlCeParameter("@" + column, SqlDbType.DateTime) { Value = limit.Date };
                else if (column == limit.DbField(l => l.Type))
                    parameter = new SqlCeParameter("@" + column, SqlDbType.SmallInt) { Value = (short)limit.Type };
                else if (column == limit.DbField(l => l.Name))
                    parameter = new SqlCeParameter("@" + column, SqlDbType.NVarChar) { Value = limit.Name };
                else
                    parameter = new SqlCeParameter("@" + column, SqlDbType.Real) { Value = (float)(double)typeof(Limit).GetProperty(column).GetValue(limit, null) };

                command.Parameters.Add(parameter);
            }
        }

        /// <summary>
        /// Inserts one limit set into LimitContainer, the table of CloneDockingPane, and returns it
        /// with its new ID. No version of the code holds this insert (DeviceLayout.Settings
        /// SearchDeployment and Limits.Save call it).
        /// </summary>
        internal static Limit CloneQueue(Limit sessionInitialized)
        {
            List<string> columns = LimitColumns(sessionInitialized);

            sessionInitialized.ID = OnConnection("Error inserting the limit.", () => InsertRow("LimitContainer", columns, command => AddLimitParameters(command, sessionInitialized, columns)));

            return sessionInitialized;
        }

        /// <summary>
        /// Updates the stored rows of the limits' IDs in LimitContainer (the operation of
        /// MenuItemQueue.ToggleBuilder, whose SQL is a hidden value); true when a row was changed.
        /// </summary>
        internal static bool ToggleBuilder(List<Limit> activeVariable)
        {
            bool result = false;

            if (activeVariable == null)
                throw new Exception("The list of limits must not be null.");

            lock (childName)
            {
                try
                {
                    FreePciture();

                    foreach (Limit limit in activeVariable)
                    {
                        List<string> columns = LimitColumns(limit);

                        result = UpdateRow("LimitContainer", columns, limit.DbField(l => l.ID), limit.ID, command => AddLimitParameters(command, limit, columns)) || result;
                    }
                }
                catch (Exception e)
                {
                    throw new DatabaseException("Error updating the limits.", e);
                }
            }

            return result;
        }
    }
}
