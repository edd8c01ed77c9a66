using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;

namespace Hephaestus
{
   internal static partial class DeviceLayout
   {
      /// <summary>
      /// Updates a log entry in the database.
      /// </summary>
      /// <param name="log">The log entry to update.</param>
      /// <returns>True if a row was changed.</returns>
      public static bool ExtractNode(Log log)
      {
         bool result = false;

         // A null entry is rejected before the lock is taken.
         if (log == null)
            throw new Exception(EditorEditor.SelectIcon(10636));

         // All access to the shared connection is serialized on it, so callers on other threads
         // wait here instead of interleaving commands.
         lock (childName)
         {
            // Called under the lock before the command runs; the other methods here call it under
            // the lock before executing too.
            FreePciture();

            // The update runs in its own transaction, so nothing is committed if building
            // parameters or executing throws.
            using (SqlCeTransaction transaction = childName.BeginTransaction((IsolationLevel)GroupList.PublishConfig(17420)))
            {
               try
               {
                  // Only log.ID is concatenated into the text to pick the row; every other value
                  // is passed through the parameters added below, which must stay in the order of
                  // the fields named here.
                  string sql = EditorEditor.SelectIcon(11213) + log.DbField(l => l.Date)
                     + EditorEditor.SelectIcon(11246) + log.DbField(l => l.Type)
                     + EditorEditor.SelectIcon(11261) + log.DbField(l => l.Data)
                     + EditorEditor.SelectIcon(11276) + log.DbField(l => l.ReagentKey_Diluent)
                     + EditorEditor.SelectIcon(11291) + log.DbField(l => l.ReagentKey_Cleaner)
                     + EditorEditor.SelectIcon(11338) + log.DbField(l => l.ReagentKey_Lyse)
                     + EditorEditor.SelectIcon(11381) + log.DbField(l => l.DataToTranslate)
                     + EditorEditor.SelectIcon(11418) + log.DbField(l => l.Level)
                     + EditorEditor.SelectIcon(11455) + log.DbField(l => l.ID)
                     + EditorEditor.SelectIcon(387) + log.ID.ToString();

                  using (SqlCeCommand command = new SqlCeCommand(sql, childName))
                  {
                     command.Transaction = transaction;

                     SqlCeParameter parameter = new SqlCeParameter(EditorEditor.SelectIcon(10425), (SqlDbType)GroupList.PublishConfig(17580));
                     parameter.Value = log.Date;
                     command.Parameters.Add(parameter);

                     parameter = new SqlCeParameter(EditorEditor.SelectIcon(10941), (SqlDbType)GroupList.PublishConfig(17584));
                     parameter.Value = (int)log.Type;
                     command.Parameters.Add(parameter);

                     parameter = new SqlCeParameter(EditorEditor.SelectIcon(10952), (SqlDbType)GroupList.PublishConfig(17588));
                     // Data longer than the configured limit is cut to a prefix before it is
                     // stored; the prefix length is a separate config value, not the limit itself.
                     parameter.Value = log.Data.Length > GroupList.PublishConfig(17592) ? log.Data.Substring(0, GroupList.PublishConfig(17600)) : log.Data;
                     command.Parameters.Add(parameter);

                     parameter = new SqlCeParameter(EditorEditor.SelectIcon(10970), (SqlDbType)GroupList.PublishConfig(17604));
                     parameter.Value = log.ReagentKey_Diluent;
                     command.Parameters.Add(parameter);

                     parameter = new SqlCeParameter(EditorEditor.SelectIcon(11013), (SqlDbType)GroupList.PublishConfig(17608));
                     parameter.Value = log.ReagentKey_Cleaner;
                     command.Parameters.Add(parameter);

                     parameter = new SqlCeParameter(EditorEditor.SelectIcon(11052), (SqlDbType)GroupList.PublishConfig(17612));
                     parameter.Value = log.ReagentKey_Lyse;
                     command.Parameters.Add(parameter);

                     parameter = new SqlCeParameter(EditorEditor.SelectIcon(11085), (SqlDbType)GroupList.PublishConfig(17616));
                     parameter.Value = log.DataToTranslate.ToString();
                     command.Parameters.Add(parameter);

                     parameter = new SqlCeParameter(EditorEditor.SelectIcon(11118), (SqlDbType)GroupList.PublishConfig(17620));
                     parameter.Value = (int)log.Level;
                     command.Parameters.Add(parameter);

                     result = command.ExecuteNonQuery() > 0;
                     // Commit is reached only after the update ran without throwing; the returned
                     // flag reports whether a row matched the ID.
                     transaction.Commit((CommitMode)GroupList.PublishConfig(17628));
                  }
               }
               catch (Exception ex)
               {
                  // Any failure in building, executing or committing is rethrown wrapped in a
                  // DatabaseException, with the original kept as the inner exception.
                  throw new DatabaseException(EditorEditor.SelectIcon(11484), ex);
               }
            }
         }

         return result;
      }

