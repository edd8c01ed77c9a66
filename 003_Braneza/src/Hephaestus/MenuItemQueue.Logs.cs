using System;
using System.Data.SqlServerCe;
using System.Linq;
using Braneza.Hephaestus.Misc;
using Braneza.Thalia.Misc;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;

namespace Hephaestus
{
    internal static partial class MenuItemQueue
    {
        #region Get Logs

        public static System.Collections.Generic.List<Log> CloneXmlFile(bool includeAll)
        {
            System.Collections.Generic.List<Log> logs = new System.Collections.Generic.List<Log>();

            int x = 0; Log errors; SqlCeCommand cmd; SqlCeDataReader e; Log item;

            // Unless everything is wanted, only entries whose ID is above the latest error's ID
            // are read. With no error logged x stays 0, so every entry with a positive ID is read.
            if (!includeAll)
            {
                errors = FindEditor(LogTypes.Error, true);
                if (errors != null)
                    x = errors.ID;
            }

            //all column names that need to be queried
            lock (currentSession)
            {
                try
                {
                    string queryString = "SELECT Date, ID, Type, Data, ReagentKey_Detergent, ReagentKey_Cleaner, ReagentKey_Lyse, DataToTranslate, Level FROM [LOGS]" +
                            (includeAll ? string.Empty : " WHERE " + ClassExtensions.DbField<Log>(new Log(), s => s.ID) + " > " + x);

                    using (cmd = new SqlCeCommand(queryString, currentSession))
                    {
                        ReduceDisk();
                        using (e = cmd.ExecuteReader())
                        {
                            while (e.Read())
                            {
                                try
                                {
                                    // The indexer on currentName throws KeyNotFoundException for a
                                    // message it does not know. Only that exception skips the row;
                                    // any other error ends the whole read and is rethrown as
                                    // ACCESS57.
                                    item = new Log(e.GetDateTime(0))
                                    {
                                        ID = e.GetInt32(1),
                                        Type = (LogTypes)e.GetInt16(2),
                                        Data = e.GetString(3),
                                        ReagentKey_Detergent = e.GetInt32(4),
                                        ReagentKey_Cleaner = e.GetInt32(5),
                                        ReagentKey_Lyse = e.GetInt32(6),
                                        DataToTranslate = currentName[e.GetString(7)],
                                        Level = (LogLevels)e.GetInt16(8)
                                    };

                                    logs.Add(item);
                                }
                                catch (System.Collections.Generic.KeyNotFoundException)
                                {
                                    //NOT A BIG DEAL. THIS LOG IS OLD AND LEFT OVER FROM WHAT USED TO BE IN THIS CLASS OR ANOTHER. SKIP.
                                }
                            }
                            e.Close();

                            // The sort key is filled in on first use and reused on later calls.
                            if (addressPosition == null)
                                addressPosition = PrintResource;
                            // The query has no ORDER BY, so order is imposed here, newest first by
                            // that key.
                            logs = logs.OrderByDescending(addressPosition).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure inside the lock reaches the caller as a DatabaseException with
                    // this code and the original as its inner exception.
                    throw new DatabaseException("ACCESS57", ex);
                }
            }

            return logs;
        }

        #endregion Get Logs

        /// <summary>
        /// Retrieves the most recent log entry of the given type
        /// </summary>
        /// <param name="warningLevel"></param>
        /// <param name="includeAll"></param>
        /// <returns>a single log</returns>
        public static Log FindEditor(LogTypes warningLevel, bool includeAll)
        {
            Log errors = null;
            int x = 0; Log item;

            // The nested call always passes true, so it never reaches this branch again and the
            // recursion stops after one level.
            if (!includeAll)
            {
                item = FindEditor(LogTypes.Error, true);
                if (item != null)
                    x = item.ID;
            }

            // The lock serialises every query on the shared session, so the readers in this class
            // never run at the same time on it.
            lock (currentSession)
            {
                try
                {
                    string queryString =
                        "SELECT ID, Date, Type, Data, ReagentKey_Detergent, ReagentKey_Cleaner, ReagentKey_Lyse, DataToTranslate, Level FROM [LOGS] WHERE " +
                        ClassExtensions.DbField<Log>(new Log(), s => s.Type) + " = " + ((int)warningLevel).ToString() +
                            (includeAll ? string.Empty : " AND " + ClassExtensions.DbField<Log>(new Log(), s => s.ID) + " > " + x) +
                        @" ORDER BY Date ASC";

                    using (SqlCeCommand cmd = new SqlCeCommand(queryString, currentSession))
                    {
                        ReduceDisk();
                        using (SqlCeDataReader e = cmd.ExecuteReader())
                        {
                            // Rows come back in ascending date order and each one overwrites the
                            // last, so the row left after the loop is the latest by date. With no
                            // matching row the result stays null.
                            while (e.Read())
                            {
                                errors = new Log();
                                errors.ID = e.GetInt32(0);
                                errors.Date = e.GetDateTime(1);
                                errors.Type = (LogTypes)e.GetInt16(2);
                                errors.Data = e.GetString(3);
                                errors.ReagentKey_Detergent = e.GetInt32(4);
                                errors.ReagentKey_Cleaner = e.GetInt32(5);
                                errors.ReagentKey_Lyse = e.GetInt32(6);
                                // A message name that is not a member of Strings is stored as
                                // Strings.ERROR rather than failing the row.
                                errors.DataToTranslate = Enum.IsDefined(typeof(Strings), e.GetString(7)) ? (Strings)Enum.Parse(typeof(Strings), e.GetString(7), true) : Strings.ERROR;
                                errors.Level = (LogLevels)e.GetInt16(8);
                            }
                            e.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new DatabaseException("ACCESS58", ex);
                }
            }

            return errors;
        }

        /// <summary>
        /// Counts the log entries of the given type per message since the given date
        /// </summary>        
        /// <param name="warningLevel"></param>
        /// <param name="detergentKey"></param>
        /// <param name="cleanerKey"></param>
        /// <param name="lyseKey"></param>
        /// <param name="since"></param>
        /// <returns>the number of entries per message</returns>
        public static System.Collections.Generic.Dictionary<Strings, int> DisconnectForm(LogTypes warningLevel, int detergentKey, int cleanerKey, int lyseKey, DateTime since)
        {
            System.Collections.Generic.Dictionary<Strings, int> counts = new System.Collections.Generic.Dictionary<Strings, int>();
            Log errors = new Log();

            lock (currentSession)
            {
                try
                {
                    // The date is written as MM/dd/yyyy without a time, so entries from any time
                    // on the start day are counted. A reagent key of 0 or below adds no filter for
                    // that reagent.
                    using (SqlCeCommand cmd = new SqlCeCommand(@"SELECT COUNT(" +
                        ClassExtensions.DbField<Log>(new Log(), s => s.ID) + ") AS Total, " +
                        ClassExtensions.DbField<Log>(errors, s => s.DataToTranslate) +
                        " FROM [LOGS] WHERE "
                        + ClassExtensions.DbField<Log>(errors, item => item.Type) + "=" + (int)warningLevel
                        + " AND " + ClassExtensions.DbField<Log>(errors, item => item.Date) + " >= '"
                            + since.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + @"'"
                        + (detergentKey > 0 ? " AND " + ClassExtensions.DbField<Log>(errors, item => item.ReagentKey_Detergent) + "=" + detergentKey : string.Empty)
                        + (cleanerKey > 0 ? " AND " + ClassExtensions.DbField<Log>(errors, item => item.ReagentKey_Cleaner) + "=" + cleanerKey : string.Empty)
                        + (lyseKey > 0 ? " AND " + ClassExtensions.DbField<Log>(errors, item => item.ReagentKey_Lyse) + "=" + lyseKey : string.Empty)
                        + " GROUP BY " + ClassExtensions.DbField<Log>(errors, s => s.DataToTranslate),
                        currentSession))
                    {
                        ReduceDisk();
                        using (SqlCeDataReader e = cmd.ExecuteReader())
                        {
                            while (e.Read())
                            {
                                // Message names outside Strings all land on the same ERROR key,
                                // and each such group replaces the count written before it.
                                counts[Enum.IsDefined(typeof(Strings), e.GetString(1)) ? (Strings)Enum.Parse(typeof(Strings), e.GetString(1), true) : Strings.ERROR] = e.GetInt32(0);
                            }
                            e.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new DatabaseException("ACCESS59", ex);
                }
            }

            return counts;
        }
    }
}
