using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using Thalia.DB;
using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;
 
namespace Hephaestus {

	/// <summary>
	/// Static calibration/toolbox database interface.
	/// </summary>
	internal static partial class DeviceLayout {
 
		#region Calibration

		/// <summary>
		/// Loads every calibration record. Column 0 is the ID, 1 the date, and 2 to 41 map to C0 to
		/// C39, so a schema change must keep these ordinals. An empty table gives an empty list,
		/// and any failure is rethrown as a DatabaseException.
		/// </summary>
		public static List<Calibration> BatchBuildStub() {
			List<Calibration> result = new List<Calibration>();
			// Locking on childName makes all methods in this class take turns on the same
			// connection object.
			lock(childName) {
				try {
					using(SqlCeCommand com = new SqlCeCommand(Strings.ListCalibrations, childName)) {
						// With CloseConnection, the connection is closed as soon as the reader is
						// closed or disposed.
						FreePciture(); using(SqlCeDataReader reader = com.ExecuteReader(CommandBehavior.CloseConnection)) {
							while(reader.Read()) {
								result.Add(new Calibration() {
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
							// The list is sorted in memory after reading, so larger IDs come first
							// whatever order the query returns.
							result = result.OrderByDescending(item => item.ID).ToList();
						}
					}
				}
				catch(Exception e) {
					throw new DatabaseException(Strings.DBListCalibrationsException, e);
				}
 
			}
			return result;
		}
 
		#endregion
 
		#region Toolbox
		/// <summary>
		/// Stores all factor sets in one command. It returns true for an empty list without
		/// touching the database. Otherwise it returns true only if at least one row was affected.
		/// </summary>
		public static bool AddPlugin(List<Factor> factors) {
			bool result = false;
			// A null list throws a plain Exception here, before the lock, not a DatabaseException.
			if(factors == null) throw new Exception(Strings.DBFactorPropException);
			// This early return is needed because Aggregate without a seed throws on an empty
			// sequence.
			if (factors.Count == 0) return true;
			lock(childName) {
				try {
                    string format = Strings.AddToolsTempFileName;
                    // The delegates are cached in static fields on first use and reused on later
                    // calls.
                    if (managerID == null) managerID = DeletePlugin;
                    IEnumerable<string> toolEntities = factors.Select(managerID);
                    if (pathEnabled == null) pathEnabled = SaveCommand;
                    // Aggregate folds the per-factor strings pairwise. With one factor, its string
                    // is used unchanged.
                    using (SqlCeCommand com = new SqlCeCommand(DeviceList.EnableReference(format, toolEntities.Aggregate(pathEnabled)), childName)) {
						FreePciture(); result = com.ExecuteNonQuery() > 0;
					}
				}
				catch (Exception e) {
					throw new DatabaseException(Strings.DBAddFactorException, e);
				}
			}
			return result;
		}
  
		/// <summary>
		/// Reads all factor sets. Column 0 is the ID, 1 the date, and 2 the level, stored as Int16
		/// and cast to FactorLevels. Columns 3 to 42 map to F0 to F39.
		/// </summary>
		public static List<Factor> ListToolbox() {
			List<Factor> result = new List<Factor>();
			lock(childName) {
				try {
					using(SqlCeCommand com = new SqlCeCommand(Strings.ListToolsQuery, childName)) {
						FreePciture(); using(SqlCeDataReader reader = com.ExecuteReader(CommandBehavior.CloseConnection)) {
							while(reader.Read()) {
								result.Add(new Factor() {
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
							// The check avoids closing a reader twice. Dispose still runs
							// afterwards.
							if (reader.IsClosed == false) reader.Close();
						}
					}
				}
				catch(Exception e) {
					throw new DatabaseException(Strings.DBListToolboxException, e);
				}
 
			}
			return result;
		}
 
		/// <summary>
		/// Returns the factor set whose level equals arg, or null if no row matches. If several
		/// rows come back, the last one read wins.
		/// </summary>
		internal static Factor JoinMenu(FactorLevels arg) {
			Factor result = null;
			lock(childName) {
				try {
					// ToArray works on a copy, so overwriting slots 2 to 6 leaves the shared
					// column-name list untouched.
					string[] args = Strings.DevicesColumnnamesCoils.ToArray();
					args[2] = Strings.Level;
                    args[3] = new Factor().DbField(x => x.Level);
                    args[4] = Strings.IsEqual;
                    // The level is written into the query text as its integer value. For example,
                    // a level whose value is 3 becomes "3".
                    args[5] = ((int)arg).ToString();
                    args[6] = Strings.OneResult;
					using(SqlCeCommand com = new SqlCeCommand(Strings.ReadToolsByLevel(args), childName)) {
						FreePciture(); using(SqlCeDataReader reader = com.ExecuteReader(CommandBehavior.CloseConnection)) {
							while(reader.Read()) {
								result = new Factor() {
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
							}
							if (reader.IsClosed == false) reader.Close();
						}
					}
				}
				catch (Exception e) {
					throw new DatabaseException(Strings.DBReadToolsByLevelException, e);
				}
			}
			return result;
		}
 
		#endregion
 
 	}
}
