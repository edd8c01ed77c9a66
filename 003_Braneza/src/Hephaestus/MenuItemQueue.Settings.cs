namespace Hephaestus
{
	#region Using
	using System;
	using System.Data;
	using System.Data.SqlServerCe;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Text;

	using Braneza.Hephaestus.Data;
	using Braneza.Hephaestus.Misc;
	#endregion

	internal static partial class MenuItemQueue
	{
		public static Setting FormatSymbol(Setting activeVariable)
		{
			#region Preconditions
			// This check runs before the lock is taken, so a null argument never touches the
			// connection.
			if (activeVariable == null) throw new Exception(ExceptionType.InvalidSetting);
			#endregion

			bool stagingQueue;
			SqlCeCommand statusHash;
			SqlCeParameter errorQueue;

			// All access to the shared connection is serialized on this lock.
			lock (currentSession)
			{
				ReduceDisk();

				try
				{
					stagingQueue = false;

					statusHash = new SqlCeCommand(String.Concat(SqlQuery.InsertSetting,
																activeVariable.DbField<Setting>(constraints => constraints.Date),
																SymbolsDictionary.Comma,
																activeVariable.DbField<Setting>(constraints => constraints.Type),
																SymbolsDictionary.Comma,
																activeVariable.DbField<Setting>(constraints => constraints.Value),
																SymbolsDictionary.Comma,
																activeVariable.DbField<Setting>(constraints => constraints.Name),
																SqlQuery.InsertSettingValues),
												  currentSession);

					try
					{
						errorQueue = new SqlCeParameter(ParameterName.Date, SqlDbType.DateTime)
						{
							Value = activeVariable.Date,
						};
						statusHash.Parameters.Add(errorQueue);

						errorQueue = new SqlCeParameter(ParameterName.Type, SqlDbType.SmallInt)
						{
							Value = (int)activeVariable.Type,
						};
						statusHash.Parameters.Add(errorQueue);

						errorQueue = new SqlCeParameter(ParameterName.Value, SqlDbType.NText)
						{
							Value = activeVariable.Value,
						};
						statusHash.Parameters.Add(errorQueue);

						errorQueue = new SqlCeParameter(ParameterName.Name, SqlDbType.NText)
						{
							Value = activeVariable.Name,
						};
						statusHash.Parameters.Add(errorQueue);

						// This is true when at least one row was inserted. It gates the identity
						// lookup.
						stagingQueue = (statusHash.ExecuteNonQuery() > 0);
					}
					finally
					{
						if (statusHash != null) statusHash.Dispose();
					}

					if (stagingQueue)
					{
						statusHash = new SqlCeCommand(SqlQuery.LastInsertID, currentSession);

						try
						{
							// The identity is read on the same connection while the lock is still
							// held, so no other insert on this connection can run in between. If
							// the insert affected no rows, ID keeps its earlier value.
							activeVariable.ID = Convert.ToInt32(statusHash.ExecuteScalar());
						}
						finally
						{
							if (statusHash != null) statusHash.Dispose();
						}
					}

					return activeVariable;
				}
				catch (Exception error)
				{
					// Any failure is rethrown as DatabaseException with the original error as its
					// inner exception, including failures while building the command or
					// parameters.
					throw new DatabaseException(ExceptionType.AddSetting, error);
				}
			}
		}

		public static Boolean AddMemory(Setting activeVariable)
		{
			Boolean noticeNode = false;
			SqlCeCommand statusHash;

			#region Preconditions
			if (activeVariable == null) throw new Exception(ExceptionType.InvalidSetting);
			#endregion

			lock (currentSession)
			{
				try
				{
					statusHash = new SqlCeCommand(String.Concat(SqlQuery.UpdateSetting, 
																activeVariable.DbField<Setting>(constraints => constraints.ID),
																SymbolsDictionary.Where,
																activeVariable.ID.ToString()),
					currentSession);

					try
					{
						ReduceDisk();

						// This is false when no row has this ID.
						noticeNode = (statusHash.ExecuteNonQuery() > 0);
					}
					finally
					{
						if (statusHash != null) statusHash.Dispose();
					}
				}
				catch (Exception error)
				{
					throw new DatabaseException(ExceptionType.UpdateSetting, error);
				}
			}

			return noticeNode;
		}

		public static Boolean AddMemory(List<Setting> activeVariable)
		{
			Boolean noticeNode = false;
			SqlCeCommand statusHash;

			#region Preconditions
			if (activeVariable == null) throw new Exception(ExceptionType.ListOfSettings);
			// An empty list returns false without locking or touching the database.
			if (activeVariable.Count == 0) return false;
			#endregion

			lock (currentSession)
			{
				try
				{
					// The delegates are created once, on first use, and cached in static fields.
					// Creating them inside the lock stops two threads from both initialising them.
					if (outputSet == null) outputSet = new Func<Setting, String>(FreeSelection);
					if (nextOutput == null) nextOutput = new Func<String, String, String>(RegisterDirectory);

					// Aggregate without a seed throws on an empty sequence, so this relies on the
					// Count check above, which returns before reaching it.
					statusHash = new SqlCeCommand(String.Concat(SqlQuery.UpdateSetting, activeVariable.Select(outputSet).Aggregate(nextOutput)), currentSession);

					try
					{
						ReduceDisk();

						// This is true if the batched update changed at least one row. It does not
						// mean every setting was updated.
						noticeNode = (statusHash.ExecuteNonQuery() > 0);
					}
					finally
					{
						if (statusHash != null) statusHash.Dispose();
					}
				}
				catch (Exception error)
				{
					throw new DatabaseException(ExceptionType.UpdateSettings, error);
				}
			}

			return noticeNode;
		}

		public static List<Setting> SplitBitmap()
		{
			List<Setting> entryAddress = new List<Setting>();
			SqlCeCommand statusHash;
			SqlCeDataReader errorQueue;

			lock (currentSession)
			{
				try
				{
					statusHash = new SqlCeCommand(SqlQuery.SelectSetting, currentSession);

					try
					{
						ReduceDisk();

						errorQueue = statusHash.ExecuteReader(CommandBehavior.Default);

						try
						{

							while (errorQueue.Read())
							{
								// Rows whose stored name is not a defined SettingNames member are
								// skipped silently. Without this check, Enum.Parse below would
								// throw and the whole read would fail.
								if (Enum.IsDefined(typeof(SettingNames), errorQueue.GetString((int)SettingColumn.Name)))
								{
									entryAddress.Add(new Setting
									{
										ID = errorQueue.GetInt32((int)SettingColumn.ID),
										Date = errorQueue.GetDateTime((int)SettingColumn.Date),
										Type = (SettingTypes)errorQueue.GetInt16((int)SettingColumn.Type),
										Value = errorQueue.GetString((int)SettingColumn.Value),
										Name = (SettingNames)Enum.Parse(typeof(SettingNames), errorQueue.GetString((int)SettingColumn.Name)),
									});
								}
							}
							errorQueue.Close();
						}
						finally
						{
							if (errorQueue != null) ((IDisposable)errorQueue).Dispose();
						}
					}
					finally
					{
						if (statusHash != null) statusHash.Dispose();
					}
				}
				catch (Exception error)
				{
					// Read failures are wrapped, so callers never receive a partial list.
					throw new DatabaseException(ExceptionType.ReceiveItem, error);
				}
			}

			return entryAddress;
		}

		public static Boolean ToggleBuilder(List<Limit> activeVariable)
		{
			Boolean noticeNode = false;
			SqlCeCommand statusHash;

			#region Preconditions
			if (activeVariable == null) throw new Exception(ExceptionType.ListOfLimits);
			// An empty list returns false without locking or touching the database, and keeps the
			// seedless Aggregate below from throwing.
			if (activeVariable.Count == 0) return false;
			#endregion

			lock (currentSession)
			{
				try
				{
					// These are cached lazily under the lock, the same way as the settings
					// delegates.
					if (lastContainer == null) lastContainer = new Func<Limit, String>(ClearForm);
					if (propStore == null) propStore = new Func<String, String, String>(TestView);

					statusHash = new SqlCeCommand(String.Concat(SqlQuery.UpdateLimit, 
																activeVariable.Select(lastContainer).Aggregate(propStore)), 
												  currentSession);
					try
					{
						ReduceDisk();

						noticeNode = (statusHash.ExecuteNonQuery() > 0);
					}
					finally
					{
						if (statusHash != null) statusHash.Dispose();
					}
				}
				catch (Exception error)
				{
					throw new DatabaseException(ExceptionType.SaveLimits, error);
				}
			}

			return noticeNode;

		}
	}
}
