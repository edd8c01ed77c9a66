using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;

using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;
using Braneza.Thalia.Globalization;

namespace Hephaestus
{
    internal static partial class DeviceLayout
    {
        /// <summary>
        /// Logs the repaired database as invalid, through the log insert of DeviceLayout.LogInsert.
        /// </summary>
        static partial void LogInvalidDatabase()
        {
            Log log = new Log();
            log.Type = LogTypes.ErrorSystem;
            log.DataToTranslate = Strings.StatusInvalidDatabase;
            EditAssistant(log);
        }

        /// <summary>
        /// The columns of a Log row in the order <see cref="ReadLog"/> reads them.
        /// </summary>
        static string LogColumns(Log log)
        {
            return string.Join(", ", new string[] { log.DbField(l => l.ID), log.DbField(l => l.Date), log.DbField(l => l.Type), log.DbField(l => l.Data), log.DbField(l => l.ReagentKey_Diluent), log.DbField(l => l.ReagentKey_Cleaner), log.DbField(l => l.ReagentKey_Lyse), log.DbField(l => l.DataToTranslate), log.DbField(l => l.Level) });
        }

        /// <summary>
        /// One Log from the reader's row of <see cref="LogColumns"/>. A message name that is not a
        /// member of Strings is read as Strings.ERROR rather than failing the row.
        /// </summary>
        static Log ReadLog(SqlCeDataReader reader)
        {
            return new Log(reader.GetDateTime(1))
            {
                ID = reader.GetInt32(0),
                Type = (LogTypes)reader.GetInt32(2),
                Data = reader.GetString(3),
                ReagentKey_Diluent = reader.GetInt32(4),
                ReagentKey_Cleaner = reader.GetInt32(5),
                ReagentKey_Lyse = reader.GetInt32(6),
                DataToTranslate = Enum.IsDefined(typeof(Strings), reader.GetString(7)) ? (Strings)Enum.Parse(typeof(Strings), reader.GetString(7), true) : Strings.ERROR,
                Level = (LogLevels)reader.GetByte(8)
            };
        }

        /// <summary>
        /// The ID of the last clear-log entry, after which the entries count when not all of them
        /// do; 0 when all count or there is none. Its own lookup counts all entries, so the
        /// recursion through SelectClient stops after one level.
        /// </summary>
        private static int LastClearLogID(bool includeAll)
        {
            Log last = includeAll ? null : SelectClient(LogTypes.InformationClearLog, true);
            return last == null ? 0 : last.ID;
        }

