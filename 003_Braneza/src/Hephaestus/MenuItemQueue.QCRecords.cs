using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Linq;
using System.Text;

namespace Hephaestus
{
    internal static partial class MenuItemQueue
    {
        /// <summary>
        /// Saves a list of QC records to the database.
        /// </summary>
        /// <param name="activeVariable">The list of QC records.</param>
        /// <returns>True if the save was successful, otherwise false.</returns>
        public static bool SaveClient(List<Braneza.Hephaestus.Data.QC> activeVariable)
        {
            // This stays false only if no transaction is opened. The early null and empty exits
            // never reach it.
            bool successful = false;

            //if the parameter is missing, throw an exception
            if (activeVariable == null)
                throw new Exception("Anticipated type 'List<Host>'.");

            //if the list is empty, return successful
            if (activeVariable.Count <= 0)
                return true; //silently skip sending empty client

            // Every call in this class locks the shared session, so only one query runs on the
            // connection at a time.
            lock (currentSession)
            {
                //execute the query
                try
                {
                    string query =
                        "INSERT INTO [QC] (" +
                        "[Date], [T0], [D0], [T1], [D1], [T2], [D2], [T3], [D3], [T4], [D4], [T5], [D5], [T6], [D6], " +
                        "[T7], [D7], [T8], [D8], [T9], [D9], [T10], [D10], [T11], [D11], [T12], [D12], [T13], [D13], " +
                        "[T14], [D14], [T15], [D15], [T16], [D16], [T17], [D17], [T18], [D18], [T19], [D19], [T20], [D20], " +
                        "[T21], [D21], [T22], [D22], [T23], [D23], [T24], [D24], [T25], [D25], [T26], [D26], [T27], [D27], " +
                        "[T28], [D28], [T29], [D29], [T30], [D30], [T31], [D31], [T32], [D32], [T33], [D33], [T34], [D34], " +
                        "[T35], [D35], [T36], [D36], [T37], [D37], [T38], [D38], [T39], [D39], " +
                        "[QRCode], [Expiration], [FactoryID]" +
                        ")" +
                        "VALUES (" +
                            "@Date, @T0, @D0, @T1, @D1, @T2, @D2, @T3, @D3, @T4, @D4, @T5, @D5, @T6, @D6, " +
                            "@T7, @D7, @T8, @D8, @T9, @D9, @T10, @D10, @T11, @D11, @T12, @D12, @T13, @D13, " +
                            "@T14, @D14, @T15, @D15, @T16, @D16, @T17, @D17, @T18, @D18, @T19, @D19, @T20, @D20, " +
                            "@T21, @D21, @T22, @D22, @T23, @D23, @T24, @D24, @T25, @D25, @T26, @D26, @T27, @D27, " +
                            "@T28, @D28, @T29, @D29, @T30, @D30, @T31, @D31, @T32, @D32, @T33, @D33, @T34, @D34, " +
                            "@T35, @D35, @T36, @D36, @T37, @D37, @T38, @D38, @T39, @D39, " +
                            "@QRCode, @Expiration, @FactoryID" +
                        ");";

                    // ReduceDisk runs inside the lock and before the transaction opens, so it
                    // always runs ahead of the inserts.
                    ReduceDisk();

                    // All records go into one transaction. If any insert throws, Commit is never
                    // reached and disposing the uncommitted transaction rolls every insert back,
                    // so a failed batch leaves no partial rows behind.
                    using (SqlCeTransaction transaction = currentSession.BeginTransaction())
                    {
                        // This starts as true once the transaction is open and is then ANDed with
                        // each insert's result. One insert that reports zero rows makes the whole
                        // call return false, but the batch is still committed.
                        successful = true;

                        // Records are inserted in list order, and each insert has to succeed
                        // before the next one runs.
                        foreach (Braneza.Hephaestus.Data.QC record in activeVariable)
                        {
                            // A new command is built for each record because AddRecordParameters
                            // adds the parameters afresh. Reusing one command would add every
                            // parameter name a second time.
                            using (SqlCeCommand command = new SqlCeCommand(query, currentSession, transaction))
                            {
                                AddRecordParameters(command, record);
                                successful &= command.ExecuteNonQuery() > 0;
                            }
                        }

                        // The commit happens only after every record has been inserted.
                        transaction.Commit();
                    }
                }
                catch (Exception error)
                {
                    // Any failure, including one inside the transaction, reaches the caller as a
                    // DatabaseException with the original error kept as the inner exception.
                    throw new Braneza.Hephaestus.Data.DatabaseException("SaveClient - ssys courier connection failure.", error);
                }
                finally { }
            }

            return successful;
        }

