namespace Hephaestus
{
	using Braneza.Hephaestus.Data;
	using Braneza.Hephaestus.Misc;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlServerCe;
	using System.Linq;

	/// <summary>
	/// Summary for the MenuItemQueue class.
	/// </summary>
	/// <remarks>This class handles database calls for the calibrations and factors tables.</remarks>
	internal static partial class MenuItemQueue
	{
		/// <summary>
		/// Deletes a calibration from the database.
		/// </summary>
		/// <param name="calibration">The calibration to be deleted.</param>
		/// <returns>True if the calibration is deleted, false if it is not.</returns>
		public static bool DetachMethod(Calibration calibration)
		{
			SqlCeCommand command;
			Boolean result = false;

			// This check sits outside the try block, so a null argument surfaces as a plain
			// Exception and not as a DatabaseException.
			if (calibration == null)
				throw new Exception("DbMath::DeleteCalibration()");

			// All access to the shared connection is serialized on currentSession, so a command
			// and its reader never overlap with another call's command.
			lock (currentSession)
			{
				try
				{
					string sql = queryData;

					sql = String.Concat(
						sql,
						calibration.DbField(m => m.ID),
						queryEquals,
						calibration.ID.ToString());

					command = new SqlCeCommand(sql, currentSession);
					using (command)
					{
						// ReduceDisk runs before every command in this class, directly ahead of
						// execution and inside the lock.
						ReduceDisk();
						// The result is true when at least one row was removed and false when no
						// row had that ID.
						result = (command.ExecuteNonQuery() > 0);
					}
				}
				catch (Exception ex)
				{
					// Every failure inside the try, including one from ReduceDisk, reaches the
					// caller wrapped in a DatabaseException.
					throw new DatabaseException("ErrorQueue::DeleteCalibration()", ex);
				}
			}

			return result;
		}
		/// <summary>
		/// Deletes a collection of Calibration objects from the database.
		/// </summary>
		/// <param name="calibrations">The Calibration objects to be deleted from the database.</param>
		/// <returns>True if the Calibrations are deleted, false if they are not.</returns>
		public static bool DetachMethod(List<Calibration> calibrations)
		{
			SqlCeCommand command;
			Boolean result = false;

			if (calibrations == null)
				throw new Exception("DbMath::DeleteCalibration()");

			// Aggregate without a seed throws InvalidOperationException on an empty sequence, so
			// an empty list must return here, before the query is built.
			if (calibrations.Count == 0)
				return false;

			lock (currentSession)
			{
				try
				{
					string sql = queryData;

					// The delegate is created on first use and cached in the static field, so
					// later calls reuse it instead of allocating a new one.
					if (lastCancel == null) lastCancel = NavigateServer;
					var conditions = calibrations.Select(lastCancel);

					if (pathCount == null) pathCount = ClearLine;
					// The per-item fragments are folded pairwise into one string that is appended
					// to queryData. This produces a single statement for the whole list.
					var ids = conditions.Aggregate(pathCount);

					sql = String.Concat(
						sql,
						ids);

					command = new SqlCeCommand(sql, currentSession);
					using (command)
					{
						ReduceDisk();
						// The result is true if any listed calibration was deleted, even when some
						// of the IDs matched no row.
						result = (command.ExecuteNonQuery() > 0);
					}
				}
				catch (Exception ex)
				{
					throw new DatabaseException("ErrorQueue::DeleteCalibration()", ex);
				}
			}

			return result;
		}
		/// <summary>
		/// Gets all of the <see cref="Calibration"/>s from the database.
		/// </summary>
		/// <returns>The <see cref="List&lt;T&gt;"/> of <see cref="Calibration"/>s.</returns>
		/// <exception cref="DatabaseException">when there is an issue getting the <see cref="Calibration"/>s from the database.</exception>
		public static List<Calibration> SaveMenuItem()
		{
			List<Calibration> calibrations = new List<Calibration>();
			SqlCeCommand command;
			SqlCeDataReader reader;
			Calibration calibration;

			lock (currentSession)
			{
				try
				{
					command = new SqlCeCommand(HelpFeatures.ShowDialog, currentSession);
					using (command)
					{
						ReduceDisk();
						// CloseConnection makes closing the reader also close currentSession, so
						// every read leaves the shared connection closed.
						reader = command.ExecuteReader(CommandBehavior.CloseConnection);
						using (reader)
						{
							while (reader.Read())
							{
								// The ordinals must match the column order of the ShowDialog
								// query. Column 0 is the ID, column 1 is the date, and columns 2
								// to 41 map to C0 through C39.
								calibrations.Add(calibration = new Calibration
								{
									ID = reader.GetInt32(0),
									Date = reader.GetDateTime(1),
									C0 = reader.GetFloat(2),
									C1 = reader.GetFloat(3),
									C2 = reader.GetFloat(4),
									C3 = reader.GetFloat(5),
									C4 = reader.GetFloat(6),
									C5 = reader.GetFloat(7),
									C6 = reader.GetFloat(8),
									C7 = reader.GetFloat(9),
									C8 = reader.GetFloat(10),
									C9 = reader.GetFloat(11),
									C10 = reader.GetFloat(12),
									C11 = reader.GetFloat(13),
									C12 = reader.GetFloat(14),
									C13 = reader.GetFloat(15),
									C14 = reader.GetFloat(16),
									C15 = reader.GetFloat(17),
									C16 = reader.GetFloat(18),
									C17 = reader.GetFloat(19),
									C18 = reader.GetFloat(20),
									C19 = reader.GetFloat(21),
									C20 = reader.GetFloat(22),
									C21 = reader.GetFloat(23),
									C22 = reader.GetFloat(24),
									C23 = reader.GetFloat(25),
									C24 = reader.GetFloat(26),
									C25 = reader.GetFloat(27),
									C26 = reader.GetFloat(28),
									C27 = reader.GetFloat(29),
									C28 = reader.GetFloat(30),
									C29 = reader.GetFloat(31),
									C30 = reader.GetFloat(32),
									C31 = reader.GetFloat(33),
									C32 = reader.GetFloat(34),
									C33 = reader.GetFloat(35),
									C34 = reader.GetFloat(36),
									C35 = reader.GetFloat(37),
									C36 = reader.GetFloat(38),
									C37 = reader.GetFloat(39),
									C38 = reader.GetFloat(40),
									C39 = reader.GetFloat(41)
								});
							}
							reader.Close();
							if (reasonDisposed == null) reasonDisposed = DeployClient;
							// Sorting happens in memory after all rows are read. The returned
							// order is descending by the key from reasonDisposed and does not
							// depend on the order the query returns.
							calibrations = calibrations.OrderByDescending(reasonDisposed).ToList();
						}
					}
				}
				catch (Exception ex)
				{
					throw new DatabaseException("ErrorQueue::GetCalibrations()", ex);
				}
			}

			return calibrations;
		}
		/// <summary>
		/// Deletes a collection of <see cref="Factor"/>s from the database.
		/// </summary>
		/// <param name="factors">A <see cref="List&lt;T&gt;"/> of <see cref="Factor"/>s to be deleted.</param>
		/// <returns><b>True</b> if the <see cref="Factor"/>s are deleted, false if they are not.</returns>
		/// <exception cref="DatabaseException">when there is an issue deleting the <see cref="Factor"/>s from the database.</exception>
		public static bool HideAction(List<Factor> factors)
		{
			SqlCeCommand command;
			Boolean result = false;

			if (factors == null)
				throw new Exception("DbMath::DeleteFactor()");

			// As with calibrations, Aggregate needs at least one element, so an empty list returns
			// false before any SQL is built.
			if (factors.Count == 0)
				return false;

			lock (currentSession)
			{
				try
				{
					string sql = factorDeleteQuery;

					// The delegates are cached once in static fields and reused on later calls.
					if (valuesEnabled == null) valuesEnabled = HideContext;
					var conditions = factors.Select(valuesEnabled);

					if (reasonInitialized == null) reasonInitialized = OrderLine;
					var ids = conditions.Aggregate(reasonInitialized);

					sql = String.Concat(sql,
						ids);

					command = new SqlCeCommand(sql, currentSession);
					using (command)
					{
						ReduceDisk();
						result = (command.ExecuteNonQuery() > 0);
					}
				}
				catch (Exception ex)
				{
					throw new DatabaseException("ErrorQueue::DeleteCalibration()", ex);
				}
			}

			return result;
		}
		/// <summary>
		/// Gets all of the <see cref="Factor"/>s from the database.
		/// </summary>
		/// <returns>The <see cref="List&lt;T&gt;"/> of <see cref="Factor"/>s.</returns>
		/// <exception cref="DatabaseException">when there is an issue getting the <see cref="Factor"/>s from the database.</exception>
		public static List<Factor> FreeRegistry()
		{
			List<Factor> factors = new List<Factor>();
			SqlCeCommand command;
			SqlCeDataReader reader;

			lock (currentSession)
			{
				try
				{
					// The reader ordinals here depend on the column order of the tokenCount query.
					command = new SqlCeCommand(tokenCount, currentSession);
					using (command)
					{
						ReduceDisk();
						reader = command.ExecuteReader(CommandBehavior.CloseConnection);
						using (reader)
						{
							while (reader.Read())
							{
								// Factor rows carry one more leading column than calibration rows,
								// because Level is at ordinal 2. F0 to F39 are therefore read from
								// ordinals 3 to 42.
								factors.Add(
									new Factor
									{
										ID = reader.GetInt32(0),
										Date = reader.GetDateTime(1),
										Level = (FactorLevels)reader.GetInt16(2),
										F0 = reader.GetFloat(3),
										F1 = reader.GetFloat(4),
										F2 = reader.GetFloat(5),
										F3 = reader.GetFloat(6),
										F4 = reader.GetFloat(7),
										F5 = reader.GetFloat(8),
										F6 = reader.GetFloat(9),
										F7 = reader.GetFloat(10),
										F8 = reader.GetFloat(11),
										F9 = reader.GetFloat(12),
										F10 = reader.GetFloat(13),
										F11 = reader.GetFloat(14),
										F12 = reader.GetFloat(15),
										F13 = reader.GetFloat(16),
										F14 = reader.GetFloat(17),
										F15 = reader.GetFloat(18),
										F16 = reader.GetFloat(19),
										F17 = reader.GetFloat(20),
										F18 = reader.GetFloat(21),
										F19 = reader.GetFloat(22),
										F20 = reader.GetFloat(23),
										F21 = reader.GetFloat(24),
										F22 = reader.GetFloat(25),
										F23 = reader.GetFloat(26),
										F24 = reader.GetFloat(27),
										F25 = reader.GetFloat(28),
										F26 = reader.GetFloat(29),
										F27 = reader.GetFloat(30),
										F28 = reader.GetFloat(31),
										F29 = reader.GetFloat(32),
										F30 = reader.GetFloat(33),
										F31 = reader.GetFloat(34),
										F32 = reader.GetFloat(35),
										F33 = reader.GetFloat(36),
										F34 = reader.GetFloat(37),
										F35 = reader.GetFloat(38),
										F36 = reader.GetFloat(39),
										F37 = reader.GetFloat(40),
										F38 = reader.GetFloat(41),
										F39 = reader.GetFloat(42)
									});
							}
							reader.Close();
						}
					}
				}
				catch (Exception ex)
				{
					// Unlike the calibration list, the factors are returned in the order the query
					// yields them.
					throw new DatabaseException("ErrorQueue::GetCalibrations()", ex);
				}
			}

			return factors;
		}
		/// <summary>
		/// Gets a <see cref="Factor"/> by <see cref="FactorLevels"/>.
		/// </summary>
		/// <param name="level">The level of the <see cref="Factor"/>.</param>
		/// <returns>The last <see cref="Factor"/> read for the level, or null if there is none.</returns>
		internal static Factor ReduceTemplate(FactorLevels level)
		{
			Factor result = null;
			SqlCeCommand command;
			SqlCeDataReader reader;
			Factor factor;

			lock (currentSession)
			{
				try
				{
					string sql = queryList;

					// The level is written into the SQL as its integer value, and querySuffix
					// closes the statement after the condition.
					sql = string.Concat(sql,
						new Factor().DbField(m => m.Level),
						queryEquals,
						((int)level).ToString(),
						querySuffix);

					command = new SqlCeCommand(sql, currentSession);
					using (command)
					{
						ReduceDisk();
						reader = command.ExecuteReader(CommandBehavior.CloseConnection);
						using (reader)
						{
							// Each row overwrites result, so the method returns the last row read
							// for the level. If no row matches, it returns null.
							while (reader.Read())
							{
								factor = new Factor
								{
									ID = reader.GetInt32(0),
									Date = reader.GetDateTime(1),
									Level = (FactorLevels)reader.GetInt16(2),
									F0 = reader.GetFloat(3),
									F1 = reader.GetFloat(4),
									F2 = reader.GetFloat(5),
									F3 = reader.GetFloat(6),
									F4 = reader.GetFloat(7),
									F5 = reader.GetFloat(8),
									F6 = reader.GetFloat(9),
									F7 = reader.GetFloat(10),
									F8 = reader.GetFloat(11),
									F9 = reader.GetFloat(12),
									F10 = reader.GetFloat(13),
									F11 = reader.GetFloat(14),
									F12 = reader.GetFloat(15),
									F13 = reader.GetFloat(16),
									F14 = reader.GetFloat(17),
									F15 = reader.GetFloat(18),
									F16 = reader.GetFloat(19),
									F17 = reader.GetFloat(20),
									F18 = reader.GetFloat(21),
									F19 = reader.GetFloat(22),
									F20 = reader.GetFloat(23),
									F21 = reader.GetFloat(24),
									F22 = reader.GetFloat(25),
									F23 = reader.GetFloat(26),
									F24 = reader.GetFloat(27),
									F25 = reader.GetFloat(28),
									F26 = reader.GetFloat(29),
									F27 = reader.GetFloat(30),
									F28 = reader.GetFloat(31),
									F29 = reader.GetFloat(32),
									F30 = reader.GetFloat(33),
									F31 = reader.GetFloat(34),
									F32 = reader.GetFloat(35),
									F33 = reader.GetFloat(36),
									F34 = reader.GetFloat(37),
									F35 = reader.GetFloat(38),
									F36 = reader.GetFloat(39),
									F37 = reader.GetFloat(40),
									F38 = reader.GetFloat(41),
									F39 = reader.GetFloat(42)
								};
								result = factor;
							}
							reader.Close();
						}
					}
				}
				catch (Exception ex)
				{
					throw new DatabaseException("ErrorQueue::GetCalibrations()", ex);
				}
			}

			return result;
		}
	}
}
