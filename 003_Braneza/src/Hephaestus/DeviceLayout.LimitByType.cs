namespace Hephaestus {
    using Braneza.Hephaestus.Data;
    using Braneza.Hephaestus.Misc;
    using System;
    using System.Data.SqlServerCe;

    internal static partial class DeviceLayout {
        /// <summary>
        /// This returns the single Limit record for the given category, or null when none exists.
        /// The lock is held for the whole query.
        /// </summary>
        public static Limit CloneDockingPane(LimitTypes type) {
            Limit limit = null;
            // childName is both the lock target and the connection passed to the command. Holding
            // it keeps other callers that lock the same object from using the connection while
            // this reader is open.
            lock (childName) {
                try {
                    // The category enters the SQL text as its underlying integer. For example, a
                    // LimitTypes member with value 3 yields "...=3 ORDER BY Name ASC". The column
                    // name comes from the Type property through DbField, so renaming that mapping
                    // changes this filter.
                    SqlCeCommand command = new SqlCeCommand("SELECT * FROM LimitContainer WHERE " + ClassExtensions.DbField<Limit>(new Limit(), (Limit l) => l.Type) + "=" + ((int)type).ToString() + " ORDER BY Name ASC", childName);
                    try {
                        // This runs inside the try, so any exception it raises is also wrapped as
                        // a query failure.
                        FreePciture();
                        SqlCeDataReader reader = command.ExecuteReader();
                        try {
                            while (reader.Read()) {
                                int column = 0;
                                Limit entry = new Limit();
                                // The reads are positional, so they rely on the table's physical
                                // column order as returned by SELECT *: ID, Date, L0-L39, H0-H39,
                                // Type, Name, A0-A39, B0-B39. That is 2 + 40 + 40 + 2 + 40 + 40 =
                                // 164 columns. Adding, dropping or reordering a column in
                                // LimitContainer shifts every later read.
                                entry.ID = reader.GetInt32(column++);
                                entry.Date = reader.GetDateTime(column++);
                                // Each limit value must be stored as a real (single-precision)
                                // column for GetFloat to succeed. A float (double) column throws
                                // an invalid cast instead of converting.
                                entry.L0 = reader.GetFloat(column++);
                                entry.L1 = reader.GetFloat(column++);
                                entry.L2 = reader.GetFloat(column++);
                                entry.L3 = reader.GetFloat(column++);
                                entry.L4 = reader.GetFloat(column++);
                                entry.L5 = reader.GetFloat(column++);
                                entry.L6 = reader.GetFloat(column++);
                                entry.L7 = reader.GetFloat(column++);
                                entry.L8 = reader.GetFloat(column++);
                                entry.L9 = reader.GetFloat(column++);
                                entry.L10 = reader.GetFloat(column++);
                                entry.L11 = reader.GetFloat(column++);
                                entry.L12 = reader.GetFloat(column++);
                                entry.L13 = reader.GetFloat(column++);
                                entry.L14 = reader.GetFloat(column++);
                                entry.L15 = reader.GetFloat(column++);
                                entry.L16 = reader.GetFloat(column++);
                                entry.L17 = reader.GetFloat(column++);
                                entry.L18 = reader.GetFloat(column++);
                                entry.L19 = reader.GetFloat(column++);
                                entry.L20 = reader.GetFloat(column++);
                                entry.L21 = reader.GetFloat(column++);
                                entry.L22 = reader.GetFloat(column++);
                                entry.L23 = reader.GetFloat(column++);
                                entry.L24 = reader.GetFloat(column++);
                                entry.L25 = reader.GetFloat(column++);
                                entry.L26 = reader.GetFloat(column++);
                                entry.L27 = reader.GetFloat(column++);
                                entry.L28 = reader.GetFloat(column++);
                                entry.L29 = reader.GetFloat(column++);
                                entry.L30 = reader.GetFloat(column++);
                                entry.L31 = reader.GetFloat(column++);
                                entry.L32 = reader.GetFloat(column++);
                                entry.L33 = reader.GetFloat(column++);
                                entry.L34 = reader.GetFloat(column++);
                                entry.L35 = reader.GetFloat(column++);
                                entry.L36 = reader.GetFloat(column++);
                                entry.L37 = reader.GetFloat(column++);
                                entry.L38 = reader.GetFloat(column++);
                                entry.L39 = reader.GetFloat(column++);
                                entry.H0 = reader.GetFloat(column++);
                                entry.H1 = reader.GetFloat(column++);
                                entry.H2 = reader.GetFloat(column++);
                                entry.H3 = reader.GetFloat(column++);
                                entry.H4 = reader.GetFloat(column++);
                                entry.H5 = reader.GetFloat(column++);
                                entry.H6 = reader.GetFloat(column++);
                                entry.H7 = reader.GetFloat(column++);
                                entry.H8 = reader.GetFloat(column++);
                                entry.H9 = reader.GetFloat(column++);
                                entry.H10 = reader.GetFloat(column++);
                                entry.H11 = reader.GetFloat(column++);
                                entry.H12 = reader.GetFloat(column++);
                                entry.H13 = reader.GetFloat(column++);
                                entry.H14 = reader.GetFloat(column++);
                                entry.H15 = reader.GetFloat(column++);
                                entry.H16 = reader.GetFloat(column++);
                                entry.H17 = reader.GetFloat(column++);
                                entry.H18 = reader.GetFloat(column++);
                                entry.H19 = reader.GetFloat(column++);
                                entry.H20 = reader.GetFloat(column++);
                                entry.H21 = reader.GetFloat(column++);
                                entry.H22 = reader.GetFloat(column++);
                                entry.H23 = reader.GetFloat(column++);
                                entry.H24 = reader.GetFloat(column++);
                                entry.H25 = reader.GetFloat(column++);
                                entry.H26 = reader.GetFloat(column++);
                                entry.H27 = reader.GetFloat(column++);
                                entry.H28 = reader.GetFloat(column++);
                                entry.H29 = reader.GetFloat(column++);
                                entry.H30 = reader.GetFloat(column++);
                                entry.H31 = reader.GetFloat(column++);
                                entry.H32 = reader.GetFloat(column++);
                                entry.H33 = reader.GetFloat(column++);
                                entry.H34 = reader.GetFloat(column++);
                                entry.H35 = reader.GetFloat(column++);
                                entry.H36 = reader.GetFloat(column++);
                                entry.H37 = reader.GetFloat(column++);
                                entry.H38 = reader.GetFloat(column++);
                                entry.H39 = reader.GetFloat(column++);
                                // Type sits between the H and A series and is read as a 16-bit
                                // integer. The column must therefore be smallint, or GetInt16
                                // throws an invalid cast. The value is cast to LimitTypes without
                                // any range check.
                                entry.Type = (LimitTypes)reader.GetInt16(column++);
                                // GetString and GetFloat throw on a NULL cell, so every column of
                                // a matching row must hold a value. A NULL anywhere makes the
                                // whole call fail as a query error.
                                entry.Name = reader.GetString(column++);
                                entry.A0 = reader.GetFloat(column++);
                                entry.A1 = reader.GetFloat(column++);
                                entry.A2 = reader.GetFloat(column++);
                                entry.A3 = reader.GetFloat(column++);
                                entry.A4 = reader.GetFloat(column++);
                                entry.A5 = reader.GetFloat(column++);
                                entry.A6 = reader.GetFloat(column++);
                                entry.A7 = reader.GetFloat(column++);
                                entry.A8 = reader.GetFloat(column++);
                                entry.A9 = reader.GetFloat(column++);
                                entry.A10 = reader.GetFloat(column++);
                                entry.A11 = reader.GetFloat(column++);
                                entry.A12 = reader.GetFloat(column++);
                                entry.A13 = reader.GetFloat(column++);
                                entry.A14 = reader.GetFloat(column++);
                                entry.A15 = reader.GetFloat(column++);
                                entry.A16 = reader.GetFloat(column++);
                                entry.A17 = reader.GetFloat(column++);
                                entry.A18 = reader.GetFloat(column++);
                                entry.A19 = reader.GetFloat(column++);
                                entry.A20 = reader.GetFloat(column++);
                                entry.A21 = reader.GetFloat(column++);
                                entry.A22 = reader.GetFloat(column++);
                                entry.A23 = reader.GetFloat(column++);
                                entry.A24 = reader.GetFloat(column++);
                                entry.A25 = reader.GetFloat(column++);
                                entry.A26 = reader.GetFloat(column++);
                                entry.A27 = reader.GetFloat(column++);
                                entry.A28 = reader.GetFloat(column++);
                                entry.A29 = reader.GetFloat(column++);
                                entry.A30 = reader.GetFloat(column++);
                                entry.A31 = reader.GetFloat(column++);
                                entry.A32 = reader.GetFloat(column++);
                                entry.A33 = reader.GetFloat(column++);
                                entry.A34 = reader.GetFloat(column++);
                                entry.A35 = reader.GetFloat(column++);
                                entry.A36 = reader.GetFloat(column++);
                                entry.A37 = reader.GetFloat(column++);
                                entry.A38 = reader.GetFloat(column++);
                                entry.A39 = reader.GetFloat(column++);
                                entry.B0 = reader.GetFloat(column++);
                                entry.B1 = reader.GetFloat(column++);
                                entry.B2 = reader.GetFloat(column++);
                                entry.B3 = reader.GetFloat(column++);
                                entry.B4 = reader.GetFloat(column++);
                                entry.B5 = reader.GetFloat(column++);
                                entry.B6 = reader.GetFloat(column++);
                                entry.B7 = reader.GetFloat(column++);
                                entry.B8 = reader.GetFloat(column++);
                                entry.B9 = reader.GetFloat(column++);
                                entry.B10 = reader.GetFloat(column++);
                                entry.B11 = reader.GetFloat(column++);
                                entry.B12 = reader.GetFloat(column++);
                                entry.B13 = reader.GetFloat(column++);
                                entry.B14 = reader.GetFloat(column++);
                                entry.B15 = reader.GetFloat(column++);
                                entry.B16 = reader.GetFloat(column++);
                                entry.B17 = reader.GetFloat(column++);
                                entry.B18 = reader.GetFloat(column++);
                                entry.B19 = reader.GetFloat(column++);
                                entry.B20 = reader.GetFloat(column++);
                                entry.B21 = reader.GetFloat(column++);
                                entry.B22 = reader.GetFloat(column++);
                                entry.B23 = reader.GetFloat(column++);
                                entry.B24 = reader.GetFloat(column++);
                                entry.B25 = reader.GetFloat(column++);
                                entry.B26 = reader.GetFloat(column++);
                                entry.B27 = reader.GetFloat(column++);
                                entry.B28 = reader.GetFloat(column++);
                                entry.B29 = reader.GetFloat(column++);
                                entry.B30 = reader.GetFloat(column++);
                                entry.B31 = reader.GetFloat(column++);
                                entry.B32 = reader.GetFloat(column++);
                                entry.B33 = reader.GetFloat(column++);
                                entry.B34 = reader.GetFloat(column++);
                                entry.B35 = reader.GetFloat(column++);
                                entry.B36 = reader.GetFloat(column++);
                                entry.B37 = reader.GetFloat(column++);
                                entry.B38 = reader.GetFloat(column++);
                                entry.B39 = reader.GetFloat(column++);
                                // Each row overwrites the previous one, so the rows are ordered by
                                // Name ascending and the result is the record with the greatest
                                // Name in the category. Two rows with the same Name come back in
                                // no defined order, so either may win.
                                limit = entry;
                            }
                            // The reader is closed explicitly after the last row and is still
                            // disposed in the finally block, so an exception part-way through a
                            // row also releases it.
                            reader.Close();
                        } finally {
                            if (reader != null)
                                reader.Dispose();
                        }
                    } finally {
                        // The command is disposed whether or not execution or reading succeeded.
                        // The connection itself is not disposed here.
                        command.Dispose();
                    }
                } catch (Exception e) {
                    // Every failure inside the lock is rethrown as a DatabaseException with the
                    // original as its inner exception. That includes command creation, read
                    // errors, invalid casts and NULL cells. Callers see one exception type for all
                    // of them.
                    throw new DatabaseException("Error executing database query.", e);
                }
            }
            // If no row matches the category, this is still null, and callers must handle that.
            return limit;
        }
    }
}