        /// <summary>
        /// Gets the log entries, newest first (the select of MenuItemQueue.CloneXmlFile): all of
        /// them, or with includeAll false only those after the last clear-log entry.
        /// </summary>
        public static List<Log> OrderMemory(bool includeAll)
        {
            List<Log> logs = new List<Log>();
            int lastID = LastClearLogID(includeAll);

            lock (childName)
            {
                try
                {
                    Log log = new Log(DateTime.MinValue);

                    using (SqlCeCommand command = new SqlCeCommand("SELECT " + LogColumns(log) + " FROM [Log]" +
                        (includeAll ? string.Empty : " WHERE " + log.DbField(l => l.ID) + " > @ID"), childName))
                    {
                        if (!includeAll)
                            command.Parameters.Add(new SqlCeParameter("@ID", SqlDbType.Int) { Value = lastID });

                        FreePciture();

                        using (SqlCeDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                                logs.Add(ReadLog(reader));

                            reader.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new DatabaseException("Unable to read the log entries.", ex);
                }
            }

            // The query has no ORDER BY, so the order is imposed here, newest first by ID.
            return logs.OrderByDescending(l => l.ID).ToList();
        }

        /// <summary>
        /// The latest log entry of the type (the select of MenuItemQueue.FindEditor), null when
        /// there is none; with includeAll false, only entries after the last clear-log entry count.
        /// </summary>
        public static Log SelectClient(LogTypes type, bool includeAll)
        {
            Log result = null;
            int lastID = LastClearLogID(includeAll);

            lock (childName)
            {
                try
                {
                    Log log = new Log(DateTime.MinValue);

                    using (SqlCeCommand command = new SqlCeCommand("SELECT " + LogColumns(log) + " FROM [Log] WHERE " +
                        log.DbField(l => l.Type) + " = @Type" +
                        (includeAll ? string.Empty : " AND " + log.DbField(l => l.ID) + " > @ID") +
                        " ORDER BY " + log.DbField(l => l.Date) + " ASC", childName))
                    {
                        command.Parameters.Add(new SqlCeParameter("@Type", SqlDbType.Int) { Value = (int)type });
                        if (!includeAll)
                            command.Parameters.Add(new SqlCeParameter("@ID", SqlDbType.Int) { Value = lastID });

                        FreePciture();

                        using (SqlCeDataReader reader = command.ExecuteReader())
                        {
                            // Rows come in ascending date order and each overwrites the last, so
                            // the row left is the latest by date.
                            while (reader.Read())
                                result = ReadLog(reader);

                            reader.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new DatabaseException("Unable to read the last log entry of the type.", ex);
                }
            }

            return result;
        }

        /// <summary>
        /// The number of log entries of the type per message since the day of since (the select
        /// of MenuItemQueue.DisconnectForm); a reagent key of 0 or below adds no filter for that
        /// reagent.
        /// </summary>
        public static Dictionary<Strings, int> DisconnectForm(LogTypes type, int detergentKey, int cleanerKey, int lyseKey, DateTime since)
        {
            Dictionary<Strings, int> counts = new Dictionary<Strings, int>();

            lock (childName)
            {
                try
                {
                    Log log = new Log(DateTime.MinValue);

                    using (SqlCeCommand command = new SqlCeCommand("SELECT COUNT(" + log.DbField(l => l.ID) + ") AS Total, " +
                        log.DbField(l => l.DataToTranslate) + " FROM [Log] WHERE " +
                        log.DbField(l => l.Type) + " = @Type AND " + log.DbField(l => l.Date) + " >= @Since" +
                        (detergentKey > 0 ? " AND " + log.DbField(l => l.ReagentKey_Diluent) + " = @Detergent" : string.Empty) +
                        (cleanerKey > 0 ? " AND " + log.DbField(l => l.ReagentKey_Cleaner) + " = @Cleaner" : string.Empty) +
                        (lyseKey > 0 ? " AND " + log.DbField(l => l.ReagentKey_Lyse) + " = @Lyse" : string.Empty) +
                        " GROUP BY " + log.DbField(l => l.DataToTranslate), childName))
                    {
                        command.Parameters.Add(new SqlCeParameter("@Type", SqlDbType.Int) { Value = (int)type });
                        command.Parameters.Add(new SqlCeParameter("@Since", SqlDbType.DateTime) { Value = since.Date });
                        if (detergentKey > 0)
                            command.Parameters.Add(new SqlCeParameter("@Detergent", SqlDbType.Int) { Value = detergentKey });
                        if (cleanerKey > 0)
                            command.Parameters.Add(new SqlCeParameter("@Cleaner", SqlDbType.Int) { Value = cleanerKey });
                        if (lyseKey > 0)
                            command.Parameters.Add(new SqlCeParameter("@Lyse", SqlDbType.Int) { Value = lyseKey });

                        FreePciture();

                        using (SqlCeDataReader reader = command.ExecuteReader())
                        {
                            // Message names outside Strings all land on the ERROR key.
                            while (reader.Read())
                                counts[Enum.IsDefined(typeof(Strings), reader.GetString(1)) ? (Strings)Enum.Parse(typeof(Strings), reader.GetString(1), true) : Strings.ERROR] = reader.GetInt32(0);

                            reader.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new DatabaseException("Unable to count the log entries.", ex);
                }
            }

            return counts;
        }
    }
}
