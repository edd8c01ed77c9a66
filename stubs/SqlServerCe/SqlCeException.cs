// Replacement of SQL Server Compact's client (System.Data.SqlServerCe) over SQLite: the error that
// every failure of the database engine surfaces as.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// An error of the database engine. Here it carries an SQLite error: <see cref="NativeError"/>
    /// is SQLite's result code (for example 1 for an SQL error, 19 for a broken constraint, 26 for
    /// a file that is not a database) and the message is SQLite's.
    /// </summary>
    [Serializable]
    public class SqlCeException : DbException
    {
        readonly int nativeError;

        /// <summary>
        /// Makes the error from a message and the engine's error code.
        /// </summary>
        /// <param name="message">The text of the error.</param>
        /// <param name="nativeError">The engine's error code.</param>
        /// <param name="inner">The error of SQLite that caused this one, or null.</param>
        internal SqlCeException(string message, int nativeError, Exception inner)
            : base(message, inner)
        {
            this.nativeError = nativeError;
        }

        /// <summary>
        /// The engine's error code: SQLite's result code.
        /// </summary>
        public int NativeError
        {
            get { return nativeError; }
        }

        /// <summary>
        /// Turns an error of Mono.Data.Sqlite into a <see cref="SqlCeException"/>.
        /// </summary>
        internal static SqlCeException From(SqliteException e)
        {
            return new SqlCeException(e.Message, (int)e.ErrorCode, e);
        }
    }
}
