// Replacement of SQL Server Compact's client (System.Data.SqlServerCe) over SQLite: the upkeep of
// the database file (shrink, verify, repair) done with SQLite's VACUUM and integrity check.
using System;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// How <see cref="SqlCeEngine.Repair"/> treats rows it cannot read.
    /// </summary>
    public enum RepairOption
    {
        /// <summary>Every row must be recovered, or the repair fails.</summary>
        RecoverAllOrFail = 3
    }

    /// <summary>
    /// The upkeep of a database file, each call on a connection of its own.
    /// </summary>
    public sealed class SqlCeEngine
    {
        readonly string connectionString;

        /// <summary>
        /// Makes the engine for a database.
        /// </summary>
        /// <param name="connectionString">The SQL Server Compact connection string of the
        /// database (see <see cref="SqlCeConnection(string)"/>).</param>
        public SqlCeEngine(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Gives the free space of the file back: SQLite's VACUUM.
        /// </summary>
        public void Shrink()
        {
            Run(connectionString, "VACUUM");
        }

        /// <summary>
        /// Checks the file: SQLite's integrity check.
        /// </summary>
        /// <returns>True when the check finds nothing wrong; false when it finds damage or the
        /// file is not an SQLite database.</returns>
        public bool Verify()
        {
            try
            {
                return IsSound(connectionString);
            }
            catch (SqlCeException)
            {
                return false;
            }
        }

        /// <summary>
        /// Repairs the file by rebuilding it (VACUUM, which copies every row it can read into a
        /// new file), then checks it. As the only option is
        /// <see cref="RepairOption.RecoverAllOrFail"/>, a rebuild that fails or leaves the file
        /// unsound throws (with <see cref="SqlCeException.NativeError"/> 11, SQLite's code for a
        /// damaged file, when the rebuild itself succeeded).
        /// </summary>
        /// <param name="connectionString">The database to repair, or null for this engine's.</param>
        /// <param name="options">How unreadable rows are treated.</param>
        /// <exception cref="SqlCeException">The file could not be repaired.</exception>
        public void Repair(string connectionString, RepairOption options)
        {
            string target = connectionString ?? this.connectionString;
            Run(target, "VACUUM");
            if (!IsSound(target))
                throw new SqlCeException("The database could not be repaired.", 11, null);
        }

        /// <summary>
        /// Whether SQLite's integrity check of the database answers "ok".
        /// </summary>
        static bool IsSound(string connectionString)
        {
            object answer = Run(connectionString, "PRAGMA integrity_check");
            return string.Equals(answer as string, "ok", StringComparison.Ordinal);
        }

        /// <summary>
        /// Runs one statement on a connection of its own and gives the first value it answers.
        /// </summary>
        static object Run(string connectionString, string sql)
        {
            try
            {
                using (var connection = new SqliteConnection(SqlCeConnection.ToSqlite(connectionString)))
                {
                    connection.Open();
                    using (var command = new SqliteCommand(sql, connection))
                        return command.ExecuteScalar();
                }
            }
            catch (SqliteException e)
            {
                throw SqlCeException.From(e);
            }
        }
    }
}
