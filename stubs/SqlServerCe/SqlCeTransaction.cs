// Replacement of SQL Server Compact's client (System.Data.SqlServerCe) over SQLite: a transaction
// of a connection, an SQLite transaction.
using System;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// When the changes of a transaction are written to the file. SQLite writes them at every
    /// commit, so both values commit the same way.
    /// </summary>
    public enum CommitMode
    {
        /// <summary>The changes are written later.</summary>
        Deferred = 0,

        /// <summary>The changes are written at the commit.</summary>
        Immediate = 1
    }

    /// <summary>
    /// A transaction begun by <see cref="SqlCeConnection.BeginTransaction()"/>. Disposing it
    /// without a commit rolls it back.
    /// </summary>
    public sealed class SqlCeTransaction : IDisposable
    {
        readonly SqliteTransaction inner;

        internal SqlCeTransaction(SqliteTransaction inner)
        {
            this.inner = inner;
        }

        /// <summary>The SQLite transaction this one hands on to.</summary>
        internal SqliteTransaction Inner
        {
            get { return inner; }
        }

        /// <summary>
        /// Commits the transaction.
        /// </summary>
        public void Commit()
        {
            try
            {
                inner.Commit();
            }
            catch (SqliteException e)
            {
                throw SqlCeException.From(e);
            }
        }

        /// <summary>
        /// Commits the transaction; SQLite writes the changes at once whatever the mode.
        /// </summary>
        /// <param name="mode">Ignored.</param>
        public void Commit(CommitMode mode)
        {
            Commit();
        }

        /// <summary>
        /// Ends the transaction, rolling it back if it was neither committed nor rolled back.
        /// </summary>
        public void Dispose()
        {
            try
            {
                inner.Dispose();
            }
            catch (SqliteException e)
            {
                throw SqlCeException.From(e);
            }
        }
    }
}
