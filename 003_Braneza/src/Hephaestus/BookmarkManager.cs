/*
 * Inserts one Calibration row into the SessionHeaders table of a SQL Server CE database and writes
 * the generated identity back onto the same object. RegisterVector locks the shared connection
 * nodeSet and calls CloseDirectory. It then builds a parameterised INSERT whose column names come
 * from DbField and whose values are bound as named parameters. If a row was written, it reads
 * @@IDENTITY on the same connection. Both commands run inside one lock, so other code that also
 * locks nodeSet cannot run its own insert between them. Failures inside the try are rethrown as
 * DatabaseException with the original as the inner exception.
 */
using System;
using System.Data.SqlServerCe;
using Braneza.Hephaestus.Data;

namespace Hephaestus
{
	/// <summary>
	/// Abstraction over the underlying database.
	/// </summary>
	static partial class BookmarkManager
	{
		/// <summary>
		/// Returns the same instance it was given, not a copy. Its ID is set only when the insert
		/// reports at least one affected row; otherwise ID keeps whatever value the caller put
		/// there, so callers must not assume the ID changed.
		/// </summary>
		public static Calibration RegisterVector(Calibration sessionHeader)
		{
			// The null check sits outside the try block, so a null argument surfaces as a plain
			// Exception rather than a DatabaseException. No lock is taken and no database work
			// starts.
			if (sessionHeader == null) {
				throw new Exception ("!");
			}

			// nodeSet is both the lock object and the connection given to each SqlCeCommand.
			// Holding it across the insert and the identity query keeps the pair together for any
			// code that locks on the same object.
			lock (nodeSet) {
				try {
					// Runs before any command is built and inside the try, so an exception it
					// throws is also wrapped as DatabaseException and the insert is skipped.
					CloseDirectory ();

					// Records whether the INSERT affected any row, which decides whether the
					// identity is read back.
					bool wasStateInDb;
					{
						// Column names come from DbField for each property (Date, then C0 through
						// C39) and are wrapped in square brackets, while the VALUES side uses
						// fixed parameter names. The two lists are matched by position, so both
						// must keep the same 41 entries in the same order. Adding or removing a
						// property means editing the column list, the VALUES list and the
						// parameter block together.
						string query =
							"INSERT INTO SessionHeaders (" +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.Date) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C0) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C1) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C2) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C3) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C4) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C5) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C6) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C7) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C8) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C9) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C10) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C11) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C12) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C13) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C14) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C15) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C16) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C17) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C18) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C19) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C20) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C21) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C22) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C23) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C24) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C25) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C26) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C27) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C28) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C29) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C30) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C31) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C32) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C33) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C34) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C35) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C36) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C37) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C38) + "], " +
							"[" + Braneza.Hephaestus.Misc.ClassExtensions.DbField<Calibration>(sessionHeader, c => c.C39) + "])" +
							"VALUES(" +
							"@" + "Date" + ", " +
							"@" + "C0" + ", " +
							"@" + "C1" + ", " +
							"@" + "C2" + ", " +
							"@" + "C3" + ", " +
							"@" + "C4" + ", " +
							"@" + "C5" + ", " +
							"@" + "C6" + ", " +
							"@" + "C7" + ", " +
							"@" + "C8" + ", " +
							"@" + "C9" + ", " +
							"@" + "C10" + ", " +
							"@" + "C11" + ", " +
							"@" + "C12" + ", " +
							"@" + "C13" + ", " +
							"@" + "C14" + ", " +
							"@" + "C15" + ", " +
							"@" + "C16" + ", " +
							"@" + "C17" + ", " +
							"@" + "C18" + ", " +
							"@" + "C19" + ", " +
							"@" + "C20" + ", " +
							"@" + "C21" + ", " +
							"@" + "C22" + ", " +
							"@" + "C23" + ", " +
							"@" + "C24" + ", " +
							"@" + "C25" + ", " +
							"@" + "C26" + ", " +
							"@" + "C27" + ", " +
							"@" + "C28" + ", " +
							"@" + "C29" + ", " +
							"@" + "C30" + ", " +
							"@" + "C31" + ", " +
							"@" + "C32" + ", " +
							"@" + "C33" + ", " +
							"@" + "C34" + ", " +
							"@" + "C35" + ", " +
							"@" + "C36" + ", " +
							"@" + "C37" + ", " +
							"@" + "C38" + ", " +
							"@" + "C39" + "";
						// The Calibration values are bound as parameters, not concatenated into
						// the SQL text, so only the column names returned by DbField become part
						// of the statement itself.
						using (var cmd = new SqlCeCommand(query, nodeSet)) {
							// One variable is reused for every parameter, but each step assigns a
							// new SqlCeParameter before adding it, so parameters already in the
							// collection are not overwritten.
							SqlCeParameter param;
							{
								// Date is bound as DateTime; each C value below is bound as
								// SqlDbType.Float, which holds a double-precision number.
								param = new SqlCeParameter("@"+"Date", System.Data.SqlDbType.DateTime);
								param.Value = sessionHeader.Date;
								cmd.Parameters.Add(param);
							}param = new SqlCeParameter("@"+"C0", System.Data.SqlDbType.Float);
							// The C0 to C39 block repeats one pattern: create a parameter named
							// "@" plus the property name, copy the matching property into it, and
							// add it to cmd.Parameters. Each name must match its placeholder in
							// the VALUES list exactly.
							param.Value = sessionHeader.C0;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C1", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C1;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C2", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C2;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C3", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C3;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C4", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C4;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C5", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C5;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C6", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C6;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C7", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C7;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C8", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C8;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C9", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C9;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C10", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C10;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C11", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C11;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C12", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C12;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C13", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C13;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C14", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C14;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C15", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C15;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C16", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C16;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C17", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C17;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C18", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C18;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C19", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C19;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C20", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C20;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C21", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C21;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C22", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C22;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C23", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C23;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C24", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C24;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C25", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C25;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C26", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C26;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C27", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C27;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C28", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C28;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C29", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C29;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C30", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C30;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C31", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C31;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C32", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C32;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C33", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C33;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C34", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C34;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C35", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C35;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C36", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C36;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C37", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C37;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C38", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C38;
							cmd.Parameters.Add(param);param = new SqlCeParameter("@"+"C39", System.Data.SqlDbType.Float);
							param.Value = sessionHeader.C39;
							cmd.Parameters.Add(param);
							// ExecuteNonQuery returns the number of affected rows. For this
							// single-row insert, 1 gives true and 0 gives false, which skips the
							// identity step.
							wasStateInDb = cmd.ExecuteNonQuery () > 0;
						}
					}

					// When no row was written, nothing is read back and the object's ID is left as
					// it was.
					if (wasStateInDb) {
						// @@IDENTITY gives the last identity value generated on this connection.
						// This is why the same nodeSet connection is used and why the query runs
						// before the lock is released.
						string query = "SELECT @@IDENTITY";
						// ExecuteScalar returns the identity as an object, and Convert.ToInt32
						// turns it into the int ID. A value outside the Int32 range throws an
						// OverflowException, which the catch below wraps.
						using (SqlCeCommand cmd = new SqlCeCommand (query, nodeSet))
							sessionHeader.ID = Convert.ToInt32 (cmd.ExecuteScalar ());
					}

					// Returns the argument itself, now carrying its new ID if the insert wrote a
					// row.
					return sessionHeader;
				} catch (Exception ex) {
					// Each exception from CloseDirectory, the insert or the identity read is
					// wrapped here with the original kept as InnerException. Callers should catch
					// DatabaseException and inspect InnerException for the underlying SqlCe or
					// conversion error.
					throw new DatabaseException ("Unable to identify segment.", ex);
				} finally {
				}
			}
		}
	}
}
