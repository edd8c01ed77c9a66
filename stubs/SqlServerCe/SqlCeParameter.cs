// Replacement of SQL Server Compact's client (System.Data.SqlServerCe) over SQLite: the parameters
// of a command, bound to SQLite parameters when the command runs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A named parameter of a command, written <c>@name</c> in the SQL.
    /// </summary>
    public sealed class SqlCeParameter
    {
        readonly SqlDbType? type;

        /// <summary>
        /// Makes a parameter of the given name and type with no value yet.
        /// </summary>
        /// <param name="parameterName">The name, with or without the leading @.</param>
        /// <param name="dbType">The SQL type; the value is converted to it when the command runs
        /// (Float, NVarChar, NText, DateTime, SmallDateTime, Int, SmallInt, TinyInt).</param>
        public SqlCeParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            type = dbType;
        }

        /// <summary>
        /// Makes a parameter whose type follows its value (for AddWithValue).
        /// </summary>
        internal SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        /// <summary>
        /// The name of the parameter, as in the SQL (<c>@Date</c>); the @ may be left out.
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// The value; null or <see cref="DBNull.Value"/> is SQL NULL.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Makes the SQLite parameter for a run of the command: the name with its @, and the value
        /// converted to the parameter's type (an enum becomes its number, or its name for the
        /// text types).
        /// </summary>
        internal SqliteParameter ToSqlite()
        {
            string name = ParameterName ?? string.Empty;
            if (name.Length == 0 || (name[0] != '@' && name[0] != ':' && name[0] != '$'))
                name = "@" + name;

            object value = Value;
            if (value == null || value is DBNull)
                return new SqliteParameter(name, DBNull.Value);

            CultureInfo c = CultureInfo.InvariantCulture;
            if (type == null)
            {
                if (value is Enum)
                    value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), c);
                return new SqliteParameter(name, value);
            }

            switch (type.Value)
            {
                case SqlDbType.Float:
                    return new SqliteParameter(name, DbType.Double) { Value = Convert.ToDouble(value, c) };
                case SqlDbType.NVarChar:
                case SqlDbType.NText:
                    return new SqliteParameter(name, DbType.String) { Value = Convert.ToString(value, c) };
                case SqlDbType.DateTime:
                case SqlDbType.SmallDateTime:
                    return new SqliteParameter(name, DbType.DateTime) { Value = Convert.ToDateTime(value, c) };
                case SqlDbType.Int:
                    return new SqliteParameter(name, DbType.Int32) { Value = Convert.ToInt32(value, c) };
                case SqlDbType.SmallInt:
                    return new SqliteParameter(name, DbType.Int16) { Value = Convert.ToInt16(value, c) };
                case SqlDbType.TinyInt:
                    return new SqliteParameter(name, DbType.Byte) { Value = Convert.ToByte(value, c) };
                default:
                    return new SqliteParameter(name, value);
            }
        }
    }

    /// <summary>
    /// The parameters of a command (<see cref="SqlCeCommand.Parameters"/>).
    /// </summary>
    public sealed class SqlCeParameterCollection
    {
        readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        internal SqlCeParameterCollection()
        {
        }

        /// <summary>
        /// Adds a parameter.
        /// </summary>
        /// <param name="value">The parameter.</param>
        /// <returns>The parameter added.</returns>
        public SqlCeParameter Add(SqlCeParameter value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            items.Add(value);
            return value;
        }

        /// <summary>
        /// Adds a parameter of the given name and value; its type follows the value.
        /// </summary>
        /// <param name="parameterName">The name, as in the SQL (<c>@id0</c>).</param>
        /// <param name="value">The value.</param>
        /// <returns>The parameter added.</returns>
        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlCeParameter(parameterName, value));
        }

        /// <summary>
        /// Puts the parameters, with their current values, on an SQLite command.
        /// </summary>
        internal void BindTo(SqliteCommand command)
        {
            command.Parameters.Clear();
            foreach (SqlCeParameter p in items)
                command.Parameters.Add(p.ToSqlite());
        }
    }
}
