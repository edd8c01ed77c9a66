using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Data.SqlServerCe;
using Braneza.Hephaestus;
using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;

namespace Hephaestus
{
    static partial class DeviceLayout
    {
        /// <summary>
        /// Inserts item as a new Log row and returns the same instance with ID set to the identity
        /// the database assigned.
        /// </summary>
        public static Log EditAssistant(Log item)
        {
            // A null item is rejected before the lock is taken or the database is touched.
            if (item == null)
            { throw new Exception("Unauthorized Event Log"); }
            // The lock on childName keeps the insert and the following SELECT @@IDENTITY together,
            // so no other insert on this connection can change the identity read back.
            lock (childName)
            {
                FreePciture();
                
                try
                {
                    bool result = false;

                    // add command
                    using (SqlCeCommand command = new SqlCeCommand(String.Concat(

                        "INSERT INTO Log (",
                        item.DbField(_ => _.Date),
                        ", ",
                        item.DbField(_ => _.Type),
                        ", ",
                        item.DbField(_ => _.Data),
                        ", ",
                        item.DbField(_ => _.ReagentKey_Diluent),
                        ", ",
                        item.DbField(_ => _.ReagentKey_Cleaner),
                        ", ",
                        item.DbField(_ => _.ReagentKey_Lyse),
                        ", ",
                        item.DbField(_ => _.DataToTranslate),
                        ", ",
                        item.DbField(_ => _.Level),
                        ") VALUES(@Date, @Type, @Data, @ReagentKey_Diluent, @ReagentKey_Cleaner, @ReagentKey_Lyse, @DataToTranslate, @Level);"), childName))
                    {
                        // add the parameters
                        SqlCeParameter param;

                        param = new SqlCeParameter("@Date", SqlDbType.DateTime) { Value = item.Date };
                        SqlCeParameter date = command.Parameters.Add(param);

                        param = new SqlCeParameter("@Type", SqlDbType.Int) { Value = (int)item.Type };
                        SqlCeParameter type = command.Parameters.Add(param);

                        param = new SqlCeParameter("@Data", SqlDbType.NText);
                        SqlCeParameter data = param;
                        // When Data is longer than MaximumUnstructuredTextLogSize, the start and
                        // the last MaximumUnstructuredTextLogSuffixSize characters are kept with
                        // an "(...)" line between them. With a maximum of 100 and a suffix of 20,
                        // a 250-character text keeps characters 0-79 and 230-249. Data must not be
                        // null.
                        data.Value = item.Data.Length > Database.Constants.MaximumUnstructuredTextLogSize ?
                            String.Concat(

                                item.Data.Substring(0, Database.Constants.MaximumUnstructuredTextLogSize - Database.Constants.MaximumUnstructuredTextLogSuffixSize),
                                Environment.NewLine,
                                "(...)",
                                Environment.NewLine,
                                item.Data.Substring(item.Data.Length - Database.Constants.MaximumUnstructuredTextLogSuffixSize, Database.Constants.MaximumUnstructuredTextLogSuffixSize)) :
                            item.Data;

                        command.Parameters.Add(param);

                        param = new SqlCeParameter("@ReagentKey_Diluent", SqlDbType.Int) { Value = item.ReagentKey_Diluent };
                        SqlCeParameter reagentKey_Diluent = command.Parameters.Add(param);

                        param = new SqlCeParameter("@ReagentKey_Cleaner", SqlDbType.Int) { Value = item.ReagentKey_Cleaner };
                        SqlCeParameter reagentKey_Cleaner = command.Parameters.Add(param);

                        param = new SqlCeParameter("@ReagentKey_Lyse", SqlDbType.Int) { Value = item.ReagentKey_Lyse };
                        SqlCeParameter reagentKey_Lyse = command.Parameters.Add(param);

                        // DataToTranslate is stored in its string form and must not be null.
                        param = new SqlCeParameter("@DataToTranslate", SqlDbType.NText) { Value = item.DataToTranslate.ToString() };
                        command.Parameters.Add(param);

                        // Level is sent as TinyInt, so its numeric value has to fit that column
                        // type.
                        param = new SqlCeParameter("@Level", SqlDbType.TinyInt) { Value = (int)item.Level };
                        SqlCeParameter level = command.Parameters.Add(param);

                        // execute the query and test the result
                        result = (command.ExecuteNonQuery() > 0);
                    }
                    // The new ID is read only when the insert reported an affected row. Otherwise
                    // the item comes back with its ID unchanged.
                    if (result)
                    {

                        // add command
                        using (SqlCeCommand command = new SqlCeCommand("SELECT @@IDENTITY;", childName))
                        {
                            // execute the query and set the new ID
                            item.ID = Convert.ToInt32(command.ExecuteScalar());
                        }
                    }

                    return item;
                }
                catch (Exception e)
                {
                    // Any failure, including a null Data or DataToTranslate, reaches the caller as
                    // a DatabaseException with the original error as its inner exception.
                    Exception exception = new DatabaseException("Unable to add the log entry.", e);

                    throw exception;
                }
            }
        }
    }
}