        /// <summary>
        /// Binds one record to the INSERT in SaveClient. The names here must match that query's
        /// placeholders one for one: Date, 40 T/D pairs, QRCode, Expiration and FactoryID, which is
        /// 84 values in all.
        /// </summary>
        private static void AddRecordParameters(SqlCeCommand command, Braneza.Hephaestus.Data.QC record)
        {
            SqlCeParameterCollection p = command.Parameters;
            p.AddWithValue("@Date", record.Date);
            p.AddWithValue("@T0", record.T0); p.AddWithValue("@D0", record.D0);
            p.AddWithValue("@T1", record.T1); p.AddWithValue("@D1", record.D1);
            p.AddWithValue("@T2", record.T2); p.AddWithValue("@D2", record.D2);
            p.AddWithValue("@T3", record.T3); p.AddWithValue("@D3", record.D3);
            p.AddWithValue("@T4", record.T4); p.AddWithValue("@D4", record.D4);
            p.AddWithValue("@T5", record.T5); p.AddWithValue("@D5", record.D5);
            p.AddWithValue("@T6", record.T6); p.AddWithValue("@D6", record.D6);
            p.AddWithValue("@T7", record.T7); p.AddWithValue("@D7", record.D7);
            p.AddWithValue("@T8", record.T8); p.AddWithValue("@D8", record.D8);
            p.AddWithValue("@T9", record.T9); p.AddWithValue("@D9", record.D9);
            p.AddWithValue("@T10", record.T10); p.AddWithValue("@D10", record.D10);
            p.AddWithValue("@T11", record.T11); p.AddWithValue("@D11", record.D11);
            p.AddWithValue("@T12", record.T12); p.AddWithValue("@D12", record.D12);
            p.AddWithValue("@T13", record.T13); p.AddWithValue("@D13", record.D13);
            p.AddWithValue("@T14", record.T14); p.AddWithValue("@D14", record.D14);
            p.AddWithValue("@T15", record.T15); p.AddWithValue("@D15", record.D15);
            p.AddWithValue("@T16", record.T16); p.AddWithValue("@D16", record.D16);
            p.AddWithValue("@T17", record.T17); p.AddWithValue("@D17", record.D17);
            p.AddWithValue("@T18", record.T18); p.AddWithValue("@D18", record.D18);
            p.AddWithValue("@T19", record.T19); p.AddWithValue("@D19", record.D19);
            p.AddWithValue("@T20", record.T20); p.AddWithValue("@D20", record.D20);
            p.AddWithValue("@T21", record.T21); p.AddWithValue("@D21", record.D21);
            p.AddWithValue("@T22", record.T22); p.AddWithValue("@D22", record.D22);
            p.AddWithValue("@T23", record.T23); p.AddWithValue("@D23", record.D23);
            p.AddWithValue("@T24", record.T24); p.AddWithValue("@D24", record.D24);
            p.AddWithValue("@T25", record.T25); p.AddWithValue("@D25", record.D25);
            p.AddWithValue("@T26", record.T26); p.AddWithValue("@D26", record.D26);
            p.AddWithValue("@T27", record.T27); p.AddWithValue("@D27", record.D27);
            p.AddWithValue("@T28", record.T28); p.AddWithValue("@D28", record.D28);
            p.AddWithValue("@T29", record.T29); p.AddWithValue("@D29", record.D29);
            p.AddWithValue("@T30", record.T30); p.AddWithValue("@D30", record.D30);
            p.AddWithValue("@T31", record.T31); p.AddWithValue("@D31", record.D31);
            p.AddWithValue("@T32", record.T32); p.AddWithValue("@D32", record.D32);
            p.AddWithValue("@T33", record.T33); p.AddWithValue("@D33", record.D33);
            p.AddWithValue("@T34", record.T34); p.AddWithValue("@D34", record.D34);
            p.AddWithValue("@T35", record.T35); p.AddWithValue("@D35", record.D35);
            p.AddWithValue("@T36", record.T36); p.AddWithValue("@D36", record.D36);
            p.AddWithValue("@T37", record.T37); p.AddWithValue("@D37", record.D37);
            p.AddWithValue("@T38", record.T38); p.AddWithValue("@D38", record.D38);
            p.AddWithValue("@T39", record.T39); p.AddWithValue("@D39", record.D39);
            // A null QRCode is sent as DBNull so the column is stored as NULL. The same rule
            // applies to FactoryID below.
            p.AddWithValue("@QRCode", (object)record.QRCode ?? DBNull.Value);
            p.AddWithValue("@Expiration", record.Expiration);
            p.AddWithValue("@FactoryID", (object)record.FactoryID ?? DBNull.Value);
        }

