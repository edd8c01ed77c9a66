using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Data.SqlServerCe;
using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;
using Braneza.Hephaestus.Exceptions;

namespace Hephaestus
{
	internal static partial class BookmarkManager
	{
        /// <summary>
        /// Sends every calibration in the list to the database in a single smInsertCalibration
        /// call. Throws on a null list and returns false on an empty one. Otherwise returns true
        /// when the call reports at least one affected row.
        /// </summary>
        public static bool PrintOptions(List<Calibration> sessionHeader)
        {
            bool result = false;

            if (sessionHeader == null)
                throw new Exception("incorrect method of insertion");

            // This check is needed because Aggregate throws on an empty sequence. An empty list
            // therefore never reaches the database.
            if (sessionHeader.Count == 0)
                return false;

            // All commands go through the shared nodeSet connection, so each method holds this
            // lock while it builds, runs and reads its command.
            lock (nodeSet)
            {
                try
                {
                    string query = "smInsertCalibration ";
                    // Each record's ToString() becomes one argument as written, so its output must
                    // already be in the form the command text expects.
                    IEnumerable<string> parameters = sessionHeader.Select(r => r.ToString());
                    // Arguments are joined with ", ". For example, two records whose text is "a"
                    // and "b" give "smInsertCalibration a, b".
                    using (SqlCeCommand command = new SqlCeCommand(query + parameters.Aggregate((a, b) => a + ", " + b), nodeSet))
                    {
                        CloseDirectory();
                        result = command.ExecuteNonQuery() > 0;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including one from building the command text, comes back as a
                    // DatabaseException with the original error as its inner exception.
                    throw new Braneza.Hephaestus.Data.DatabaseException("could not bulk insert", ex);
                }
            }
            return result;
        }
		/// <summary>
		/// Reads every calibration row and returns them ordered by ID, highest first. Returns an
		/// empty list when the table has no rows.
		/// </summary>
		public static List<Calibration> TestSymbol()
		{
            List<Calibration> tempList = new List<Calibration>();
            lock(nodeSet) 
                try
                {
                    using (SqlCeCommand command = new SqlCeCommand("SELECT * FROM Calibration", nodeSet))
                    {
                        CloseDirectory();
                        // SequentialAccess requires columns to be read in increasing ordinal
                        // order. The initializer reads 0 to 41 in sequence, so reordering its
                        // lines breaks the read.
                        using (SqlCeDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
                        {
                            while (dbReader.Read())
                            {
                                // The positions are fixed by SELECT *: ID at 0, Date at 1 and C0
                                // to C39 at 2 to 41. A change to the table's column order shifts
                                // these.
                                tempList.Add(new Calibration
                                {
                                    ID = dbReader.GetInt32(0),
                                    Date = dbReader.GetDateTime(1),
                                    C0 = dbReader.GetFloat(2),
                                    C1 = dbReader.GetFloat(3),
                                    C2 = dbReader.GetFloat(4),
                                    C3 = dbReader.GetFloat(5),
                                    C4 = dbReader.GetFloat(6),
                                    C5 = dbReader.GetFloat(7),
                                    C6 = dbReader.GetFloat(8),
                                    C7 = dbReader.GetFloat(9),
                                    C8 = dbReader.GetFloat(10),
                                    C9 = dbReader.GetFloat(11),
                                    C10 = dbReader.GetFloat(12),
                                    C11 = dbReader.GetFloat(13),
                                    C12 = dbReader.GetFloat(14),
                                    C13 = dbReader.GetFloat(15),
                                    C14 = dbReader.GetFloat(16),
                                    C15 = dbReader.GetFloat(17),
                                    C16 = dbReader.GetFloat(18),
                                    C17 = dbReader.GetFloat(19),
                                    C18 = dbReader.GetFloat(20),
                                    C19 = dbReader.GetFloat(21),
                                    C20 = dbReader.GetFloat(22),
                                    C21 = dbReader.GetFloat(23),
                                    C22 = dbReader.GetFloat(24),
                                    C23 = dbReader.GetFloat(25),
                                    C24 = dbReader.GetFloat(26),
                                    C25 = dbReader.GetFloat(27),
                                    C26 = dbReader.GetFloat(28),
                                    C27 = dbReader.GetFloat(29),
                                    C28 = dbReader.GetFloat(30),
                                    C29 = dbReader.GetFloat(31),
                                    C30 = dbReader.GetFloat(32),
                                    C31 = dbReader.GetFloat(33),
                                    C32 = dbReader.GetFloat(34),
                                    C33 = dbReader.GetFloat(35),
                                    C34 = dbReader.GetFloat(36),
                                    C35 = dbReader.GetFloat(37),
                                    C36 = dbReader.GetFloat(38),
                                    C37 = dbReader.GetFloat(39),
                                    C38 = dbReader.GetFloat(40),
                                    C39 = dbReader.GetFloat(41)
                                });
                            }
                            dbReader.Close();
                            // "Newest first" means highest ID first. The Date column plays no part
                            // in the order.
                            tempList = tempList.OrderByDescending(c => c.ID).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Braneza.Hephaestus.Data.DatabaseException("smFetchCalibrations", ex);
                }
            return tempList;
		}
        /// <summary>
        /// Same contract as the calibration insert, using smInsertFactor. Throws on null, returns
        /// false on empty, and returns true when at least one row is affected.
        /// </summary>
        public static bool ConnectSymbol(List<Factor> sessionHeader)
        {
            bool result = false;

            if (sessionHeader == null)
                throw new Exception("incorrect method of insertion");

            if (sessionHeader.Count == 0)
                return false;

            lock (nodeSet)
            {
                try
                {
                    string query = "smInsertFactor ";
                    IEnumerable<string> parameters = sessionHeader.Select(r => r.ToString());
                    using (SqlCeCommand command = new SqlCeCommand(query + parameters.Aggregate((a, b) => a + ", " + b), nodeSet))
                    {
                        CloseDirectory();
                        result = command.ExecuteNonQuery() > 0;
                    }
                }
                catch (Exception ex)
                {
                    throw new Braneza.Hephaestus.Data.DatabaseException("could not bulk insert", ex);
                }
            }
            return result;
        }
        /// <summary>
        /// Reads every factor row in the order the database returns it. No sorting is applied here.
        /// </summary>
        public static List<Factor> SaveMenu()
        {
            List<Factor> tempList = new List<Factor>();
            lock (nodeSet)
                try
                {
                    using (SqlCeCommand command = new SqlCeCommand("SELECT * FROM Factor", nodeSet))
                    {
                        CloseDirectory();
                        // Columns must be read in increasing order here as well: ID at 0, Date at
                        // 1, Level at 2 and F0 to F39 at 3 to 42.
                        using (SqlCeDataReader dbReader = command.ExecuteReader(CommandBehavior.SequentialAccess))
                        {
                            while (dbReader.Read())
                            {
                                // Level is stored as a 16-bit integer and cast straight to
                                // FactorLevels. A stored number with no matching enum member still
                                // casts without error.
                                tempList.Add(new Factor
                                {
                                    ID = dbReader.GetInt32(0),
                                    Date = dbReader.GetDateTime(1),
                                    Level = (FactorLevels)dbReader.GetInt16(2),
                                    F0 = dbReader.GetFloat(3),
                                    F1 = dbReader.GetFloat(4),
                                    F2 = dbReader.GetFloat(5),
                                    F3 = dbReader.GetFloat(6),
                                    F4 = dbReader.GetFloat(7),
                                    F5 = dbReader.GetFloat(8),
                                    F6 = dbReader.GetFloat(9),
                                    F7 = dbReader.GetFloat(10),
                                    F8 = dbReader.GetFloat(11),
                                    F9 = dbReader.GetFloat(12),
                                    F10 = dbReader.GetFloat(13),
                                    F11 = dbReader.GetFloat(14),
                                    F12 = dbReader.GetFloat(15),
                                    F13 = dbReader.GetFloat(16),
                                    F14 = dbReader.GetFloat(17),
                                    F15 = dbReader.GetFloat(18),
                                    F16 = dbReader.GetFloat(19),
                                    F17 = dbReader.GetFloat(20),
                                    F18 = dbReader.GetFloat(21),
                                    F19 = dbReader.GetFloat(22),
                                    F20 = dbReader.GetFloat(23),
                                    F21 = dbReader.GetFloat(24),
                                    F22 = dbReader.GetFloat(25),
                                    F23 = dbReader.GetFloat(26),
                                    F24 = dbReader.GetFloat(27),
                                    F25 = dbReader.GetFloat(28),
                                    F26 = dbReader.GetFloat(29),
                                    F27 = dbReader.GetFloat(30),
                                    F28 = dbReader.GetFloat(31),
                                    F29 = dbReader.GetFloat(32),
                                    F30 = dbReader.GetFloat(33),
                                    F31 = dbReader.GetFloat(34),
                                    F32 = dbReader.GetFloat(35),
                                    F33 = dbReader.GetFloat(36),
                                    F34 = dbReader.GetFloat(37),
                                    F35 = dbReader.GetFloat(38),
                                    F36 = dbReader.GetFloat(39),
                                    F37 = dbReader.GetFloat(40),
                                    F38 = dbReader.GetFloat(41),
                                    F39 = dbReader.GetFloat(42)
                                });
                            }
                            dbReader.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Braneza.Hephaestus.Data.DatabaseException("smFetchFactor", ex);
                }
            return tempList;
        }
        /// <summary>
        /// Returns the factor row for the given level, or null when the call returns no row.
        /// </summary>
        internal static Factor HidePage(FactorLevels sessionHeader)
        {
            Factor factor = null;
            lock (nodeSet)
            {
                try
                {
                    // The five pieces are joined with no separator added. Spacing and commas come
                    // only from the pieces themselves. For level 2 the text is "smFetchFactor " +
                    // the Level field name + "@sorter 2, @sorto".
                    string[] parameters = new string[5];
                    parameters[0] = "smFetchFactor ";
                    parameters[1] = new Factor().DbField(f => f.Level);
                    parameters[2] = "@sorter ";
                    // The level goes in as its underlying integer, not as its enum name.
                    parameters[3] = ((int)sessionHeader).ToString();
                    parameters[4] = ", @sorto";
                    using (SqlCeCommand command = new SqlCeCommand(parameters.Aggregate((a, r) => a + r), nodeSet))
                    {
                        CloseDirectory();
                        // SingleRow asks the provider for at most one row. If more were returned,
                        // the loop would keep only the last one read.
                        using (SqlCeDataReader dbReader = command.ExecuteReader(CommandBehavior.SingleRow))
                        {
                            while (dbReader.Read())
                            {
                                factor = new Factor
                                {
                                    ID = dbReader.GetInt32(0),
                                    Date = dbReader.GetDateTime(1),
                                    Level = (FactorLevels)dbReader.GetInt16(2),
                                    F0 = dbReader.GetFloat(3),
                                    F1 = dbReader.GetFloat(4),
                                    F2 = dbReader.GetFloat(5),
                                    F3 = dbReader.GetFloat(6),
                                    F4 = dbReader.GetFloat(7),
                                    F5 = dbReader.GetFloat(8),
                                    F6 = dbReader.GetFloat(9),
                                    F7 = dbReader.GetFloat(10),
                                    F8 = dbReader.GetFloat(11),
                                    F9 = dbReader.GetFloat(12),
                                    F10 = dbReader.GetFloat(13),
                                    F11 = dbReader.GetFloat(14),
                                    F12 = dbReader.GetFloat(15),
                                    F13 = dbReader.GetFloat(16),
                                    F14 = dbReader.GetFloat(17),
                                    F15 = dbReader.GetFloat(18),
                                    F16 = dbReader.GetFloat(19),
                                    F17 = dbReader.GetFloat(20),
                                    F18 = dbReader.GetFloat(21),
                                    F19 = dbReader.GetFloat(22),
                                    F20 = dbReader.GetFloat(23),
                                    F21 = dbReader.GetFloat(24),
                                    F22 = dbReader.GetFloat(25),
                                    F23 = dbReader.GetFloat(26),
                                    F24 = dbReader.GetFloat(27),
                                    F25 = dbReader.GetFloat(28),
                                    F26 = dbReader.GetFloat(29),
                                    F27 = dbReader.GetFloat(30),
                                    F28 = dbReader.GetFloat(31),
                                    F29 = dbReader.GetFloat(32),
                                    F30 = dbReader.GetFloat(33),
                                    F31 = dbReader.GetFloat(34),
                                    F32 = dbReader.GetFloat(35),
                                    F33 = dbReader.GetFloat(36),
                                    F34 = dbReader.GetFloat(37),
                                    F35 = dbReader.GetFloat(38),
                                    F36 = dbReader.GetFloat(39),
                                    F37 = dbReader.GetFloat(40),
                                    F38 = dbReader.GetFloat(41),
                                    F39 = dbReader.GetFloat(42)
                                };
                            }
                            dbReader.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Braneza.Hephaestus.Data.DatabaseException("smFetchFactor", ex);
                }
            }
            // Stays null when no row was read.
            return factor;
        }
	}
}
