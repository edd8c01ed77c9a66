/*
 * Stores and reads Setting rows through the shared connection childName, and runs a calculation
 * over Limit values in a work table on that same connection. Each method that touches the database
 * locks childName and calls FreePciture before its commands run, so calls from different threads
 * use the connection one at a time. PrintEditor inserts one row and reads its new identity back
 * into ID, NavigateCommand inserts a list in one transaction, and ClearAssistant reads every row
 * back into Setting objects. Database failures are rethrown as DatabaseException with the original
 * as inner exception, while PrintEditor and NavigateCommand reject a null argument with a plain
 * Exception before locking.
 */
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
        public static Setting PrintEditor(Setting sessionInitialized)
        {
            bool isBack;

            if (sessionInitialized == null)
                throw new Exception(@"NavigateRoutine: Setting entity must not be null.");

            lock (childName)
            {
                FreePciture();

                try
                {
                    isBack = false;
                    // Column names come from DbField for each property, while the values go
                    // through parameters; a null Value is sent as DBNull so the column stores
                    // NULL.
                    using (SqlCeCommand putExit = new SqlCeCommand(@"INSERT INTO [Setting] (" + sessionInitialized.DbField<Setting>(t => t.Date) + @", " + sessionInitialized.DbField<Setting>(t => t.Type) + @", " + sessionInitialized.DbField<Setting>(t => t.Value) + @", " + sessionInitialized.DbField<Setting>(t => t.Name) + @") VALUES (@Date, @Type, @Value, @Name)", childName))
                    {
                        SqlCeParameter recognizer = putExit.Parameters.Add(new SqlCeParameter(@"Date", SqlDbType.DateTime) {Value = sessionInitialized.Date});
                        SqlCeParameter setController = putExit.Parameters.Add(new SqlCeParameter(@"Type", SqlDbType.SmallInt) {Value = (Int32)sessionInitialized.Type});
                        SqlCeParameter procedure = putExit.Parameters.Add(new SqlCeParameter(@"Value", SqlDbType.NVarChar) {Value = (object)sessionInitialized.Value ?? DBNull.Value});
                        SqlCeParameter downloadDirectoryPath = putExit.Parameters.Add(new SqlCeParameter(@"Name", SqlDbType.NVarChar) {Value = sessionInitialized.Name});

                        isBack = putExit.ExecuteNonQuery() > 0;
                    }

                    if (isBack)
                    {
                        // @@IDENTITY is read right after the insert, on the same connection and
                        // still under the lock, so no other insert from this class can run between
                        // the two commands.
                        using (SqlCeCommand putExit = new SqlCeCommand(@"SELECT @@IDENTITY", childName))
                            sessionInitialized.ID = Convert.ToInt32(putExit.ExecuteScalar());
                    }

                    return sessionInitialized;
                }
                catch (Exception caught)
                {
                    // Failures of the insert or the identity read are wrapped here; the null check
                    // above sits outside the try and is not wrapped.
                    throw new DatabaseException(@"CreateInResetMode: Unable to insert data.", caught);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Inserts all settings in one transaction and returns true when at least one insert
        /// affected a row; an empty list returns false without locking or touching the connection.
        /// </summary>
        public static Boolean NavigateCommand(List<Setting> sessionInitialized)
        {
            Boolean isBack = false;

            if (sessionInitialized == null)
                throw new Exception(@"NavigateRoutine: List must not be null.");

            if (sessionInitialized.Count == 0)
                return false;

            lock (childName)
            {
                try
                {
                    String statement = @"INSERT INTO [Setting] ([Date], [Type], [Value], [Name]) VALUES (@Date, @Type, @Value, @Name)";

                    FreePciture();

                    using (SqlCeTransaction transaction = childName.BeginTransaction())
                    using (SqlCeCommand putExit = new SqlCeCommand(statement, childName, transaction))
                    {
                        // The four parameters are created once and reused: each loop pass
                        // overwrites their values and runs the same command again.
                        SqlCeParameter recognizer = putExit.Parameters.Add(new SqlCeParameter(@"Date", SqlDbType.DateTime));
                        SqlCeParameter setController = putExit.Parameters.Add(new SqlCeParameter(@"Type", SqlDbType.SmallInt));
                        SqlCeParameter procedure = putExit.Parameters.Add(new SqlCeParameter(@"Value", SqlDbType.NVarChar));
                        SqlCeParameter downloadDirectoryPath = putExit.Parameters.Add(new SqlCeParameter(@"Name", SqlDbType.NVarChar));

                        foreach (Setting setting in sessionInitialized)
                        {
                            recognizer.Value = setting.Date;
                            setController.Value = (Int32)setting.Type;
                            procedure.Value = (object)setting.Value ?? DBNull.Value;
                            // Name is written as the enum's text, the form ClearAssistant parses
                            // back with Enum.Parse.
                            downloadDirectoryPath.Value = setting.Name.ToString();

                            if (putExit.ExecuteNonQuery() > 0)
                                isBack = true;
                        }

                        // Commit is reached only after every row went in; if any insert throws,
                        // the transaction is disposed uncommitted and none of the batch is kept.
                        transaction.Commit();
                    }
                }
                catch (Exception caught)
                {
                    throw new DatabaseException(@"CreateInResetMode: Unable to insert data.", caught);
                }
                finally
                {
                }
                return isBack;
            }
        }

        /// <summary>
        /// Reads every Setting row into a new list in the order the reader returns them; an empty
        /// table gives an empty list, never null.
        /// </summary>
        public static List<Setting> ClearAssistant()
        {
            List<Setting> concurrent = new List<Setting>();
            SqlCeCommand putExit;
            SqlCeDataReader insert;

            lock (childName)
            {
                try
                {
                    using (putExit = new SqlCeCommand(@"SELECT * FROM [Setting] WITH (NOLOCK)", childName))
                    {
                        FreePciture();

                        using (insert = putExit.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (insert.Read())
                            {
                                // Rows whose name in column 4 is not a defined SettingNames member
                                // are skipped rather than failing the whole read. The match is
                                // case-sensitive, like the parse below.
                                if (!Enum.IsDefined(typeof(SettingNames), insert.GetString(4)))
                                    continue;

                                // Columns are read by position: 0 is ID, 1 Date, 2 Type as a small
                                // int cast to SettingTypes, 3 Value which may be NULL, 4 Name as
                                // text. For example, a row whose Value is NULL gives a Setting
                                // whose Value is null.
                                concurrent.Add(new Setting {ID = insert.GetInt32(0), Date = insert.GetDateTime(1), Type = (SettingTypes)insert.GetInt16(2), Value = insert.IsDBNull(3) ? null : insert.GetString(3), Name = (SettingNames)Enum.Parse(typeof(SettingNames), insert.GetString(4), false) });
                            }
                            insert.Close();
                        }
                    }
                }
                catch (Exception caught)
                {
                    throw new DatabaseException(@"SelectAny: Unable to retrieve data.", caught);
                }
                finally
                {
                }
                return concurrent;
            }
        }

        /// <summary>
        /// Builds the #limit work table, whose check requires On &lt;= Interval &lt;= Off, calls
        /// CloneQueue for each limit, sets Testomonial on rows of the given Type to one more than
        /// the largest value the pathDisposed selector gives over the array, then drops the table.
        /// It returns true whenever no step threw.
        /// </summary>
        public static Boolean SearchDeployment(Limit[] sessionInitialized)
        {
            // The lock is held from creating the work table to dropping it, so a second call waits
            // for the first instead of colliding with its table.
            lock (childName)
            {
                try
                {
                    FreePciture();

                    // Taking the same lock again here is allowed because C# locks are re-entrant
                    // for the thread that already holds them.
                    lock (childName)
                    {
                        using (SqlCeCommand putExit = new SqlCeCommand(@"CREATE TABLE [#limit] ([Index] INT IDENTITY(1, 1), [On] INT, [Interval] INT, [Off] INT, [Testomonial] INT, [Type] INT, CONSTRAINT [C] CHECK ([Off] - [Interval] >= 0 AND [Interval] - [On] >= 0)) ON [PRIMARY]", childName))
                            putExit.ExecuteNonQuery();

                        // The index covers Testomonial and Type, the columns the later update
                        // filters on and writes to.
                        using (SqlCeCommand putExit = new SqlCeCommand(@"CREATE INDEX [I] ON [#limit] ([Testomonial], [Type]) ON [PRIMARY]", childName))
                            putExit.ExecuteNonQuery();
                    }

                    foreach (Limit limit in sessionInitialized)
                    {
                        Limit interval = CloneQueue(limit);
                    }

                    lock (childName)
                    {
                        // The selector is assigned once and kept in the field, so later calls
                        // reuse the same delegate.
                        if (pathDisposed == null)
                            pathDisposed = UncheckView;

                        String statement = @"DROP INDEX [#limit].[I]; UPDATE [#limit] SET [Testomonial] = ";

                        // Worked example: if the selector yields 3, 9 and 5 for the limits, Max is
                        // 9 and Testomonial is set to 10. The index is dropped before the update
                        // and made again after it, all in one command text.
                        using (SqlCeCommand putExit = new SqlCeCommand(statement + (sessionInitialized.Max(pathDisposed) + 1).ToString() + @" WHERE [Type] = '875'; CREATE INDEX [I] ON [#limit] ([Testomonial], [Type]) ON [PRIMARY];", childName))
                            putExit.ExecuteNonQuery();

                        statement = @"DROP TABLE [#limit]";

                        // Dropping the table on success lets the next call create it again under
                        // the same name.
                        using (SqlCeCommand putExit = new SqlCeCommand(statement, childName))
                            putExit.ExecuteNonQuery();
                    }
                }
                catch (Exception caught)
                {
                    // The work table is dropped on a failure too (an empty array fails at Max), so
                    // the next call can make it again; when it was not made, the drop fails and is
                    // ignored.
                    try
                    {
                        using (SqlCeCommand putExit = new SqlCeCommand(@"DROP TABLE [#limit]", childName))
                            putExit.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                    }

                    // The original error is kept as the inner exception after the cleanup attempt
                    // above.
                    throw new DatabaseException(@"SelectLoyaltySerializations: Unable to calculate.", caught);
                }
                finally
                {
                }
            }
            // Reached only when the try finished, since every failure path rethrows.
            return true;
        }
    }
}