        /// <summary>
        /// Retrieves QC records stored in the database.
        /// </summary>
        /// <returns>A list of QC records.</returns>
        public static List<Braneza.Hephaestus.Data.QC> OrderToolbox()
        {
            // An empty table gives an empty list, not null.
            List<Braneza.Hephaestus.Data.QC> lstQC = new List<Braneza.Hephaestus.Data.QC>();

            // This takes the same lock as the save and delete calls, so a read never interleaves
            // with a write on the shared connection.
            lock (currentSession)
            {
                try
                {
                    // SELECT * is read back by column position below, so the table's column order
                    // must stay ID, Date, then T0/D0 through T39/D39 in pairs, then QRCode,
                    // Expiration, FactoryID.
                    string query =
                        "SELECT * FROM [QC] " +
                        ";";

                    using (SqlCeCommand command = new SqlCeCommand(query, currentSession))
                    {
                        // ReduceDisk runs after the command is built and before the reader is
                        // opened.
                        ReduceDisk();

                        using (SqlCeDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Pair i sits at ordinals 2 + 2i (T) and 3 + 2i (D). For example,
                                // T39 is at 80 and D39 at 81, which puts QRCode at 82, Expiration
                                // at 83 and FactoryID at 84.
                                lstQC.Add(new Braneza.Hephaestus.Data.QC
                                {
                                    ID = reader.GetInt32(0),
                                    Date = reader.GetDateTime(1),
                                    T0 = reader.GetFloat(2),
                                    D0 = reader.GetFloat(3),
                                    T1 = reader.GetFloat(4),
                                    D1 = reader.GetFloat(5),
                                    T2 = reader.GetFloat(6),
                                    D2 = reader.GetFloat(7),
                                    T3 = reader.GetFloat(8),
                                    D3 = reader.GetFloat(9),
                                    T4 = reader.GetFloat(10),
                                    D4 = reader.GetFloat(11),
                                    T5 = reader.GetFloat(12),
                                    D5 = reader.GetFloat(13),
                                    T6 = reader.GetFloat(14),
                                    D6 = reader.GetFloat(15),
                                    T7 = reader.GetFloat(16),
                                    D7 = reader.GetFloat(17),
                                    T8 = reader.GetFloat(18),
                                    D8 = reader.GetFloat(19),
                                    T9 = reader.GetFloat(20),
                                    D9 = reader.GetFloat(21),
                                    T10 = reader.GetFloat(22),
                                    D10 = reader.GetFloat(23),
                                    T11 = reader.GetFloat(24),
                                    D11 = reader.GetFloat(25),
                                    T12 = reader.GetFloat(26),
                                    D12 = reader.GetFloat(27),
                                    T13 = reader.GetFloat(28),
                                    D13 = reader.GetFloat(29),
                                    T14 = reader.GetFloat(30),
                                    D14 = reader.GetFloat(31),
                                    T15 = reader.GetFloat(32),
                                    D15 = reader.GetFloat(33),
                                    T16 = reader.GetFloat(34),
                                    D16 = reader.GetFloat(35),
                                    T17 = reader.GetFloat(36),
                                    D17 = reader.GetFloat(37),
                                    T18 = reader.GetFloat(38),
                                    D18 = reader.GetFloat(39),
                                    T19 = reader.GetFloat(40),
                                    D19 = reader.GetFloat(41),
                                    T20 = reader.GetFloat(42),
                                    D20 = reader.GetFloat(43),
                                    T21 = reader.GetFloat(44),
                                    D21 = reader.GetFloat(45),
                                    T22 = reader.GetFloat(46),
                                    D22 = reader.GetFloat(47),
                                    T23 = reader.GetFloat(48),
                                    D23 = reader.GetFloat(49),
                                    T24 = reader.GetFloat(50),
                                    D24 = reader.GetFloat(51),
                                    T25 = reader.GetFloat(52),
                                    D25 = reader.GetFloat(53),
                                    T26 = reader.GetFloat(54),
                                    D26 = reader.GetFloat(55),
                                    T27 = reader.GetFloat(56),
                                    D27 = reader.GetFloat(57),
                                    T28 = reader.GetFloat(58),
                                    D28 = reader.GetFloat(59),
                                    T29 = reader.GetFloat(60),
                                    D29 = reader.GetFloat(61),
                                    T30 = reader.GetFloat(62),
                                    D30 = reader.GetFloat(63),
                                    T31 = reader.GetFloat(64),
                                    D31 = reader.GetFloat(65),
                                    T32 = reader.GetFloat(66),
                                    D32 = reader.GetFloat(67),
                                    T33 = reader.GetFloat(68),
                                    D33 = reader.GetFloat(69),
                                    T34 = reader.GetFloat(70),
                                    D34 = reader.GetFloat(71),
                                    T35 = reader.GetFloat(72),
                                    D35 = reader.GetFloat(73),
                                    T36 = reader.GetFloat(74),
                                    D36 = reader.GetFloat(75),
                                    T37 = reader.GetFloat(76),
                                    D37 = reader.GetFloat(77),
                                    T38 = reader.GetFloat(78),
                                    D38 = reader.GetFloat(79),
                                    T39 = reader.GetFloat(80),
                                    D39 = reader.GetFloat(81),
                                    QRCode = reader.IsDBNull(82) ? null : reader.GetString(82),
                                    Expiration = reader.GetDateTime(83),
                                    FactoryID = reader.IsDBNull(84) ? null : reader.GetString(84)
                                });
                            }

                            // The reader is closed before sorting, so the sort works only on the
                            // list already in memory.
                            reader.Close();

                            //sort in descending order
                            lstQC =
                                (from n in lstQC
                                 orderby TestActivator(n) descending
                                 select n).ToList();
                        }
                    }
                }
                catch (Exception error)
                {
                    // A failure while reading returns no partial list. The caller receives only
                    // the DatabaseException.
                    throw new Braneza.Hephaestus.Data.DatabaseException("OrderQC - ssys courier connection failure.", error);
                }
            }

