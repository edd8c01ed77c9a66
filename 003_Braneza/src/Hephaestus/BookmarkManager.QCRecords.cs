using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq.Expressions;
using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;

/**
 * BookmarkManager.cs
 *
 * This file implements the BookmarkManager static class, that handles database 
 * requests for all matter occuring with QCs.
 */
namespace Hephaestus
{
	/**
	 * Manager for all actions concerning QC matter. This includes TestReference,
	 * CloneDeployment, ChangeStream, and DisconnectDevice.
	 */
	internal static partial class BookmarkManager
	{
		/**
		 * Inserts all data from the given QC list into a database instance.
		 * @param sessionHeader The list to insert into a database.
		 * @return Whether or not the opration was successful.
		 */
		public static bool TestReference (List<QC> sessionHeader)
		{
			bool retVal = false;

			// A null list throws, and an empty list returns false without touching the database.
			if (sessionHeader == null)
				throw new Exception ("List is null.");
			if (sessionHeader.Count == 0)
				return false;
			// Locking on the shared connection keeps one database operation at a time.
			lock (nodeSet)
			{
				try
				{
					string columnList =
						"T0, D0, T1, D1, T2, D2, T3, D3, T4, D4, T5, D5, T6, D6, T7, D7," +
						"T8, D8, T9, D9, T10, D10, T11, D11, T12, D12, T13, D13, T14, D14, T15, D15," +
						"T16, D16, T17, D17, T18, D18, T19, D19, T20, D20, T21, D21, T22, D22, T23, D23," +
						"T24, D24, T25, D25, T26, D26, T27, D27, T28, D28, T29, D29, T30, D30, T31, D31," +
						"T32, D32, T33, D33, T34, D34, T35, D35, T36, D36, T37, D37, T38, D38," +
						"T39, D39, QRCode, Date, Expiration, FactoryID, NeuX, NeuY";
					// Trimming is needed because the list has spaces after its commas. Each
					// trimmed name is used as the column name, as the parameter name and as the QC
					// member name, so "T0, D0" becomes "T0", "D0" and then "@T0", "@D0".
					string[] columns = columnList.Split (',').Select (c => c.Trim ()).ToArray ();
					// The statement lists the 86 columns by name, 40 T/D pairs plus six more, so
					// ID is never supplied here.
					string insert = "INSERT INTO QCDevice (" + string.Join (", ", columns) +
						") VALUES (" + string.Join (", ", columns.Select (c => "@" + c)) + ")";
					CloseDirectory ();
					int rows = 0;
					// All inserts share one transaction, and Commit is reached only after every
					// insert has run. An exception therefore leaves the batch uncommitted, and the
					// transaction is disposed without being committed.
					using (SqlCeTransaction transaction = nodeSet.BeginTransaction ())
					{
						foreach (QC record in sessionHeader)
						{
							using (SqlCeCommand cmd = new SqlCeCommand (insert, nodeSet, transaction))
							{
								foreach (string column in columns)
									cmd.Parameters.AddWithValue ("@" + column, ColumnValue (record, column));
								rows += cmd.ExecuteNonQuery ();
							}
						}
						transaction.Commit ();
					}
					// This is true when at least one row was inserted.
					retVal = (rows > 0);
				}
				catch (Exception ex)
				{
					throw new DatabaseException ("Unable to execute database operation.", ex);
				}
			}
			return retVal;
		}

		private static object ColumnValue (QC record, string name)
		{
			System.Reflection.PropertyInfo property = typeof (QC).GetProperty (name);
			// The property is tried first, then a public field of the same name. If a name matches
			// neither, GetField returns null and the call throws, and that is wrapped as a
			// DatabaseException.
			object value = property != null ? property.GetValue (record, null) : typeof (QC).GetField (name).GetValue (record);
			// A null member is passed as DBNull.Value so it is stored as SQL NULL.
			return value ?? DBNull.Value;
		}

