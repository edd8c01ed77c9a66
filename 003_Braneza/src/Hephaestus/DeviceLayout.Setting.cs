using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;

namespace Hephaestus
{
    internal static partial class DeviceLayout
    {
        /// <summary>
        /// Deletes the settings of the given names (the SQL of BookmarkManager.ListMenu); true
        /// when a row was deleted.
        /// </summary>
        public static bool ListMenu(List<Setting> settings)
        {
            bool result = false;

            if (settings == null)
                throw new Exception("The list of settings must not be null.");

            // An empty IN list would be invalid SQL.
            if (settings.Count == 0)
                return result;

            lock (childName)
            {
                try
                {
                    string sql = "DELETE FROM [Setting] WHERE ([Name] IN (";

                    for (int index = 0; index < settings.Count; index++)
                        sql = string.Concat(sql, index == 0 ? string.Empty : ", ", "@name", index.ToString());

                    sql = string.Concat(sql, "))");

                    using (SqlCeCommand command = new SqlCeCommand(sql, childName))
                    {
                        for (int index = 0; index < settings.Count; index++)
                            command.Parameters.AddWithValue(string.Concat("@name", index.ToString()), settings[index].Name.ToString());

                        FreePciture();

                        result = command.ExecuteNonQuery() > 0;
                    }
                }
                catch (Exception ex)
                {
                    throw new DatabaseException("Error deleting the setting node(s).", ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Updates the stored row of the setting's ID (as MenuItemQueue.AddMemory does); true when
        /// a row was changed.
        /// </summary>
        public static bool FindBuilder(Setting setting)
        {
            bool result = false;

            if (setting == null)
                throw new Exception("The setting must not be null.");

            lock (childName)
            {
                try
                {
                    using (SqlCeCommand command = new SqlCeCommand("UPDATE [Setting] SET " + setting.DbField<Setting>(t => t.Date) + " = @Date, " + setting.DbField<Setting>(t => t.Type) + " = @Type, " + setting.DbField<Setting>(t => t.Value) + " = @Value, " + setting.DbField<Setting>(t => t.Name) + " = @Name WHERE " + setting.DbField<Setting>(t => t.ID) + " = @ID", childName))
                    {
                        command.Parameters.Add(new SqlCeParameter("@Date", SqlDbType.DateTime) { Value = setting.Date });
                        command.Parameters.Add(new SqlCeParameter("@Type", SqlDbType.SmallInt) { Value = (int)setting.Type });
                        command.Parameters.Add(new SqlCeParameter("@Value", SqlDbType.NVarChar) { Value = (object)setting.Value ?? DBNull.Value });
                        command.Parameters.Add(new SqlCeParameter("@Name", SqlDbType.NVarChar) { Value = setting.Name.ToString() });
                        command.Parameters.Add(new SqlCeParameter("@ID", SqlDbType.Int) { Value = setting.ID });

                        FreePciture();

                        // False when no row has this ID.
                        result = command.ExecuteNonQuery() > 0;
                    }
                }
                catch (Exception ex)
                {
                    throw new DatabaseException("Error updating the setting.", ex);
                }
            }

            return result;
        }
    }
}