      /// <summary>
      /// Deletes the given log entries from the database.
      /// </summary>
      /// <param name="logs">The log entries to delete.</param>
      /// <returns>True if rows were deleted.</returns>
      public static bool CheckReference(List<Log> logs)
      {
         bool result = false;

         if (logs == null)
            throw new Exception(EditorEditor.SelectIcon(10636));

         // An empty list returns a configured flag without touching the database, which also
         // avoids building a statement from an empty aggregate.
         if (logs.Count == 0)
            return GroupList.PublishConfig(17668) != 0;

         lock (childName)
         {
            try
            {
               string sql = EditorEditor.SelectIcon(11531);

               // Each entry is turned into text and the pieces are folded into one string inserted
               // into the statement, so all rows go in a single command; Aggregate would throw on
               // an empty list, hence the check above.
               using (SqlCeCommand command = new SqlCeCommand(DeviceList.EnableReference(sql, logs.Select<Log, string>(JoinQueue).Aggregate(DeployPane)), childName))
               {
                  FreePciture();
                  // True when at least one listed entry existed; entries already gone are not an
                  // error.
                  result = command.ExecuteNonQuery() > 0;
               }
            }
            catch (Exception ex)
            {
               throw new DatabaseException(EditorEditor.SelectIcon(11625), ex);
            }
         }

         return result;
      }

      /// <summary>
      /// Gets the log entries from the database.
      /// </summary>
      public static List<Log> OrderMemory()
      {
         // Forwards to the overload with a configured flag.
         return OrderMemory(GroupList.PublishConfig(17676) != 0);
      }

      /// <summary>
      /// Counts the log entries of a type, either all of them or only those after the last reference entry.
      /// </summary>
      /// <param name="type">The type of log entries to count.</param>
      /// <param name="countAll">True to count all entries of the type.</param>
      /// <returns>The number of log entries.</returns>
      public static int CopyGroup(LogTypes type, bool countAll)
      {
         int count = GroupList.PublishConfig(18124);
         int lastID = GroupList.PublishConfig(18128);

         // Counting all entries skips the reference lookup; otherwise the ID of the most recent
         // reference entry becomes the lower bound.
         if (!countAll)
         {
            Log last = SelectClient((LogTypes)GroupList.PublishConfig(18132), GroupList.PublishConfig(18136) != 0);
            // With no reference entry, lastID keeps its initial value and the count covers every
            // entry of the type.
            if (last != null)
               lastID = last.ID;
         }

         lock (childName)
         {
            try
            {
               Log log = new Log();

               string sql = EditorEditor.SelectIcon(11956) + new Log().DbField(l => l.ID)
                  + EditorEditor.SelectIcon(12181) + log.DbField(l => l.Type)
                  + EditorEditor.SelectIcon(387) + ((int)type).ToString()
                  + (lastID <= GroupList.PublishConfig(18188)
                     ? string.Empty
                     : EditorEditor.SelectIcon(11849) + log.DbField(l => l.ID) + EditorEditor.SelectIcon(11732) + lastID);

               using (SqlCeCommand command = new SqlCeCommand(sql, childName))
               {
                  FreePciture();

                  using (SqlCeDataReader reader = command.ExecuteReader((CommandBehavior)GroupList.PublishConfig(18220)))
                  {
                     // The query yields one row; if it yields none, count keeps its initial
                     // configured value.
                     while (reader.Read())
                        count = reader.GetInt32(0);

                     reader.Close();
                  }
               }
            }
            catch (Exception ex)
            {
               throw new DatabaseException(EditorEditor.SelectIcon(12218), ex);
            }
         }

         return count;
      }

      /// <summary>
      /// Deletes the given calibrations from the database.
      /// </summary>
      /// <param name="calibrations">The calibrations to delete.</param>
      /// <returns>True if rows were deleted.</returns>
      public static bool FreeGroup(List<Calibration> calibrations)
      {
         bool result = false;

         if (calibrations == null)
            throw new Exception(EditorEditor.SelectIcon(13955));

         // An empty list returns a configured flag without running a command, as in the log
         // deletion.
         if (calibrations.Count == 0)
            return GroupList.PublishConfig(19976) != 0;

         lock (childName)
         {
            try
            {
               string sql = EditorEditor.SelectIcon(13829);

               // All calibrations are deleted by one statement built from their folded text forms.
               using (SqlCeCommand command = new SqlCeCommand(DeviceList.EnableReference(sql, calibrations.Select<Calibration, string>(RemoveMenuItem).Aggregate(ReducePackage)), childName))
               {
                  FreePciture();
                  // True when at least one listed calibration was removed.
                  result = command.ExecuteNonQuery() > 0;
               }
            }
            catch (Exception ex)
            {
               throw new DatabaseException(EditorEditor.SelectIcon(14014), ex);
            }
         }

         return result;
      }
   }
}
