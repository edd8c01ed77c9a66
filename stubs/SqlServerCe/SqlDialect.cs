// Replacement of SQL Server Compact's client (System.Data.SqlServerCe) over SQLite: rewrites the
// T-SQL / SQL Server Compact forms of the program's SQL that SQLite lacks, just before the text goes
// to SQLite. The program's SQL stays as written in its source.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// The rewriting of SQL Server Compact SQL into SQLite SQL. Only the forms that occur in
    /// 003_Braneza are handled (file:line of 003_Braneza/src/Hephaestus/):
    /// <list type="bullet">
    /// <item><c>@@IDENTITY</c> becomes <c>last_insert_rowid()</c>
    /// (DeviceLayout.Settings.cs:50, DeviceLayout.LogInsert.cs:109, BookmarkManager.cs:233, MenuItemQueue.QCLookup.cs:504).</item>
    /// <item><c>IDENT_CURRENT('t')</c>, the last identity value given in table t, becomes
    /// <c>(SELECT seq FROM sqlite_sequence WHERE name = 't')</c>, SQLite's record of the last
    /// AUTOINCREMENT value (DeviceLayout.LogInsert.cs:52).</item>
    /// <item><c>SELECT TOP n ...</c> / <c>SELECT TOP (n) ...</c> becomes <c>SELECT ... LIMIT n</c>
    /// (MenuItemQueue.LimitByType.cs:29).</item>
    /// <item><c>WITH (NOLOCK)</c> is dropped (DeviceLayout.Settings.cs:143).</item>
    /// <item><c>DELETE t WHERE</c> becomes <c>DELETE FROM t WHERE</c> and <c>INSERT t (...)</c>
    /// becomes <c>INSERT INTO t (...)</c> (DeviceLayout.cs:79, 166, 278, 333, 388, 444, 525).</item>
    /// <item>In CREATE TABLE: a table named <c>#name</c> (a T-SQL temporary table) is made a
    /// <c>TEMP</c> table, and <c>INT IDENTITY(s, i)</c> becomes
    /// <c>INTEGER PRIMARY KEY AUTOINCREMENT</c>, SQLite's only counting column (the seed and step
    /// are not kept: the code has only (1, 1)); <c>ON [PRIMARY]</c> after CREATE TABLE and CREATE
    /// INDEX is dropped (DeviceLayout.Settings.cs:184, 187, 207).</item>
    /// <item><c>DROP INDEX [t].[i]</c> becomes <c>DROP INDEX [i]</c> (DeviceLayout.Settings.cs:202).</item>
    /// <item><c>ALTER TABLE t ALTER COLUMN c IDENTITY(s, i)</c>, which reseeds the counter so that
    /// the next row gets s, becomes a rewrite of t's row in <c>sqlite_sequence</c> to s - 1
    /// (BookmarkManager.SettingsLimits.cs:225, 250).</item>
    /// <item>A date literal <c>'MM/dd/yyyy'</c>, which SQL Server Compact converts when comparing
    /// it with a datetime column, becomes <c>'yyyy-MM-dd'</c>, the form in which dates are stored
    /// here, so that text comparison orders it right (MenuItemQueue.Logs.cs:189).</item>
    /// </list>
    /// Not rewritten: square-bracket names, <c>@name</c> parameters and the column
    /// types of SQL Server Compact (nvarchar(n), ntext, image, float, datetime, bit, int, ...) are
    /// SQLite SQL already. String literals are left untouched by every rule but the date one.
    /// </summary>
    internal static class SqlDialect
    {
        const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        // A table or column name: [bracketed] or plain.
        const string Name = @"(?:\[[^\]]*\]|[A-Za-z_#][\w#]*)";

        // A string literal put aside while the rules run: \u0001 number \u0002.
        static readonly Regex Literal = new Regex("'(?:[^']|'')*'", Options);
        static readonly Regex Placeholder = new Regex("\u0001(\\d+)\u0002", Options);
        static readonly Regex UsDate = new Regex(@"^'(\d{2})/(\d{2})/(\d{4})'$", Options);

        static readonly Regex Identity = new Regex(@"@@IDENTITY\b", Options);
        static readonly Regex IdentCurrent = new Regex(@"\bIDENT_CURRENT\s*\(\s*\u0001(\d+)\u0002\s*\)", Options);
        static readonly Regex NoLock = new Regex(@"\s*\bWITH\s*\(\s*NOLOCK\s*\)", Options);
        static readonly Regex DeleteNoFrom = new Regex(@"\bDELETE\s+(?!FROM\b)(" + Name + @")(?=\s+WHERE\b|\s*$)", Options);
        static readonly Regex InsertNoInto = new Regex(@"\bINSERT\s+(?!INTO\b)(" + Name + @")\s*\(", Options);
        static readonly Regex CreateTempTable = new Regex(@"\bCREATE\s+TABLE\s+(\[#[^\]]*\]|#\w+)", Options);
        static readonly Regex IdentityColumn = new Regex(@"\bINT(?:EGER)?\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", Options);
        static readonly Regex OnPrimary = new Regex(@"\s+ON\s+\[?PRIMARY\]?(?=\s*(?:;|$))", Options);
        static readonly Regex DropIndex = new Regex(@"\bDROP\s+INDEX\s+" + Name + @"\s*\.\s*(" + Name + ")", Options);
        static readonly Regex Reseed = new Regex(@"^\s*ALTER\s+TABLE\s+(" + Name + @")\s+ALTER\s+COLUMN\s+" + Name + @"\s+IDENTITY\s*\(\s*(\d+)\s*,\s*\d+\s*\)\s*$", Options);
        static readonly Regex Top = new Regex(@"^(\s*SELECT\s+)TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))\s+", Options);

        /// <summary>
        /// Rewrites one command text, which may hold several statements separated by ';'.
        /// </summary>
        /// <param name="sql">The program's SQL.</param>
        /// <returns>The SQL for SQLite.</returns>
        public static string Translate(string sql)
        {
            if (string.IsNullOrEmpty(sql))
                return sql;

            // Put the string literals aside, so that no rule looks into them and a ';' inside one
            // does not split a statement.
            var literals = new List<string>();
            string text = Literal.Replace(sql, m =>
            {
                literals.Add(m.Value);
                return "\u0001" + (literals.Count - 1).ToString(CultureInfo.InvariantCulture) + "\u0002";
            });

            text = Identity.Replace(text, "last_insert_rowid()");
            text = IdentCurrent.Replace(text, m =>
                "(SELECT seq FROM sqlite_sequence WHERE name = " + literals[int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)] + ")");
            text = NoLock.Replace(text, string.Empty);
            text = DeleteNoFrom.Replace(text, "DELETE FROM $1");
            text = InsertNoInto.Replace(text, "INSERT INTO $1 (");
            text = CreateTempTable.Replace(text, "CREATE TEMP TABLE $1");
            text = IdentityColumn.Replace(text, "INTEGER PRIMARY KEY AUTOINCREMENT");
            text = DropIndex.Replace(text, "DROP INDEX $1");

            // Rules that work on whole statements.
            string[] statements = text.Split(';');
            for (int i = 0; i < statements.Length; i++)
            {
                string s = OnPrimary.Replace(statements[i], string.Empty);

                Match m = Top.Match(s);
                if (m.Success)
                {
                    string n = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                    s = m.Groups[1].Value + s.Substring(m.Length).TrimEnd() + " LIMIT " + n;
                }

                m = Reseed.Match(s);
                if (m.Success)
                {
                    string table = m.Groups[1].Value.Trim('[', ']').Replace("'", "''");
                    long next = long.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
                    s = "DELETE FROM sqlite_sequence WHERE name = '" + table + "'; " +
                        "INSERT INTO sqlite_sequence (name, seq) VALUES ('" + table + "', " +
                        (next - 1).ToString(CultureInfo.InvariantCulture) + ")";
                }

                statements[i] = s;
            }
            text = string.Join(";", statements);

            return Placeholder.Replace(text, m =>
            {
                string literal = literals[int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)];
                Match d = UsDate.Match(literal);
                return d.Success ? "'" + d.Groups[3].Value + "-" + d.Groups[1].Value + "-" + d.Groups[2].Value + "'" : literal;
            });
        }
    }
}