		/**
		 * Retrieves a copy of all matched database records.
		 * @return A copy of the matched data in the database.
		 */
		public static List<QC> CloneDeployment ()
		{
			List<QC> bufferList = new List<QC> ();

			lock (nodeSet)
			{
				try
				{
					string cmdTxt = "SELECT * FROM QCDevice WHERE 1=1";
					using (SqlCeCommand sqlCmd = new SqlCeCommand (cmdTxt, nodeSet))
					{
						CloseDirectory ();
						using (SqlCeDataReader sqlReader = sqlCmd.ExecuteReader (System.Data.CommandBehavior.Default))
						{
							while (sqlReader.Read ())
							{
								// Columns are read by position, so this relies on the table order
								// ID, Date, T0, D0 through T39, D39, QRCode, Expiration,
								// FactoryID, NeuX, NeuY. A NULL in any of them makes the typed
								// getter throw.
								bufferList.Add (new QC
								{
									ID = sqlReader.GetInt32 (0),
									Date = sqlReader.GetDateTime (1),
									T0 = sqlReader.GetFloat (2), 
									D0 = sqlReader.GetFloat (3),
									T1 = sqlReader.GetFloat (4),
									D1 = sqlReader.GetFloat (5),
									T2 = sqlReader.GetFloat (6),
									D2 = sqlReader.GetFloat (7),
									T3 = sqlReader.GetFloat (8),
									D3 = sqlReader.GetFloat (9),
									T4 = sqlReader.GetFloat (10),
									D4 = sqlReader.GetFloat (11),
									T5 = sqlReader.GetFloat (12),
									D5 = sqlReader.GetFloat (13),
									T6 = sqlReader.GetFloat (14),
									D6 = sqlReader.GetFloat (15),
									T7 = sqlReader.GetFloat (16),
									D7 = sqlReader.GetFloat (17),
									T8 = sqlReader.GetFloat (18),
									D8 = sqlReader.GetFloat (19),
									T9 = sqlReader.GetFloat (20),
									D9 = sqlReader.GetFloat (21),
									T10 = sqlReader.GetFloat (22),
									D10 = sqlReader.GetFloat (23),
									T11 = sqlReader.GetFloat (24),
									D11 = sqlReader.GetFloat (25),
									T12 = sqlReader.GetFloat (26),
									D12 = sqlReader.GetFloat (27),
									T13 = sqlReader.GetFloat (28),
									D13 = sqlReader.GetFloat (29),
									T14 = sqlReader.GetFloat (30),
									D14 = sqlReader.GetFloat (31),
									T15 = sqlReader.GetFloat (32),
									D15 = sqlReader.GetFloat (33),
									T16 = sqlReader.GetFloat (34),
									D16 = sqlReader.GetFloat (35),
									T17 = sqlReader.GetFloat (36),
									D17 = sqlReader.GetFloat (37),
									T18 = sqlReader.GetFloat (38),
									D18 = sqlReader.GetFloat (39),
									T19 = sqlReader.GetFloat (40),
									D19 = sqlReader.GetFloat (41),
									T20 = sqlReader.GetFloat (42),
									D20 = sqlReader.GetFloat (43),
									T21 = sqlReader.GetFloat (44),
									D21 = sqlReader.GetFloat (45),
									T22 = sqlReader.GetFloat (46),
									D22 = sqlReader.GetFloat (47),
									T23 = sqlReader.GetFloat (48),
									D23 = sqlReader.GetFloat (49),
									T24 = sqlReader.GetFloat (50),
									D24 = sqlReader.GetFloat (51),
									T25 = sqlReader.GetFloat (52),
									D25 = sqlReader.GetFloat (53),
									T26 = sqlReader.GetFloat (54),
									D26 = sqlReader.GetFloat (55),
									T27 = sqlReader.GetFloat (56),
									D27 = sqlReader.GetFloat (57),
									T28 = sqlReader.GetFloat (58),
									D28 = sqlReader.GetFloat (59),
									T29 = sqlReader.GetFloat (60),
									D29 = sqlReader.GetFloat (61),
									T30 = sqlReader.GetFloat (62),
									D30 = sqlReader.GetFloat (63),
									T31 = sqlReader.GetFloat (64),
									D31 = sqlReader.GetFloat (65),
									T32 = sqlReader.GetFloat (66),
									D32 = sqlReader.GetFloat (67),
									T33 = sqlReader.GetFloat (68),
									D33 = sqlReader.GetFloat (69),
									T34 = sqlReader.GetFloat (70),
									D34 = sqlReader.GetFloat (71),
									T35 = sqlReader.GetFloat (72),
									D35 = sqlReader.GetFloat (73),
									T36 = sqlReader.GetFloat (74),
									D36 = sqlReader.GetFloat (75),
									T37 = sqlReader.GetFloat (76),
									D37 = sqlReader.GetFloat (77),
									T38 = sqlReader.GetFloat (78),
									D38 = sqlReader.GetFloat (79),
									T39 = sqlReader.GetFloat (80),
									D39 = sqlReader.GetFloat (81),
									QRCode = sqlReader.IsDBNull (82) ? null : sqlReader.GetString (82),
									Expiration = sqlReader.GetDateTime (83),
									FactoryID = sqlReader.IsDBNull (84) ? null : sqlReader.GetString (84),
									NeuX = sqlReader.GetInt32 (85),
									NeuY = sqlReader.GetInt32 (86)
								});
							}
							sqlReader.Close ();
							// The key selector is assigned on first use and reused afterwards.
							if (variableList == null)
								variableList = ClearEmulator;
							// The query has no ORDER BY, so sorting happens in memory once every
							// row has been read.
							bufferList = bufferList.OrderByDescending (variableList).ToList ();
						}
					}
				}
				catch (Exception ex)
				{
					throw new DatabaseException ("Unable to execute database operation.", ex);
				}
			}
			return bufferList;
		}

