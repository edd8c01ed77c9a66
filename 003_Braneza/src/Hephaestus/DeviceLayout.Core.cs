using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

using Braneza.Hephaestus.Data;

namespace Hephaestus
{
    /// <summary>
    /// The connection and the life cycle of the database: open or create, upgrade, verify and
    /// repair, shrink, close, sizes.
    /// </summary>
    internal static partial class DeviceLayout
    {
        #region Connection
        /// <summary>
        /// The appSettings key of the program's configuration that names the database's folder.
        /// On the device the path was a hidden value of the code; here it is a setting.
        /// </summary>
        internal const string DatabasePathSetting = "DatabasePath";

        /// <summary>
        /// The folder used when the setting is missing: "Database" under the program's folder.
        /// </summary>
        internal const string DefaultDatabaseFolder = "Database";

        /// <summary>
        /// The name of the database file in its folder.
        /// </summary>
        internal const string DatabaseFileName = "Braneza.sdf";

        /// <summary>
        /// The shared connection. Every call locks on it, so one command runs at a time.
        /// </summary>
        internal static SqlCeConnection childName = new SqlCeConnection(ConnectionString(DatabaseFile()));

        /// <summary>
        /// The database file that the setting names; a relative folder lies under the program's
        /// folder.
        /// </summary>
        internal static FileInfo DatabaseFile()
        {
            string folder = ConfigurationManager.AppSettings[DatabasePathSetting];
            if (string.IsNullOrEmpty(folder))
                folder = DefaultDatabaseFolder;

            return new FileInfo(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder), DatabaseFileName));
        }

        /// <summary>
        /// The database file's path as UTF-8 bytes, which SortTemplate (DeviceLayout.cs) decodes.
        /// On the device these were a hidden value; here they name the file of the setting.
        /// </summary>
        internal static byte[] keywordsDisposed
        {
            get { return Encoding.UTF8.GetBytes(DatabaseFile().FullName); }
        }

        static string ConnectionString(FileInfo file)
        {
            return "Data Source=\"" + file.FullName + "\"";
        }

        /// <summary>
        /// Reopens the database if the connection is not open.
        /// </summary>
        internal static void FreePciture()
        {
            switch (childName.State)
            {
                case ConnectionState.Closed:

                    childName.Open();
                    break;

                case ConnectionState.Open:

                    break;

                default:

                    childName.Close();
                    childName.Open();
                    break;
            }
        }
        #endregion

        #region Life cycle
        /// <summary>
        /// Opens the database that the setting names, creating it with <see cref="Schema"/> when
        /// the file does not exist, then runs the <see cref="DatabaseUpdateAttribute"/> steps
        /// newer than the stored DBVersion setting in the order of their
        /// versions, storing the version after each. The progress gets the version of each step
        /// before it runs.
        /// </summary>
        /// <exception cref="DatabaseException">A step reported an error; the later steps do not
        /// run.</exception>
        public static void ConnectStub(ProgressDelegate progress)
        {
            FileInfo file = DatabaseFile();

            lock (childName)
            {
                childName.Close();
                childName = new SqlCeConnection(ConnectionString(file));
            }

            lock (childName)
            {
                if (!file.Exists)
                {
                    Directory.CreateDirectory(file.DirectoryName);
                    // SQLite takes an empty file as an empty database.
                    File.WriteAllBytes(file.FullName, new byte[0]);
                    FreePciture();

                    using (SqlCeTransaction transaction = childName.BeginTransaction())
                    {
                        foreach (string statement in Schema)
                            using (SqlCeCommand command = new SqlCeCommand(statement, childName, transaction))
                                command.ExecuteNonQuery();

                        transaction.Commit();
                    }
                }

                FreePciture();
            }

            int version = StoredVersion();

            IEnumerable<IGrouping<int, MethodInfo>> steps = typeof(DeviceLayout)
                .GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                .Where(ToggleControl)
                .GroupBy(DisableToolbar)
                .Where(step => step.Key > version)
                .OrderBy(step => step.Key);

            foreach (IGrouping<int, MethodInfo> step in steps)
            {
                if (progress != null)
                    progress(step.Key.ToString());

                foreach (MethodInfo method in step)
                {
                    DatabaseUpdateResults result = (DatabaseUpdateResults)method.Invoke(null, null);

                    if (result == DatabaseUpdateResults.Error)
                        throw new DatabaseException("Database update " + step.Key.ToString() + " (" + method.Name + ") failed.", null);
                }

                StoreVersion(step.Key);
            }
        }

        /// <summary>
        /// True when the method is an upgrade step.
        /// </summary>
        static bool ToggleControl(MethodInfo method) => method.GetCustomAttributes(typeof(DatabaseUpdateAttribute), false).Length > 0;

        /// <summary>
        /// The version of an upgrade step.
        /// </summary>
        static int DisableToolbar(MethodInfo method) => ((DatabaseUpdateAttribute)method.GetCustomAttributes(typeof(DatabaseUpdateAttribute), false)[0]).Version;

        /// <summary>
        /// The stored database version, 0 when none is stored.
        /// </summary>
        /// <summary>
        /// The stored name of SettingNames.DBVersion, the setting that holds the version.
        /// </summary>
        const string DBVersionName = "DBVersion";

        static int StoredVersion()
        {
            lock (childName)
            {
                using (SqlCeCommand command = new SqlCeCommand("SELECT [Value] FROM [Setting] WHERE [Name] = @Name", childName))
                {
                    command.Parameters.AddWithValue("@Name", DBVersionName);
                    FreePciture();

                    object value = command.ExecuteScalar();
                    return value == null || value is DBNull ? 0 : int.Parse((string)value);
                }
            }
        }

        static void StoreVersion(int version)
        {
            lock (childName)
            {
                FreePciture();

                using (SqlCeCommand command = new SqlCeCommand("UPDATE [Setting] SET [Date] = @Date, [Value] = @Value WHERE [Name] = @Name", childName))
                {
                    command.Parameters.Add(new SqlCeParameter("@Date", SqlDbType.DateTime) { Value = DateTime.Now });
                    command.Parameters.Add(new SqlCeParameter("@Value", SqlDbType.NVarChar) { Value = version.ToString() });
                    command.Parameters.Add(new SqlCeParameter("@Name", SqlDbType.NVarChar) { Value = DBVersionName });

                    if (command.ExecuteNonQuery() > 0)
                        return;
                }

                using (SqlCeCommand command = new SqlCeCommand("INSERT INTO [Setting] ([Date], [Type], [Value], [Name]) VALUES (@Date, @Type, @Value, @Name)", childName))
                {
                    command.Parameters.Add(new SqlCeParameter("@Date", SqlDbType.DateTime) { Value = DateTime.Now });
                    command.Parameters.Add(new SqlCeParameter("@Type", SqlDbType.SmallInt) { Value = (int)SettingTypes.String });
                    command.Parameters.Add(new SqlCeParameter("@Value", SqlDbType.NVarChar) { Value = version.ToString() });
                    command.Parameters.Add(new SqlCeParameter("@Name", SqlDbType.NVarChar) { Value = DBVersionName });
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Verifies the database and repairs it when the verification fails; a repaired database
        /// is logged as invalid.
        /// </summary>
        /// <exception cref="DatabaseException">The database could not be repaired.</exception>
        public static void AttachPath()
        {
            FileInfo databaseFile = DatabaseFile();
            bool repaired = false;

            SqlCeEngine engine = new SqlCeEngine(ConnectionString(databaseFile));

            lock (childName)
            {
                if (!engine.Verify())
                {
                    try
                    {
                        engine.Repair(null, RepairOption.RecoverAllOrFail);

                        repaired = true;
                    }
                    catch (SqlCeException e)
                    {
                        throw new DatabaseException("The local database is corrupted", e);
                    }
                }
            }

            if (repaired)
                LogInvalidDatabase();
        }

        /// <summary>
        /// Logs a repaired database as invalid (DeviceLayout.Core.Log.cs, with the Log entity).
        /// </summary>
        static partial void LogInvalidDatabase();

        /// <summary>
        /// Shrinks the database and returns its old and new size as a human readable string.
        /// </summary>
        public static string FormatReference()
        {
            FileInfo databaseFile = DatabaseFile();
            string sizeText = "Old database size: " + databaseFile.Length.ToString() + " bytes";

            SqlCeEngine engine = new SqlCeEngine(ConnectionString(databaseFile));

            lock (childName)
            {
                try
                {
                    engine.Shrink();
                }
                catch (Exception e)
                {
                    throw new DatabaseException("Error during the local database compress.", e);
                }
            }

            databaseFile.Refresh();
            sizeText = sizeText + Environment.NewLine + "New database size: " + databaseFile.Length.ToString() + " bytes";

            return sizeText;
        }

        /// <summary>
        /// Closes the connection; the next call reopens it.
        /// </summary>
        public static void PrintPackage()
        {
            lock (childName)
            {
                childName.Close();
            }
        }

        /// <summary>
        /// True when there is a database file to maintain.
        /// </summary>
        public static bool DeletePane()
        {
            return DatabaseFile().Exists;
        }

        /// <summary>
        /// The maintenance's check of the closed database: verify and repair.
        /// </summary>
        public static void PrintSolution()
        {
            AttachPath();
        }

        /// <summary>
        /// The size of the database file in bytes.
        /// </summary>
        public static long ConnectDomain
        {
            get { return DatabaseFile().Length; }
        }

        /// <summary>
        /// The largest size the database may grow to. On the device it is part of the hidden
        /// connection string, which is not in the repository, so reading it throws.
        /// </summary>
        public static long CopyToolbar
        {
            get { throw new NotSupportedException("The allowable database size is a hidden value of the connection string."); }
        }
        #endregion
    }

    /// <summary>
    /// The holder of the device's template database, which SortTemplate (DeviceLayout.cs) writes
    /// when the file is missing.
    /// </summary>
    internal static class PaneLayout
    {
        /// <summary>
        /// The template's bytes were embedded in the program and are not in the repository, so
        /// reading them throws; <see cref="DeviceLayout.ConnectStub"/> creates a new database with
        /// <see cref="DeviceLayout.Schema"/> instead.
        /// </summary>
        internal static byte[] QuoteProcess
        {
            get { throw new NotSupportedException("The template database is not in the repository."); }
        }
    }
}

namespace Hephaestus
{
    internal static partial class DeviceLayout
    {
        /// <summary>
        /// Runs the action on the shared connection, opened, under its lock; an error becomes a
        /// DatabaseException with the failure's text.
        /// </summary>
        static T OnConnection<T>(string failure, Func<T> action)
        {
            lock (childName)
            {
                try
                {
                    FreePciture();
                    return action();
                }
                catch (Exception e)
                {
                    throw new DatabaseException(failure, e);
                }
            }
        }

        /// <summary>
        /// Inserts a row of the columns into the table, with parameters named after the columns
        /// (addParameters adds them), and gives its new ID. The caller holds the lock on
        /// childName.
        /// </summary>
        static int InsertRow(string table, List<string> columns, Action<SqlCeCommand> addParameters)
        {
            using (SqlCeCommand command = new SqlCeCommand("INSERT INTO [" + table + "] ([" + string.Join("], [", columns.ToArray()) + "]) VALUES (@" + string.Join(", @", columns.ToArray()) + ")", childName))
            {
                addParameters(command);
                command.ExecuteNonQuery();
            }

            using (SqlCeCommand command = new SqlCeCommand("SELECT @@IDENTITY", childName))
                return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Sets the columns of the table's row whose idColumn is id, with parameters named after
        /// the columns (addParameters adds them); true when a row was changed. The caller holds
        /// the lock on childName.
        /// </summary>
        static bool UpdateRow(string table, List<string> columns, string idColumn, int id, Action<SqlCeCommand> addParameters)
        {
            using (SqlCeCommand command = new SqlCeCommand("UPDATE [" + table + "] SET " + string.Join(", ", columns.Select(column => "[" + column + "] = @" + column).ToArray()) + " WHERE [" + idColumn + "] = @ID", childName))
            {
                addParameters(command);
                command.Parameters.Add(new SqlCeParameter("@ID", SqlDbType.Int) { Value = id });

                return command.ExecuteNonQuery() > 0;
            }
        }
    }
}