            return lstQC;
        }

        /// <summary>
        /// Deletes the QC records of a list of outcomes from the database.
        /// </summary>
        /// <param name="activeVariable">The list of outcomes.</param>
        /// <returns>True if the delete was successful, otherwise false.</returns>
        public static bool FormatFile(List<Braneza.Hephaestus.Data.Outcome> activeVariable)
        {
            // This stays false if the command deletes nothing.
            bool successful = false;

            //if the parameter is missing, throw an exception
            if (activeVariable == null)
                throw new Exception("Anticipated type 'List<Host>'.");

            //if the list is empty, return successful
            if (activeVariable.Count <= 0)
                return true;

            lock (currentSession)
            {
                try
                {
                    string query = @"
                    DELETE	
                    FROM	[QC]
                    WHERE	[Id] IN ({0}); ";

                    // Aggregate throws on an empty sequence, so this relies on the Count check
                    // above to keep the list non-empty. Each outcome is turned into an id string
                    // by FindForm, and the strings are joined pairwise by ChangeMemory to fill the
                    // IN (...) list.
                    string id = activeVariable.Select(FindForm).Aggregate(ChangeMemory);

                    using (SqlCeCommand command = new SqlCeCommand(string.Format(query, id), currentSession))
                    {
                        // As in the other calls, ReduceDisk runs immediately before the command
                        // executes.
                        ReduceDisk();
                        // This returns true if at least one row was deleted. Ids with no matching
                        // row do not make it false unless none of them match.
                        successful = command.ExecuteNonQuery() > 0;
                    }
                }
                catch (Exception error)
                {
                    // Errors from building the id list in FindForm or ChangeMemory are also
                    // wrapped here, because that work is inside the try.
                    throw new Braneza.Hephaestus.Data.DatabaseException("FormatFile - ssys courier connection failure.", error);
                }
                finally { }
            }

            return successful;
        }
    }
}