		/**
		 * Moves the given QC list in to or out of the recycling bin.
		 * @param sessionHeader The list to update recycling bin onto.
		 * @param categoryCollection The RecycleBin operation to perform.
		 * @return Whether or not the opration was successful.
		 */
		public static bool ChangeStream (List<Outcome> sessionHeader, RecycleBinStatuses categoryCollection)
		{
			bool retVal = false;

			if (sessionHeader == null)
				throw new Exception ("List is null.");
			if (sessionHeader.Count == 0)
				return false;
			lock (nodeSet)
			{
				try
				{
					string[] strings;

					// For any other status no statement runs and the method returns false.
					switch (categoryCollection)
					{
						case RecycleBinStatuses.MoveToRecycleBin:
							strings = new string[6];
							strings[0] = "UPDATE QCDevice SET recyclebin = ";
							strings[1] = "1";
							strings[2] = " WHERE type = ";
							// Only the first element's Type goes into the statement, so the whole
							// list is matched against that one type.
							strings[3] = ((int) sessionHeader[0].Type).ToString ();
							strings[4] = " AND (";
							if (queryCollection == null)
								queryCollection = CloneFile;
							if (nextTimer == null)
								nextTimer = OpenLine;
							// Each record is projected to a fragment and the fragments are folded
							// into the tail of the WHERE clause. Aggregate needs at least one
							// element, which the empty-list check guarantees.
							strings[5] = sessionHeader.Select (queryCollection).Aggregate (nextTimer);

							using (SqlCeCommand cmd = new SqlCeCommand (string.Concat (strings), nodeSet))
							{
								CloseDirectory ();
								// This is true if any row was changed.
								retVal = (cmd.ExecuteNonQuery () > 0);
							}
							break;
						case RecycleBinStatuses.RestoreFromRecycleBin:
							strings = new string[6];
							strings[0] = "UPDATE QCDevice SET recyclebin = ";
							// On restore, every matched row is taken out of the bin, and rows are
							// matched against the first element's Type.
							strings[1] = "0";
							strings[2] = " WHERE type = ";
							strings[3] = "@Type";
							strings[4] = " AND (";
							if (propStoreCount == null)
								propStoreCount = ClearMenuItem;
							if (messageAvailable == null)
								messageAvailable = SplitTreeNode;
							strings[5] = sessionHeader.Select (propStoreCount).Aggregate (messageAvailable);

							using (SqlCeCommand cmd = new SqlCeCommand (string.Concat (strings), nodeSet))
							{
								cmd.Parameters.AddWithValue ("@Type", (int) sessionHeader[0].Type);
								CloseDirectory ();
								retVal = (cmd.ExecuteNonQuery () > 0);
							}
							break;
					}
				}
				catch (Exception ex)
				{
					throw new DatabaseException ("Unable to execute database operation.", ex);
				}
			}
			return retVal;
		}

		/**
		 * Updates the database record of the given QC.
		 * @param sessionHeader The QC to update.
		 * @return Whether or not the opration was successful.
		 */
		public static bool DisconnectDevice (Outcome sessionHeader)
		{
			bool retVal = false;

			if (sessionHeader == null)
				throw new Exception ("QC is null.");
			lock (nodeSet)
			{
				try
				{
					string command = "UPDATE QCDevice SET " + sessionHeader.DbField (x => x.ID) + " = " + sessionHeader.ID.ToString () +
						" WHERE " + sessionHeader.DbField (x => x.ID) + " = @ID";
					using (SqlCeCommand cmd = new SqlCeCommand (command, nodeSet))
					{
						cmd.Parameters.AddWithValue ("@ID", sessionHeader.ID);
						CloseDirectory ();
						retVal = (cmd.ExecuteNonQuery () > 0);
					}
				}
				catch (Exception ex)
				{
					throw new DatabaseException ("Unable to execute database operation.", ex);
				}
			}
			return retVal;
		}

		/**
		 * Updates the database records of all of the given QCs.
		 * @param sessionHeader The list of QCs to update.
		 * @return Whether or not the opration was successful.
		 */
		public static bool DisconnectDevice (List<Outcome> sessionHeader)
		{
			bool retVal = false;

			if (sessionHeader == null)
				throw new Exception ("List is null.");
			if (sessionHeader.Count == 0)
				return false;
			lock (nodeSet)
			{
				try
				{
					if (valuesToken == null)
						valuesToken = GenerateConnection;
					if (previousUri == null)
						previousUri = TestPciture;
					// The SET clause is built from one fragment per item, joined by the aggregate
					// function. The empty-list check above ensures Aggregate has input.
					string cmdStr = "UPDATE QCDevice SET " + sessionHeader.Select (valuesToken).Aggregate (previousUri);
					using (SqlCeCommand cmd = new SqlCeCommand (cmdStr, nodeSet))
					{
						CloseDirectory ();
						retVal = (cmd.ExecuteNonQuery () > 0);
					}
				}
				catch (Exception ex)
				{
					throw new DatabaseException ("Unable to execute database operation.", ex);
				}
			}
			return retVal;
		}
	}
}
