using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braneza.Hephaestus.Misc;
using Braneza.Hephaestus.Data;
using System.Data.SqlServerCe;

namespace Hephaestus
{
    internal static partial class DeviceLayout
    {
        public static bool SearchPane(QC qc)
        {
            var childColor = false;
            if (qc == null) throw new Exception();
            // Every method in this class locks the shared connection object, so only one command
            // runs on it at a time; any new query against it must take the same lock.
            lock (childName)
            {
                try
                {
                    // Only the ID value is passed as a parameter; the column name comes from
                    // DbField on the ID property, so renaming that property or its mapping changes
                    // the SQL text itself.
                    string parentSize = $@"DELETE FROM [QCTable] WHERE [{Braneza.Hephaestus.Misc.ClassExtensions.DbField(qc, c => c.ID)}] = @ParameterName";
                    using (var sqlCommand = new SqlCeCommand(parentSize, childName))
                    {
                        sqlCommand.Parameters.AddWithValue("@ParameterName", qc.ID);
                        // FreePciture is called right before every command runs, inside the lock
                        // and after the command is built; keep that order when adding new queries.
                        FreePciture();
                        // True when at least one row matched; a missing ID returns false and is
                        // not an error.
                        childColor = sqlCommand.ExecuteNonQuery() > 0;
                    }
                }
                catch (Exception exception)
                {
                    // Every failure, including a closed connection or a bad ID, leaves here as
                    // DatabaseException with the original exception as its inner exception.
                    throw new DatabaseException($@"", exception);
                }
            }
            return childColor;
        }
        public static bool SearchPane(List<QC> qcs)
        {
            var childColor = false;
            // A null list throws, but an empty list returns false without touching the database,
            // because an empty WHERE clause would be invalid SQL.
            if (qcs == null) throw new Exception();
            if (qcs.Count == 0) return childColor;
            lock (childName)
            {
                try
                {
                    // The per-item selector and the combining function are cached in static fields
                    // the first time they are needed. They are only assigned inside the lock, so
                    // the check and the assignment cannot race.
                    if (pathCollection == null) pathCollection = ClearAssembly;
                    if (logHandle == null) logHandle = DetachPciture;
                    // The WHERE clause is written out as text from one fragment per record, joined
                    // by the aggregate function, and no parameters are bound. A long list
                    // therefore gives a long statement, and a single command deletes every listed
                    // record.
                    string parentSize = $@"DELETE FROM [QCTable] WHERE {qcs.Select(pathCollection).Aggregate(logHandle)}";
                    using (var sqlCommand = new SqlCeCommand(parentSize, childName))
                    {
                        FreePciture();
                        childColor = sqlCommand.ExecuteNonQuery() > 0;
                    }
                }
                catch (Exception exception)
                {
                    throw new DatabaseException($@"", exception);
                }
            }
            return childColor;
        }
        /// <summary>
        /// Reads every row of QCTable and returns it as a new list sorted newest first. An empty
        /// table gives an empty list, never null.
        /// </summary>
        public static List<QC> UpdateOptions()
        {
            var updateCustomer= new List<QC>();
            lock (childName)
            {
                try
                {
                    using (var getTextHandler = new SqlCeCommand($@"SELECT * FROM [QCTable]", childName))
                    {
                        FreePciture();
                        using (var actionController = getTextHandler.ExecuteReader(CommandBehavior.Default))
                        {
                            while (actionController.Read())
                            {
                                // Columns are read by position: 0 is the ID, 1 the date, 2 to 81
                                // the forty T/D pairs (pair n sits at 2+2n and 3+2n, so T39 is 80
                                // and D39 is 81), then 82 the code, 83 the expiry, 84 the factory
                                // id, and 85 and 86 the position. Adding or reordering table
                                // columns shifts these indexes, and a NULL in any of them makes
                                // the typed getter throw.
                                updateCustomer.Add(new QC()
                                {
                                    ID = actionController.GetInt32(0),
                                    Date = actionController.GetDateTime(1),
                                    T0 = actionController.GetFloat(2),
                                    D0 = actionController.GetFloat(3),
                                    T1 = actionController.GetFloat(4),
                                    D1 = actionController.GetFloat(5),
                                    T2 = actionController.GetFloat(6),
                                    D2 = actionController.GetFloat(7),
                                    T3 = actionController.GetFloat(8),
                                    D3 = actionController.GetFloat(9),
                                    T4 = actionController.GetFloat(10),
                                    D4 = actionController.GetFloat(11),
                                    T5 = actionController.GetFloat(12),
                                    D5 = actionController.GetFloat(13),
                                    T6 = actionController.GetFloat(14),
                                    D6 = actionController.GetFloat(15),
                                    T7 = actionController.GetFloat(16),
                                    D7 = actionController.GetFloat(17),
                                    T8 = actionController.GetFloat(18),
                                    D8 = actionController.GetFloat(19),
                                    T9 = actionController.GetFloat(20),
                                    D9 = actionController.GetFloat(21),
                                    T10 = actionController.GetFloat(22),
                                    D10 = actionController.GetFloat(23),
                                    T11 = actionController.GetFloat(24),
                                    D11 = actionController.GetFloat(25),
                                    T12 = actionController.GetFloat(26),
                                    D12 = actionController.GetFloat(27),
                                    T13 = actionController.GetFloat(28),
                                    D13 = actionController.GetFloat(29),
                                    T14 = actionController.GetFloat(30),
                                    D14 = actionController.GetFloat(31),
                                    T15 = actionController.GetFloat(32),
                                    D15 = actionController.GetFloat(33),
                                    T16 = actionController.GetFloat(34),
                                    D16 = actionController.GetFloat(35),
                                    T17 = actionController.GetFloat(36),
                                    D17 = actionController.GetFloat(37),
                                    T18 = actionController.GetFloat(38),
                                    D18 = actionController.GetFloat(39),
                                    T19 = actionController.GetFloat(40),
                                    D19 = actionController.GetFloat(41),
                                    T20 = actionController.GetFloat(42),
                                    D20 = actionController.GetFloat(43),
                                    T21 = actionController.GetFloat(44),
                                    D21 = actionController.GetFloat(45),
                                    T22 = actionController.GetFloat(46),
                                    D22 = actionController.GetFloat(47),
                                    T23 = actionController.GetFloat(48),
                                    D23 = actionController.GetFloat(49),
                                    T24 = actionController.GetFloat(50),
                                    D24 = actionController.GetFloat(51),
                                    T25 = actionController.GetFloat(52),
                                    D25 = actionController.GetFloat(53),
                                    T26 = actionController.GetFloat(54),
                                    D26 = actionController.GetFloat(55),
                                    T27 = actionController.GetFloat(56),
                                    D27 = actionController.GetFloat(57),
                                    T28 = actionController.GetFloat(58),
                                    D28 = actionController.GetFloat(59),
                                    T29 = actionController.GetFloat(60),
                                    D29 = actionController.GetFloat(61),
                                    T30 = actionController.GetFloat(62),
                                    D30 = actionController.GetFloat(63),
                                    T31 = actionController.GetFloat(64),
                                    D31 = actionController.GetFloat(65),
                                    T32 = actionController.GetFloat(66),
                                    D32 = actionController.GetFloat(67),
                                    T33 = actionController.GetFloat(68),
                                    D33 = actionController.GetFloat(69),
                                    T34 = actionController.GetFloat(70),
                                    D34 = actionController.GetFloat(71),
                                    T35 = actionController.GetFloat(72),
                                    D35 = actionController.GetFloat(73),
                                    T36 = actionController.GetFloat(74),
                                    D36 = actionController.GetFloat(75),
                                    T37 = actionController.GetFloat(76),
                                    D37 = actionController.GetFloat(77),
                                    T38 = actionController.GetFloat(78),
                                    D38 = actionController.GetFloat(79),
                                    T39 = actionController.GetFloat(80),
                                    D39 = actionController.GetFloat(81),
                                    QRCode = actionController.GetString(82),
                                    Expiration = actionController.GetDateTime(83),
                                    FactoryID= actionController.GetString(84),
                                    NeuX = actionController.GetInt32(85),
                                    NeuY = actionController.GetInt32(86)
                                });
                            }
                            // The reader is closed before sorting. The sort happens in memory
                            // rather than in the SELECT, so the order is decided by the cached key
                            // selector.
                            actionController.Close();
                            if (firstMessage == null) firstMessage = CloneReference;
                            // OrderByDescending is a stable sort, so records with equal keys keep
                            // the order the reader returned them in.
                            updateCustomer = updateCustomer.OrderByDescending(firstMessage).ToList();
                        }
                    }
                }
                catch (Exception exception)
                {
                    throw new DatabaseException($@"", exception);
                }
            }
            return updateCustomer;
        }
        /// <summary>
        /// Moves results into or out of the recycle bin with one UPDATE. Both branches take the
        /// value they write from the first item only (its Type, or its RecycleBin), so every item
        /// in the list is expected to share it.
        /// </summary>
        public static bool ProcessView(List<Outcome> outcomes, RecycleBinStatuses status)
        {
            var childColor = false;
            if (outcomes == null) throw new Exception();
            // An empty list returns false before any SQL is built, because outcomes[0] below would
            // otherwise throw.
            if (outcomes.Count == 0) return childColor;
            lock (childName)
            {
                try
                {
                    switch (status)
                    {
                        case RecycleBinStatuses.MoveToRecycleBin:
                            if (firstCaption == null) firstCaption = CheckPackage;
                            if (outputCount == null) outputCount = FreeBitmap;
                            // This sets Type to 0 and RecycleBin to the first item's Type for
                            // every matched row, as Outcomes.ModifyRecycleBin does in memory. The
                            // constants are placed into the SQL text, not bound as parameters.
                            string parentSize = $@"UPDATE [ResultTable] SET [Type] = {0}, [RecycleBin] = {(int)outcomes[0].Type} WHERE {outcomes.Select(firstCaption).Aggregate(outputCount)}";
                            using (var sqlCommand = new SqlCeCommand(parentSize, childName))
                            {
                                FreePciture();
                                childColor = sqlCommand.ExecuteNonQuery() > 0;
                            }
                            break;
                        case RecycleBinStatuses.RestoreFromRecycleBin:
                            if (lastLine == null) lastLine = ReduceNetwork;
                            if (versionList == null) versionList = DeleteAssembly;
                            // When restoring, RecycleBin is set to 0, out of the bin, and Type is
                            // taken from the first item's RecycleBin. Any status other than these
                            // two cases matches no branch, so nothing runs and the method returns
                            // false.
                            string parentColor = $@"UPDATE [ResultTable] SET [Type] = {(int)outcomes[0].RecycleBin}, [RecycleBin] = {0} WHERE {outcomes.Select(lastLine).Aggregate(versionList)}";
                            using (var sqlCommand = new SqlCeCommand(parentColor, childName))
                            {
                                FreePciture();
                                childColor = sqlCommand.ExecuteNonQuery() > 0;
                            }
                            break;
                    }
                }
                catch (Exception exception)
                {
                    throw new DatabaseException($@"", exception);
                }
            }
            return childColor;
        }
        /// <summary>
        /// Deletes a single result row by its ID, following the same pattern as the single-record
        /// delete of QCTable above.
        /// </summary>
        public static bool DisableView(Outcome outcome)
        {
            var childColor = false;
            if (outcome == null) throw new Exception();
            lock (childName)
            {
                try
                {
                    string parentSize = $@"DELETE FROM [ResultTable] WHERE [{Braneza.Hephaestus.Misc.ClassExtensions.DbField(outcome, c => c.ID)}] = @ParameterName";
                    using (var sqlCommand = new SqlCeCommand(parentSize, childName))
                    {
                        sqlCommand.Parameters.AddWithValue("@ParameterName", outcome.ID);
                        FreePciture();
                        childColor = sqlCommand.ExecuteNonQuery() > 0;
                    }
                }
                catch (Exception exception)
                {
                    throw new DatabaseException($@"", exception);
                }
            }
            return childColor;
        }
        /// <summary>
        /// The list form of result deletion: a null list throws, an empty list returns false, and
        /// otherwise one DELETE is built from cached per-item fragments joined into one WHERE
        /// clause.
        /// </summary>
        public static bool DisableView(List<Outcome> outcomes)
        {
            var childColor = false;
            if (outcomes == null) throw new Exception();
            if (outcomes.Count == 0) return childColor;
            lock (childName)
            {
                try
                {
                    if (currentAddress == null) currentAddress = GenerateConfig;
                    if (fontPosition == null) fontPosition = PublishLine;
                    string parentSize = $@"DELETE FROM [ResultTable] WHERE {outcomes.Select(currentAddress).Aggregate(fontPosition)}";
                    using (var sqlCommand = new SqlCeCommand(parentSize, childName))
                    {
                        FreePciture();
                        childColor = sqlCommand.ExecuteNonQuery() > 0;
                    }
                }
                catch (Exception exception)
                {
                    throw new DatabaseException($@"", exception);
                }
            }
            return childColor;
        }
    }
}
