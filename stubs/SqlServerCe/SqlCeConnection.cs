// Replacement of SQL Server Compact's client (System.Data.SqlServerCe) over SQLite: a connection to
// the database file, an SQLite connection through Mono.Data.Sqlite.
//
// SQL Server Compact is native to Windows and does not run under Mono on Linux, so this assembly
// takes its place with the members that 003_Braneza (Hephaestus, Braneza.Hephaestus.Data) calls
// and no others: SqlCeConnection, SqlCeCommand, SqlCeParameter(Collection), SqlCeDataReader,
// SqlCeTransaction, SqlCeEngine, SqlCeException and the enums CommitMode and RepairOption. The
// file named by "Data Source" is an SQLite database; SQLite cannot read .sdf files. The T-SQL forms
// of the program's SQL that SQLite lacks are rewritten in SqlDialect.cs.
using System;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A connection to a database file.
    /// </summary>
    public sealed class SqlCeConnection : IDisposable
    {
        readonly SqliteConnection inner;

        /// <summary>
        /// Makes a closed connection from an SQL Server Compact connection string, such as
        /// <c>Data Source=\path\db.sdf;Password=...;Max Database Size=...</c>. Only
        /// <c>Data Source</c> is used, as the path of the SQLite file; the other keys (Password,
        /// Max Database Size, Persist Security Info, ...) have no meaning for SQLite and are
        /// ignored.
        /// </summary>
        /// <param name="connectionString">The SQL Server Compact connection string.</param>
        public SqlCeConnection(string connectionString)
        {
            inner = new SqliteConnection(ToSqlite(connectionString));
        }

        /// <summary>The SQLite connection this one hands on to.</summary>
        internal SqliteConnection Inner
        {
            get { return inner; }
        }

        /// <summary>
        /// Whether the connection is open or closed.
        /// </summary>
        public ConnectionState State
        {
            get { return inner.State; }
        }

        /// <summary>
        /// Opens the connection. As with SQL Server Compact, a missing database file is an error
        /// (the file is not created).
        /// </summary>
        public void Open()
        {
            try
            {
                inner.Open();
            }
            catch (SqliteException e)
            {
                throw SqlCeException.From(e);
            }
        }

        /// <summary>
        /// Closes the connection; closing a closed connection does nothing.
        /// </summary>
        public void Close()
        {
            inner.Close();
        }

        /// <summary>
        /// Begins a transaction on the open connection.
        /// </summary>
        public SqlCeTransaction BeginTransaction()
        {
            try
            {
                return new SqlCeTransaction(inner.BeginTransaction());
            }
            catch (SqliteException e)
            {
                throw SqlCeException.From(e);
            }
        }

        /// <summary>
        /// Begins a transaction on the open connection. SQLite's transactions are always
        /// serializable, so the level is not used (Mono.Data.Sqlite refuses the level
        /// ReadUncommitted, for one).
        /// </summary>
        /// <param name="isolationLevel">Ignored.</param>
        public SqlCeTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return BeginTransaction();
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Dispose()
        {
            inner.Dispose();
        }

        /// <summary>
        /// Turns an SQL Server Compact connection string into Mono.Data.Sqlite's: the path of
        /// <c>Data Source</c> (also spelled <c>DataSource</c>), as given, and FailIfMissing so that
        /// a missing file is an error as it is for SQL Server Compact; an empty string when there is
        /// no Data Source. Values may be quoted with
        /// " or '; an unclosed quote runs to the end of the string.
        /// </summary>
        internal static string ToSqlite(string connectionString)
        {
            string path = null;
            string text = connectionString ?? string.Empty;
            int i = 0;

            while (i < text.Length)
            {
                int eq = text.IndexOf('=', i);
                if (eq < 0)
                    break;
                string key = text.Substring(i, eq - i).Trim().Trim(';').Trim();

                // The value: quoted, or up to the next ';'.
                int j = eq + 1;
                while (j < text.Length && char.IsWhiteSpace(text[j]))
                    j++;
                string value;
                if (j < text.Length && (text[j] == '"' || text[j] == '\''))
                {
                    int close = text.IndexOf(text[j], j + 1);
                    if (close < 0)
                        close = text.Length;
                    value = text.Substring(j + 1, close - j - 1);
                    int semi = text.IndexOf(';', Math.Min(close, text.Length));
                    i = semi < 0 ? text.Length : semi + 1;
                }
                else
                {
                    int semi = text.IndexOf(';', j);
                    if (semi < 0)
                        semi = text.Length;
                    value = text.Substring(j, semi - j).Trim();
                    i = semi + 1;
                }

                string name = key.Replace(" ", string.Empty);
                if (string.Equals(name, "DataSource", StringComparison.OrdinalIgnoreCase))
                    path = value;
            }

            // Without a Data Source the string is left empty, and Open fails (not the constructor,
            // which the program calls in a static initializer).
            if (string.IsNullOrEmpty(path))
                return string.Empty;

            // Mono.Data.Sqlite reads its own connection string with the same quoting rules.
            return "Data Source=\"" + path.Replace("\"", "\"\"") + "\";FailIfMissing=True";
        }
    }
}
