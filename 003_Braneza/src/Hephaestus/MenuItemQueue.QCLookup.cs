using System;
using System.Linq;


using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

using System.Runtime;

using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;

namespace Hephaestus
{
    static partial class MenuItemQueue
    {
        /// <summary>
        /// Get data structure from database
        /// </summary>
        /// <param name="activeVariable">The original data structure.</param>
        /// <returns>The queried data structure.</returns>
        public static QC SearchMenuItem(this QC activeVariable)
        {
            // This check sits outside the try block, so a null record raises a plain Exception
            // rather than a DatabaseException, and it does so before the shared lock is taken.
            if (activeVariable == null) throw new Exception("database-entity-null-exception");

            // This stays false unless execution reports at least one row, and only then is the
            // identity read back onto the record.
            var rowsAffected = false;

            // The connection object is also the lock. Any other code that uses currentSession must
            // lock on the same instance, or two commands could run on the one connection at once.
            lock (currentSession)
            {
                // ReduceDisk runs while the lock is already held and before the command is built,
                // so nothing else can use the connection in between. If it throws, the exception
                // comes out unwrapped because this call is outside the try.
                ReduceDisk();

                // Everything from building the text through reading the identity is inside this
                // try, so any failure in that span reaches the caller as a DatabaseException.
                try
                {
                    // Search for menu item
                    String command = "SELECT * FROM " + "QC" +
                                       " WHERE (" + activeVariable.DbField(d => d.Date) + " = @Date)" +
                                      " AND ( " + activeVariable.DbField(d => d.T0) + " = @T0)" +
                                      " AND ( " + activeVariable.DbField(d => d.T1) + " = @T1)" +
                                      " AND ( " + activeVariable.DbField(d => d.T2) + " = @T2)" +
                                      " AND ( " + activeVariable.DbField(d => d.T3) + " = @T3)" +
                                      " AND ( " + activeVariable.DbField(d => d.T4) + " = @T4)" +
                                      " AND ( " + activeVariable.DbField(d => d.T5) + " = @T5)" +
                                      " AND ( " + activeVariable.DbField(d => d.T6) + " = @T6)" +
                                      " AND ( " + activeVariable.DbField(d => d.T7) + " = @T7)" +
                                      " AND ( " + activeVariable.DbField(d => d.T8) + " = @T8)" +
                                      " AND ( " + activeVariable.DbField(d => d.T9) + " = @T9)" +
                                      " AND ( " + activeVariable.DbField(d => d.T10) + " = @T10)" +
                                      " AND ( " + activeVariable.DbField(d => d.T11) + " = @T11)" +
                                      " AND ( " + activeVariable.DbField(d => d.T12) + " = @T12)" +
                                      " AND ( " + activeVariable.DbField(d => d.T13) + " = @T13)" +
                                      " AND ( " + activeVariable.DbField(d => d.T14) + " = @T14)" +
                                      " AND ( " + activeVariable.DbField(d => d.T15) + " = @T15)" +
                                      " AND ( " + activeVariable.DbField(d => d.T16) + " = @T16)" +
                                      " AND ( " + activeVariable.DbField(d => d.T17) + " = @T17)" +
                                      " AND ( " + activeVariable.DbField(d => d.T18) + " = @T18)" +
                                      " AND ( " + activeVariable.DbField(d => d.T19) + " = @T19)" +
                                      " AND ( " + activeVariable.DbField(d => d.T20) + " = @T20)" +
                                      " AND ( " + activeVariable.DbField(d => d.T21) + " = @T21)" +
                                      " AND ( " + activeVariable.DbField(d => d.T22) + " = @T22)" +
                                      " AND ( " + activeVariable.DbField(d => d.T23) + " = @T23)" +
                                      " AND ( " + activeVariable.DbField(d => d.T24) + " = @T24)" +
                                      " AND ( " + activeVariable.DbField(d => d.T25) + " = @T25)" +
                                      " AND ( " + activeVariable.DbField(d => d.T26) + " = @T26)" +
                                      " AND ( " + activeVariable.DbField(d => d.T27) + " = @T27)" +
                                      " AND ( " + activeVariable.DbField(d => d.T28) + " = @T28)" +
                                      " AND ( " + activeVariable.DbField(d => d.T29) + " = @T29)" +
                                      " AND ( " + activeVariable.DbField(d => d.T30) + " = @T30)" +
                                      " AND ( " + activeVariable.DbField(d => d.T31) + " = @T31)" +
                                      " AND ( " + activeVariable.DbField(d => d.T32) + " = @T32)" +
                                      " AND ( " + activeVariable.DbField(d => d.T33) + " = @T33)" +
                                      " AND ( " + activeVariable.DbField(d => d.T34) + " = @T34)" +
                                      " AND ( " + activeVariable.DbField(d => d.T35) + " = @T35)" +
                                      " AND ( " + activeVariable.DbField(d => d.T36) + " = @T36)" +
                                      " AND ( " + activeVariable.DbField(d => d.T37) + " = @T37)" +
                                      " AND ( " + activeVariable.DbField(d => d.T38) + " = @T38)" +
                                      " AND ( " + activeVariable.DbField(d => d.T39) + " = @T39)" +
                                      " AND ( " + activeVariable.DbField(d => d.D0) + " = @D0)" +
                                      " AND ( " + activeVariable.DbField(d => d.D1) + " = @D1)" +
                                      " AND ( " + activeVariable.DbField(d => d.D2) + " = @D2)" +
                                      " AND ( " + activeVariable.DbField(d => d.D3) + " = @D3)" +
                                      " AND ( " + activeVariable.DbField(d => d.D4) + " = @D4)" +
                                      " AND ( " + activeVariable.DbField(d => d.D5) + " = @D5)" +
                                      " AND ( " + activeVariable.DbField(d => d.D6) + " = @D6)" +
                                      " AND ( " + activeVariable.DbField(d => d.D7) + " = @D7)" +
                                      " AND ( " + activeVariable.DbField(d => d.D8) + " = @D8)" +
                                      " AND ( " + activeVariable.DbField(d => d.D9) + " = @D9)" +
                                      " AND ( " + activeVariable.DbField(d => d.D10) + " = @D10)" +
                                      " AND ( " + activeVariable.DbField(d => d.D11) + " = @D11)" +
                                      " AND ( " + activeVariable.DbField(d => d.D12) + " = @D12)" +
                                      " AND ( " + activeVariable.DbField(d => d.D13) + " = @D13)" +
                                      " AND ( " + activeVariable.DbField(d => d.D14) + " = @D14)" +
                                      " AND ( " + activeVariable.DbField(d => d.D15) + " = @D15)" +
                                      " AND ( " + activeVariable.DbField(d => d.D16) + " = @D16)" +
                                      " AND ( " + activeVariable.DbField(d => d.D17) + " = @D17)" +
                                      " AND ( " + activeVariable.DbField(d => d.D18) + " = @D18)" +
                                      " AND ( " + activeVariable.DbField(d => d.D19) + " = @D19)" +
                                      " AND ( " + activeVariable.DbField(d => d.D20) + " = @D20)" +
                                      " AND ( " + activeVariable.DbField(d => d.D21) + " = @D21)" +
                                      " AND ( " + activeVariable.DbField(d => d.D22) + " = @D22)" +
                                      " AND ( " + activeVariable.DbField(d => d.D23) + " = @D23)" +
                                      " AND ( " + activeVariable.DbField(d => d.D24) + " = @D24)" +
                                      " AND ( " + activeVariable.DbField(d => d.D25) + " = @D25)" +
                                      " AND ( " + activeVariable.DbField(d => d.D26) + " = @D26)" +
                                      " AND ( " + activeVariable.DbField(d => d.D27) + " = @D27)" +
                                      " AND ( " + activeVariable.DbField(d => d.D28) + " = @D28)" +
                                      " AND ( " + activeVariable.DbField(d => d.D29) + " = @D29)" +
                                      " AND ( " + activeVariable.DbField(d => d.D30) + " = @D30)" +
                                      " AND ( " + activeVariable.DbField(d => d.D31) + " = @D31)" +
                                      " AND ( " + activeVariable.DbField(d => d.D32) + " = @D32)" +
                                      " AND ( " + activeVariable.DbField(d => d.D33) + " = @D33)" +
                                      " AND ( " + activeVariable.DbField(d => d.D34) + " = @D34)" +
                                      " AND ( " + activeVariable.DbField(d => d.D35) + " = @D35)" +
                                      " AND ( " + activeVariable.DbField(d => d.D36) + " = @D36)" +
                                      " AND ( " + activeVariable.DbField(d => d.D37) + " = @D37)" +
                                      " AND ( " + activeVariable.DbField(d => d.D38) + " = @D38)" +
                                      " AND ( " + activeVariable.DbField(d => d.D39) + " = @D39)" +
                                      " AND ( " + activeVariable.DbField(d => d.QRCode) + " = @QRCode)" +
                                      " AND ( " + activeVariable.DbField(d => d.Expiration) + " = @Expiration)" +
                                      " AND ( " + activeVariable.DbField(d => d.FactoryID) + " = @FactoryID)" +
                              " );";

                    // The column names come from DbField and are joined into the text, but every
                    // value goes through a parameter. Each "@name" added below must match a
                    // placeholder in the text exactly, and renaming one side alone breaks the
                    // command.
                    using (SqlCeCommand sqlCommand = new SqlCeCommand(command, currentSession))
                    {
                        // A single variable is reused for all 63 parameters. Each new
                        // SqlCeParameter is created before Value is set, so no later assignment
                        // overwrites an earlier one that was already added.
                        SqlCeParameter param;

                        // SmallDateTime has minute precision and a narrower range than DateTime,
                        // so the stored and the supplied Date must agree at that precision to be
                        // equal.
                        param = new SqlCeParameter("@Date", SqlDbType.SmallDateTime);
                        param.Value = activeVariable.Date;
                        SqlCeParameter sc0 = sqlCommand.Parameters.Add(param);

                        // T0 through T39 are all sent as Float and compared with "=". A row
                        // matches only when every stored value is bit-for-bit equal to the
                        // record's value, so values that went through any rounding will not match.
                        param = new SqlCeParameter("@T0", SqlDbType.Float);
                        param.Value = activeVariable.T0;
                        SqlCeParameter sc1 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T1", SqlDbType.Float);
                        param.Value = activeVariable.T1;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T2", SqlDbType.Float);
                        param.Value = activeVariable.T2;
                        SqlCeParameter sc2 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T3", SqlDbType.Float);
                        param.Value = activeVariable.T3;
                        SqlCeParameter sc3 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T4", SqlDbType.Float);
                        param.Value = activeVariable.T4;
                        SqlCeParameter sc4 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T5", SqlDbType.Float);
                        param.Value = activeVariable.T5;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T6", SqlDbType.Float);
                        param.Value = activeVariable.T6;
                        SqlCeParameter sc5 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T7", SqlDbType.Float);
                        param.Value = activeVariable.T7;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T8", SqlDbType.Float);
                        param.Value = activeVariable.T8;
                        SqlCeParameter sc6 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T9", SqlDbType.Float);
                        param.Value = activeVariable.T9;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T10", SqlDbType.Float);
                        param.Value = activeVariable.T10;
                        SqlCeParameter sc7 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T11", SqlDbType.Float);
                        param.Value = activeVariable.T11;
                        SqlCeParameter sc8 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T12", SqlDbType.Float);
                        param.Value = activeVariable.T12;
                        SqlCeParameter sc9 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T13", SqlDbType.Float);
                        param.Value = activeVariable.T13;
                        SqlCeParameter sc10 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T14", SqlDbType.Float);
                        param.Value = activeVariable.T14;
                        SqlCeParameter sc11 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T15", SqlDbType.Float);
                        param.Value = activeVariable.T15;
                        SqlCeParameter sc12 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T16", SqlDbType.Float);
                        param.Value = activeVariable.T16;
                        SqlCeParameter sc13 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T17", SqlDbType.Float);
                        param.Value = activeVariable.T17;
                        SqlCeParameter sc14 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T18", SqlDbType.Float);
                        param.Value = activeVariable.T18;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T19", SqlDbType.Float);
                        param.Value = activeVariable.T19;
                        SqlCeParameter sc15 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T20", SqlDbType.Float);
                        param.Value = activeVariable.T20;
                        SqlCeParameter sc16 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T21", SqlDbType.Float);
                        param.Value = activeVariable.T21;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T22", SqlDbType.Float);
                        param.Value = activeVariable.T22;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T23", SqlDbType.Float);
                        param.Value = activeVariable.T23;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T24", SqlDbType.Float);
                        param.Value = activeVariable.T24;
                        SqlCeParameter sc17 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T25", SqlDbType.Float);
                        param.Value = activeVariable.T25;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T26", SqlDbType.Float);
                        param.Value = activeVariable.T26;
                        SqlCeParameter sc18 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T27", SqlDbType.Float);
                        param.Value = activeVariable.T27;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T28", SqlDbType.Float);
                        param.Value = activeVariable.T28;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T29", SqlDbType.Float);
                        param.Value = activeVariable.T29;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T30", SqlDbType.Float);
                        param.Value = activeVariable.T30;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T31", SqlDbType.Float);
                        param.Value = activeVariable.T31;
                        SqlCeParameter sc19 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T32", SqlDbType.Float);
                        param.Value = activeVariable.T32;
                        SqlCeParameter sc20 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T33", SqlDbType.Float);
                        param.Value = activeVariable.T33;
                        SqlCeParameter sc21 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T34", SqlDbType.Float);
                        param.Value = activeVariable.T34;
                        SqlCeParameter sc22 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T35", SqlDbType.Float);
                        param.Value = activeVariable.T35;
                        SqlCeParameter sc23 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T36", SqlDbType.Float);
                        param.Value = activeVariable.T36;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T37", SqlDbType.Float);
                        param.Value = activeVariable.T37;
                        SqlCeParameter sc24 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T38", SqlDbType.Float);
                        param.Value = activeVariable.T38;
                        SqlCeParameter sc25 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@T39", SqlDbType.Float);
                        param.Value = activeVariable.T39;
                        SqlCeParameter sc26 = sqlCommand.Parameters.Add(param);

                        // D0 through D39 follow the same rule as the T values: Float parameters
                        // compared with exact equality, with one placeholder per column.
                        param = new SqlCeParameter("@D0", SqlDbType.Float);
                        param.Value = activeVariable.D0;
                        SqlCeParameter sc27 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D1", SqlDbType.Float);
                        param.Value = activeVariable.D1;
                        SqlCeParameter sc28 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D2", SqlDbType.Float);
                        param.Value = activeVariable.D2;
                        SqlCeParameter sc29 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D3", SqlDbType.Float);
                        param.Value = activeVariable.D3;
                        SqlCeParameter sc30 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D4", SqlDbType.Float);
                        param.Value = activeVariable.D4;
                        SqlCeParameter sc31 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D5", SqlDbType.Float);
                        param.Value = activeVariable.D5;
                        SqlCeParameter sc32 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D6", SqlDbType.Float);
                        param.Value = activeVariable.D6;
                        SqlCeParameter sc33 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D7", SqlDbType.Float);
                        param.Value = activeVariable.D7;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D8", SqlDbType.Float);
                        param.Value = activeVariable.D8;
                        SqlCeParameter sc34 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D9", SqlDbType.Float);
                        param.Value = activeVariable.D9;
                        SqlCeParameter sc35 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D10", SqlDbType.Float);
                        param.Value = activeVariable.D10;
                        SqlCeParameter sc36 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D11", SqlDbType.Float);
                        param.Value = activeVariable.D11;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D12", SqlDbType.Float);
                        param.Value = activeVariable.D12;
                        SqlCeParameter sc37 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D13", SqlDbType.Float);
                        param.Value = activeVariable.D13;
                        SqlCeParameter sc38 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D14", SqlDbType.Float);
                        param.Value = activeVariable.D14;
                        SqlCeParameter sc39 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D15", SqlDbType.Float);
                        param.Value = activeVariable.D15;
                        SqlCeParameter sc40 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D16", SqlDbType.Float);
                        param.Value = activeVariable.D16;
                        SqlCeParameter sc41 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D17", SqlDbType.Float);
                        param.Value = activeVariable.D17;
                        SqlCeParameter sc42 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D18", SqlDbType.Float);
                        param.Value = activeVariable.D18;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D19", SqlDbType.Float);
                        param.Value = activeVariable.D19;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D20", SqlDbType.Float);
                        param.Value = activeVariable.D20;
                        SqlCeParameter sc43 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D21", SqlDbType.Float);
                        param.Value = activeVariable.D21;
                        SqlCeParameter sc44 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D22", SqlDbType.Float);
                        param.Value = activeVariable.D22;
                        SqlCeParameter sc45 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D23", SqlDbType.Float);
                        param.Value = activeVariable.D23;
                        SqlCeParameter sc46 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D24", SqlDbType.Float);
                        param.Value = activeVariable.D24;
                        SqlCeParameter sc47 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D25", SqlDbType.Float);
                        param.Value = activeVariable.D25;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D26", SqlDbType.Float);
                        param.Value = activeVariable.D26;
                        SqlCeParameter sc48 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D27", SqlDbType.Float);
                        param.Value = activeVariable.D27;
                        SqlCeParameter sc49 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D28", SqlDbType.Float);
                        param.Value = activeVariable.D28;
                        SqlCeParameter sc50 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D29", SqlDbType.Float);
                        param.Value = activeVariable.D29;
                        SqlCeParameter sc51 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D30", SqlDbType.Float);
                        param.Value = activeVariable.D30;
                        SqlCeParameter sc52 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D31", SqlDbType.Float);
                        param.Value = activeVariable.D31;
                        SqlCeParameter sc53 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D32", SqlDbType.Float);
                        param.Value = activeVariable.D32;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D33", SqlDbType.Float);
                        param.Value = activeVariable.D33;
                        SqlCeParameter sc54 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D34", SqlDbType.Float);
                        param.Value = activeVariable.D34;
                        sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D35", SqlDbType.Float);
                        param.Value = activeVariable.D35;
                        SqlCeParameter sc55 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D36", SqlDbType.Float);
                        param.Value = activeVariable.D36;
                        SqlCeParameter sc56 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D37", SqlDbType.Float);
                        param.Value = activeVariable.D37;
                        SqlCeParameter sc57 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D38", SqlDbType.Float);
                        param.Value = activeVariable.D38;
                        SqlCeParameter sc58 = sqlCommand.Parameters.Add(param);

                        param = new SqlCeParameter("@D39", SqlDbType.Float);
                        param.Value = activeVariable.D39;
                        SqlCeParameter sc59 = sqlCommand.Parameters.Add(param);

                        // QRCode is sent as NVarChar with no size set. The comparison is
                        // whole-string equality against the stored column.
                        param = new SqlCeParameter("@QRCode", SqlDbType.NVarChar);
                        param.Value = activeVariable.QRCode;
                        SqlCeParameter sc60 = sqlCommand.Parameters.Add(param);

                        // Expiration is passed as text, not as a date. It must match the stored
                        // string character for character, including its format.
                        param = new SqlCeParameter("@Expiration", SqlDbType.NVarChar);
                        param.Value = activeVariable.Expiration;
                        sqlCommand.Parameters.Add(param);

                        // FactoryID is sent as SmallInt, so a value outside the range -32768 to
                        // 32767 cannot be represented by this parameter.
                        param = new SqlCeParameter("@FactoryID", SqlDbType.SmallInt);
                        param.Value = activeVariable.FactoryID;
                        SqlCeParameter sc61 = sqlCommand.Parameters.Add(param);

                        // Only a matching row sets the flag. With no matching row rowsAffected
                        // stays false, and the record then keeps its incoming ID.
                        using (SqlCeDataReader reader = sqlCommand.ExecuteReader())
                            rowsAffected = reader.Read();
                    }

                    // Get added menu ID
                    if (rowsAffected != false)
                        using (SqlCeCommand setDateCommand = new SqlCeCommand("SELECT @@IDENTITY", currentSession))
                        {
                            // This reads @@IDENTITY on the same connection while still under the
                            // lock. If the scalar comes back as DBNull, Convert.ToInt32 throws,
                            // and the catch below reports that as a database error.
                            activeVariable.ID = Convert.ToInt32(setDateCommand.ExecuteScalar());
                        }

                    // The same instance that came in is returned. Its ID is changed only when a
                    // row matches, so callers that hold the original reference see the
                    // update as well.
                    return activeVariable;
                }
                catch (Exception ex)
                {
                    // Every failure inside the try is wrapped with the fixed message key, and the
                    // original exception is kept as InnerException for diagnosis.
                    throw new DatabaseException("database-accessing-exception", ex);
                }
                finally
                {

                }
            }
        }
    }
}
