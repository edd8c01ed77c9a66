using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Text;
using Braneza.Hephaestus.Data;

namespace Hephaestus
{

	#region SettingManager

	/// <summary>
	/// Manages all <see cref="Setting"/> data within the database.
	/// </summary>
	internal static partial class BookmarkManager
	{

		/////////////////////
		#region FUNCTIONS
		/////////////////////


		#region DeleteSettings

		/// <summary>
		/// Deletes a list of <see cref="Setting"/> objects from the database.
		/// </summary>
		/// <param name="sessionHeader">The settings to be deleted.</param>
		/// <returns>Returns whether any rows are affected by the query.</returns>
		public static bool ListMenu(System.Collections.Generic.List<Setting> sessionHeader)
		{
			
			bool result = false;

			if (sessionHeader == null)
				throw new Exception("The list of settings must not be null.");

			// Returns false before building SQL, since an empty IN list would be invalid.
			if (sessionHeader.Count == 0)
				return result;

			#region SQL

			lock (nodeSet)
			{


				try
				{
					#region SQL

					// Builds one numbered parameter per setting; three settings give "DELETE FROM
					// [Setting] WHERE ([Name] IN (@name0, @name1, @name2))".
					String sql = String.Concat("DELETE FROM [Setting] WHERE ([Name] IN (");

					int index = 0;

					foreach (Setting setting in sessionHeader)
					{

						sql = String.Concat(sql, "@name", index.ToString());

						index++;

						if (index < sessionHeader.Count)
							sql = String.Concat(sql, ", ");

					}

					sql = String.Concat(sql, "))");

					#endregion


					using (SqlCeCommand command = new SqlCeCommand(sql, nodeSet))
					{

						index = 0;

						foreach (Setting setting in sessionHeader)
						{
							// Names must be numbered in the same order as in the SQL text above.
							command.Parameters.AddWithValue(String.Concat("@name", index.ToString()), setting.Name.ToString());

							index++;
						}

						CloseDirectory();

						result = (command.ExecuteNonQuery() > 0);
					}

				}
				catch (Exception ex)
				{

					throw new DatabaseException("Error deleting the setting node(s).", ex);

				}

			}

			#endregion


			return result;
		}

		#endregion


		#region GetSettings

		/// <summary>
		/// Creates a generic List of Setting objects.
		/// </summary>
		/// <returns>Returns the List of Setting objects.</returns>
		public static List<Setting> DetachStream()
		{
			
			List<Setting> array = new List<Setting>();

			#region SQL

			lock (nodeSet)
			{

				try
				{

					using (SqlCeCommand command = new SqlCeCommand("SELECT * FROM [Setting]", nodeSet))
					{

						CloseDirectory();

						// CloseConnection makes closing the reader also close nodeSet.
						using (SqlCeDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
						{
							while (reader.Read())
							{

								// Only rows whose name column exactly matches a SettingNames
								// member are returned; unmatched rows are skipped without error.
								// Enum.Parse is case-sensitive here, like IsDefined, so the two
								// checks agree.
								if (Enum.IsDefined(typeof(SettingNames), reader.GetString(2)))
								{

									Setting queue = new Setting();

									// Columns are read by position (0 ID, 1 Date, 2 Name, 4 Type
									// as Int16, 5 Value) from SELECT *, so reordering the table's
									// columns breaks this mapping.
									queue.ID = reader.GetInt32(0);

									queue.Date = reader.GetDateTime(1);

									queue.Type = (SettingTypes)reader.GetInt16(4);

									queue.Value = reader.GetString(5);

									queue.Name = ((SettingNames)Enum.Parse(typeof(SettingNames), reader.GetString(2), false));

									array.Add(queue);

								}
							}

							reader.Close();
						}
					}


				}
				catch (Exception ex)
				{

					throw new DatabaseException("Error getting the nodes from the setting section of the " +
						"database.", ex);

				}

			}

			#endregion


			return array;
		}

		#endregion


		#region ResetSettings

		/// <summary>
		/// Resets the SQL table.
		///		-Removes all old data from each table.
		///		-Resets table identities.
		///		-Inserts new data.
		/// </summary>
		/// <param name="sessionHeader">The limits to be inserted.</param>
		/// <returns>Returns the result of the operation.</returns>
		public static bool ProcessProcess(Limit[] sessionHeader)
		{
			
			try
			{

				#region CLEAR SQL

				CloseDirectory();


				lock (nodeSet)
				{

					using (SqlCeCommand command = new SqlCeCommand("DELETE FROM [Internal]", nodeSet))
					{
						int result = command.ExecuteNonQuery();
					}

					// Restarts numbering at 1 before the defaults are inserted.
					using (SqlCeCommand command = new SqlCeCommand("ALTER TABLE [Internal] ALTER COLUMN ID " +
						"IDENTITY(1,1)", nodeSet))
					{
						int result = command.ExecuteNonQuery();
					}
				}


				#endregion

				#region RESET SQL

				foreach (Limit setting in sessionHeader)
				{

					ShowWindow(setting);
				}


				lock (nodeSet)
				{

					// Reseeds after the inserts so new rows continue past the highest given ID;
					// IDs 1 to 12 give IDENTITY(13,1). An empty array makes Max throw, reported as
					// DatabaseException after the table has already been cleared.
					using (SqlCeCommand command = new SqlCeCommand("ALTER TABLE [Internal] ALTER COLUMN ID " +
						"IDENTITY(" + (sessionHeader.Max(limit => limit.ID) + 1).ToString() + ",1)", nodeSet))
					{
						int result = command.ExecuteNonQuery();
					}

					using (SqlCeCommand command = new SqlCeCommand("UPDATE [Table] SET [Count] = 0", nodeSet))
					{
						int result = command.ExecuteNonQuery();
					}
				}


				#endregion
			}
			catch (Exception ex)
			{

				throw new DatabaseException("Error processing the database setting node(s).", ex);

			}


			// Success always returns true; any failure throws instead.
			return true;
		}

		#endregion

		#region DeleteInternal

		/// <summary>
		/// Deletes a list of Limit objects from the database.
		/// </summary>
		/// <param name="sessionHeader">The limits to be deleted.</param>
		/// <returns>Returns whether any rows are affected by the query.</returns>
		public static bool CopyConnection(System.Collections.Generic.List<Limit> sessionHeader)
		{
			
			bool result = false;

			if (sessionHeader == null)
				throw new Exception("The list of limits must not be null.");

			if (sessionHeader.Count == 0)
				return result;

			#region SQL

			lock (nodeSet)
			{
				
				
				try
				{
					#region SQL

					// Same numbering as for settings: two limits give "([ID] IN (@id0, @id1))".
					String sql = String.Concat("DELETE FROM [Internal] WHERE ([ID] IN (");

					int index = 0;

					foreach (Limit setting in sessionHeader)
					{
						sql = String.Concat(sql, "@id", index.ToString());

						index++;

						if (index < sessionHeader.Count)
							sql = String.Concat(sql, ", ");
					}

					sql = String.Concat(sql, "))");

					#endregion
					
					
					using (SqlCeCommand command = new SqlCeCommand(sql, nodeSet))
					{

						index = 0;

						foreach (Limit setting in sessionHeader)
						{
							command.Parameters.AddWithValue(String.Concat("@id", index.ToString()), setting.ID);

							index++;
						}

						CloseDirectory();

						result = (command.ExecuteNonQuery() > 0);
					}

				}
				catch (Exception ex)
				{

					throw new DatabaseException("Error deleting the page node(s).", ex);

				}

			}

			#endregion


			return result;
		}

		#endregion

		#endregion
	}

	#endregion

}
