// Replacement of SQL Server Compact's client (System.Data.SqlServerCe) over SQLite: an SQL command
// on a connection, run as an SQLite command after its SQL is rewritten (SqlDialect.cs).
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// An SQL command, with <c>@name</c> parameters, on a connection.
    /// </summary>
    public sealed class SqlCeCommand : IDisposable
    {
        // Behaviours that are left to SQL Server Compact: KeyInfo would make SQLite's reader add
        // hidden key columns, and SequentialAccess has no use for SQLite, whose values are read
        // whole in any order.
        const CommandBehavior Dropped = CommandBehavior.KeyInfo | CommandBehavior.SequentialAccess;

        readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        /// <summary>
        /// Makes a command on a connection.
        /// </summary>
        /// <param name="commandText">The SQL.</param>
        /// <param name="connection">The connection it runs on.</param>
        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        /// <summary>
        /// Makes a command on a connection, in a transaction of that connection.
        /// </summary>
        /// <param name="commandText">The SQL.</param>
        /// <param name="connection">The connection it runs on.</param>
        /// <param name="transaction">The transaction it runs in.</param>
        public SqlCeCommand(string commandText, SqlCeConnection connection, SqlCeTransaction transaction)
            : this(commandText, connection)
        {
            Transaction = transaction;
        }

        /// <summary>
        /// The SQL, in SQL Server Compact's dialect.
        /// </summary>
        public string CommandText { get; set; }

        /// <summary>
        /// The connection the command runs on.
        /// </summary>
        public SqlCeConnection Connection { get; set; }

        /// <summary>
        /// The transaction the command runs in, or null.
        /// </summary>
        public SqlCeTransaction Transaction { get; set; }

        /// <summary>
        /// The parameters of the command.
        /// </summary>
        public SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// Runs the command.
        /// </summary>
        /// <returns>The number of rows changed.</returns>
        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Prepare())
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                catch (SqliteException e)
                {
                    throw SqlCeException.From(e);
                }
            }
        }

        /// <summary>
        /// Runs the command and gives the first column of its first row, or null when there is
        /// no row. An integer that fits an Int32 is given as an Int32, as SQL Server Compact gives
        /// COUNT(*) and int columns (SQLite gives every integer as an Int64).
        /// </summary>
        public object ExecuteScalar()
        {
            object value;
            using (SqliteCommand command = Prepare())
            {
                try
                {
                    value = command.ExecuteScalar();
                }
                catch (SqliteException e)
                {
                    throw SqlCeException.From(e);
                }
            }

            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                return (int)(long)value;
            return value;
        }

        /// <summary>
        /// Runs the command and gives its rows.
        /// </summary>
        public SqlCeDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        /// <summary>
        /// Runs the command and gives its rows. CloseConnection, SingleResult and SingleRow have
        /// their meaning; KeyInfo and SequentialAccess are not needed with SQLite and are left
        /// out.
        /// </summary>
        /// <param name="behavior">How the rows are read.</param>
        public SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            // The SQLite command lives as long as its reader, which disposes it when it is closed.
            SqliteCommand command = Prepare();
            try
            {
                return new SqlCeDataReader(command.ExecuteReader(behavior & ~Dropped), command);
            }
            catch (SqliteException e)
            {
                command.Dispose();
                throw SqlCeException.From(e);
            }
        }

        /// <summary>
        /// Ends the command. The connection stays as it is.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Makes the SQLite command for one run: the rewritten SQL, the connection, the
        /// transaction and the parameters with their current values.
        /// </summary>
        SqliteCommand Prepare()
        {
            if (Connection == null)
                throw new InvalidOperationException("The command has no connection.");

            var command = new SqliteCommand(SqlDialect.Translate(CommandText), Connection.Inner);
            if (Transaction != null)
                command.Transaction = Transaction.Inner;
            parameters.BindTo(command);
            return command;
        }
    }
}
