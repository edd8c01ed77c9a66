using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq.Expressions;

namespace Hephaestus
{
    static partial class MenuItemQueue
    {
        /// <summary>
        /// Stores one calibration record and returns the same instance with its ID set from the
        /// table. The caller's object is changed in place, not copied.
        /// </summary>
        public static Calibration SaveMenu(Calibration activeVariable)
        {
            // This check sits outside the try block, so a null record surfaces as a plain
            // Exception rather than being wrapped as a DatabaseException like the other failures.
            if (activeVariable == null) throw new Exception("Units for existing not found.");

            // Every use of the shared connection is serialized on this lock. The insert and the
            // following ID read must happen under the same lock, so no other save through this
            // lock can add a row between them.
            lock (currentSession)
            {
                // This runs before the command is built, inside the lock and outside the try, so
                // anything it throws is not wrapped as a DatabaseException.
                ReduceDisk();
                try
                {
                    // This stays false unless the insert reports at least one affected row. It
                    // decides whether the record gets a new ID.
                    bool successRead = false;

                    // The column list runs Date, then C0 through C39, all forty coefficients in
                    // order. If a coefficient is added or removed, keep this list and the
                    // parameter list below in step.
                    string query = @"INSERT INTO [Calibrations] (" +
                                     ClassExtensions.DbField<Calibration>(activeVariable, c => c.Date) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C0) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C1) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C2) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C3) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C4) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C5) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C6) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C7) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C8) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C9) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C10) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C11) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C12) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C13) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C14) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C15) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C16) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C17) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C18) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C19) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C20) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C21) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C22) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C23) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C24) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C25) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C26) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C27) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C28) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C29) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C30) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C31) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C32) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C33) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C34) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C35) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C36) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C37) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C38) +
                                     "," + ClassExtensions.DbField<Calibration>(activeVariable, c => c.C39) +
                                     ") VALUES (@Date,@C0,@C1,@C2,@C3,@C4,@C5,@C6,@C7,@C8,@C9" +
                                     ",@C10,@C11,@C12,@C13,@C14,@C15,@C16,@C17,@C18,@C19" +
                                     ",@C20,@C21,@C22,@C23,@C24,@C25,@C26,@C27,@C28,@C29" +
                                     ",@C30,@C31,@C32,@C33,@C34,@C35,@C36,@C37,@C38,@C39)";

                    // The command is disposed when this block ends, before the ID query runs, so
                    // only one command is open on the shared connection at a time.
                    using (var cmd = new SqlCeCommand(query, currentSession))
                    {
                        // parameters
                        cmd.Parameters.Add((new SqlCeParameter("@Date", SqlDbType.DateTime) { Value = activeVariable.Date }));
                        // The coefficients are sent as NVarChar, not as numbers. Changing this
                        // type also changes how the stored values compare and sort.
                        cmd.Parameters.Add((new SqlCeParameter("@C0", SqlDbType.NVarChar) { Value = activeVariable.C0 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C1", SqlDbType.NVarChar) { Value = activeVariable.C1 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C2", SqlDbType.NVarChar) { Value = activeVariable.C2 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C3", SqlDbType.NVarChar) { Value = activeVariable.C3 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C4", SqlDbType.NVarChar) { Value = activeVariable.C4 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C5", SqlDbType.NVarChar) { Value = activeVariable.C5 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C6", SqlDbType.NVarChar) { Value = activeVariable.C6 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C7", SqlDbType.NVarChar) { Value = activeVariable.C7 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C8", SqlDbType.NVarChar) { Value = activeVariable.C8 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C9", SqlDbType.NVarChar) { Value = activeVariable.C9 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C10", SqlDbType.NVarChar) { Value = activeVariable.C10 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C11", SqlDbType.NVarChar) { Value = activeVariable.C11 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C12", SqlDbType.NVarChar) { Value = activeVariable.C12 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C13", SqlDbType.NVarChar) { Value = activeVariable.C13 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C14", SqlDbType.NVarChar) { Value = activeVariable.C14 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C15", SqlDbType.NVarChar) { Value = activeVariable.C15 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C16", SqlDbType.NVarChar) { Value = activeVariable.C16 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C17", SqlDbType.NVarChar) { Value = activeVariable.C17 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C18", SqlDbType.NVarChar) { Value = activeVariable.C18 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C19", SqlDbType.NVarChar) { Value = activeVariable.C19 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C20", SqlDbType.NVarChar) { Value = activeVariable.C20 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C21", SqlDbType.NVarChar) { Value = activeVariable.C21 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C22", SqlDbType.NVarChar) { Value = activeVariable.C22 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C23", SqlDbType.NVarChar) { Value = activeVariable.C23 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C24", SqlDbType.NVarChar) { Value = activeVariable.C24 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C25", SqlDbType.NVarChar) { Value = activeVariable.C25 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C26", SqlDbType.NVarChar) { Value = activeVariable.C26 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C27", SqlDbType.NVarChar) { Value = activeVariable.C27 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C28", SqlDbType.NVarChar) { Value = activeVariable.C28 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C29", SqlDbType.NVarChar) { Value = activeVariable.C29 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C30", SqlDbType.NVarChar) { Value = activeVariable.C30 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C31", SqlDbType.NVarChar) { Value = activeVariable.C31 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C32", SqlDbType.NVarChar) { Value = activeVariable.C32 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C33", SqlDbType.NVarChar) { Value = activeVariable.C33 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C34", SqlDbType.NVarChar) { Value = activeVariable.C34 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C35", SqlDbType.NVarChar) { Value = activeVariable.C35 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C36", SqlDbType.NVarChar) { Value = activeVariable.C36 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C37", SqlDbType.NVarChar) { Value = activeVariable.C37 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C38", SqlDbType.NVarChar) { Value = activeVariable.C38 }));
                        cmd.Parameters.Add((new SqlCeParameter("@C39", SqlDbType.NVarChar) { Value = activeVariable.C39 }));

                        // ExecuteNonQuery returns the number of rows affected. If it is zero, the
                        // record is still returned, but its ID is left as it was.
                        successRead = cmd.ExecuteNonQuery() > 0;
                    }

                    // The ID is read back only after a confirmed insert, so a record that did not
                    // save keeps its earlier ID.
                    if (successRead == true)
                    {
                        // The new ID is taken as the highest ID in the table. This relies on the
                        // row just inserted being the newest, which holds while this lock keeps
                        // other saves out.
                        using (SqlCeCommand getIDcmd = new SqlCeCommand(@"SELECT MAX(ID) FROM [Calibrations]", currentSession))
                        {
                            // ExecuteScalar returns an object, and Convert.ToInt32 turns it into
                            // an int. A database null here throws, and the catch below wraps that
                            // error.
                            activeVariable.ID = Convert.ToInt32(getIDcmd.ExecuteScalar());
                        }
                    }

                    // This returns the instance that was passed in, not a copy read back from the
                    // database.
                    return activeVariable;
                }
                catch (Exception ex)
                {
                    // Any failure inside the try, whether in building the query, running the
                    // insert or reading the ID, is rethrown as a DatabaseException. The original
                    // error is kept as the inner exception.
                    throw new DatabaseException("Unable to Save Calibration Units.", ex);
                }
            }
        }

    }

}
