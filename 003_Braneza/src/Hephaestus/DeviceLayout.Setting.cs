using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

using Braneza.Hephaestus.Data;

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
    }
}
