// Replacement of SQL Server Compact's client (System.Data.SqlServerCe) over SQLite: the rows of a
// query, read from an SQLite reader with the conversions that SQLite's loose typing needs.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// The rows of a query (<see cref="SqlCeCommand.ExecuteReader()"/>), read forwards.
    /// SQLite keeps a value in the storage class it was given rather than in its column's type, so
    /// the getters convert: an integer to Int16, Byte or Boolean, an integer or real to Single, a
    /// stored date text (or Julian day number) to DateTime. A NULL makes every getter but
    /// <see cref="IsDBNull"/> and <see cref="GetValue"/> throw <see cref="SqlNullValueException"/>,
    /// as SQL Server Compact does.
    /// </summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        readonly SqliteDataReader inner;
        readonly SqliteCommand command;

        /// <summary>
        /// Wraps SQLite's reader; <paramref name="command"/>, the SQLite command that made it, is
        /// disposed when the reader is closed.
        /// </summary>
        internal SqlCeDataReader(SqliteDataReader inner, SqliteCommand command)
        {
            this.inner = inner;
            this.command = command;
        }

        /// <summary>
        /// Moves to the next row.
        /// </summary>
        /// <returns>Whether there was a next row.</returns>
        public override bool Read()
        {
            try
            {
                return inner.Read();
            }
            catch (SqliteException e)
            {
                throw SqlCeException.From(e);
            }
        }

        /// <summary>
        /// Closes the reader, and its connection if the command was run with
        /// <see cref="CommandBehavior.CloseConnection"/>.
        /// </summary>
        public override void Close()
        {
            inner.Close();
            command.Dispose();
        }

        /// <summary>
        /// Whether the reader is closed.
        /// </summary>
        public override bool IsClosed
        {
            get { return inner.IsClosed; }
        }

        /// <summary>
        /// Whether the value of column <paramref name="ordinal"/> is NULL.
        /// </summary>
        public override bool IsDBNull(int ordinal)
        {
            return inner.IsDBNull(ordinal);
        }

        /// <summary>
        /// The value of a column as SQLite gives it, or <see cref="DBNull.Value"/>.
        /// </summary>
        public override object GetValue(int ordinal)
        {
            return inner.GetValue(ordinal);
        }

        /// <summary>The value of a column as an Int32.</summary>
        public override int GetInt32(int ordinal)
        {
            return Convert.ToInt32(Value(ordinal), Invariant);
        }

        /// <summary>The value of a column as an Int16.</summary>
        public override short GetInt16(int ordinal)
        {
            return Convert.ToInt16(Value(ordinal), Invariant);
        }

        /// <summary>The value of a column as a Byte.</summary>
        public override byte GetByte(int ordinal)
        {
            return Convert.ToByte(Value(ordinal), Invariant);
        }

        /// <summary>The value of a column as a Single (SQLite stores reals as doubles).</summary>
        public override float GetFloat(int ordinal)
        {
            return Convert.ToSingle(Value(ordinal), Invariant);
        }

        /// <summary>The value of a column as a Double.</summary>
        public override double GetDouble(int ordinal)
        {
            return Convert.ToDouble(Value(ordinal), Invariant);
        }

        /// <summary>The value of a column as a String.</summary>
        public override string GetString(int ordinal)
        {
            return Convert.ToString(Value(ordinal), Invariant);
        }

        /// <summary>
        /// The value of a column as a Boolean: an integer is true when it is not 0, a text
        /// "true"/"false" or a number.
        /// </summary>
        public override bool GetBoolean(int ordinal)
        {
            object value = Value(ordinal);
            string text = value as string;
            if (text != null)
            {
                long number;
                if (long.TryParse(text, NumberStyles.Integer, Invariant, out number))
                    return number != 0;
                return bool.Parse(text);
            }
            return Convert.ToBoolean(value, Invariant);
        }

        /// <summary>
        /// The value of a column as a DateTime: a date as Mono.Data.Sqlite stores it (ISO 8601
        /// text), another text date, or a real as a Julian day number.
        /// </summary>
        public override DateTime GetDateTime(int ordinal)
        {
            object value = Value(ordinal);
            if (value is DateTime)
                return (DateTime)value;
            string text = value as string;
            if (text != null)
                return DateTime.Parse(text, Invariant, DateTimeStyles.AllowWhiteSpaces);
            if (value is double)
                return DateTime.FromOADate((double)value - 2415018.5);
            throw new InvalidCastException("The value of column " + ordinal + " is not a date.");
        }

        /// <summary>
        /// Copies bytes of a binary column into <paramref name="buffer"/>; with a null buffer,
        /// gives the length of the value.
        /// </summary>
        /// <param name="ordinal">The column.</param>
        /// <param name="dataOffset">Where in the value to start.</param>
        /// <param name="buffer">Where to copy to, or null.</param>
        /// <param name="bufferOffset">Where in the buffer to start.</param>
        /// <param name="length">How many bytes to copy at most.</param>
        /// <returns>The number of bytes copied, or the length of the value.</returns>
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            byte[] bytes = Value(ordinal) as byte[];
            if (bytes == null)
                throw new InvalidCastException("The value of column " + ordinal + " is not binary.");
            if (buffer == null)
                return bytes.Length;
            if (dataOffset >= bytes.Length)
                return 0;
            int count = (int)Math.Min(length, bytes.Length - dataOffset);
            Array.Copy(bytes, dataOffset, buffer, bufferOffset, count);
            return count;
        }

        /// <summary>
        /// The value of a column; a NULL throws.
        /// </summary>
        object Value(int ordinal)
        {
            object value = inner.GetValue(ordinal);
            if (value == null || value is DBNull)
                throw new SqlNullValueException("The value of column " + ordinal + " is NULL.");
            return value;
        }

        // The members below are required by DbDataReader; the program does not call them. They
        // hand on to SQLite's reader unchanged.

        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override int Depth { get { return inner.Depth; } }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override int FieldCount { get { return inner.FieldCount; } }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override bool HasRows { get { return inner.HasRows; } }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override object this[int ordinal] { get { return inner[ordinal]; } }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override object this[string name] { get { return inner[name]; } }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override IEnumerator GetEnumerator() { return inner.GetEnumerator(); }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        /// <summary>Not called by the program; as SQLite's reader.</summary>
        public override bool NextResult() { return inner.NextResult(); }
    }
}
