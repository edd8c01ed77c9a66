/*
 * Runs numbered updates against a SQL Server Compact database and writes batches of Log entries to
 * it. The static fields build one shared SqlCeConnection from strings fetched by numeric id.
 * Before that connection is first used, the static constructor writes an embedded byte array to
 * the database path if no file exists there. Each method tagged with DatabaseUpdate returns
 * Success, ConditionNotMet or Failure. The SQL ones lock the shared connection, call ReduceDisk,
 * run a scalar check and, when it returns 1, run a follow-up command. The others save default or
 * adjusted Limit records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using System.Data.SqlServerCe;
using System.IO;

namespace Hephaestus
{
    internal static partial class MenuItemQueue
    {
        /// <summary>
        /// Field initializers run in textual order before the static constructor body, so
        /// activeVariable, nextPath, lastNode and activeTimer must stay above lastVariable, which
        /// reads them.
        /// </summary>
        private static string activeVariable = AssemblyFactory.ExtractIcon(30450);

        private static string nextPath = AssemblyFactory.ExtractIcon(30469);

        private static string lastNode = AssemblyFactory.ExtractIcon(30486);

        /// <summary>
        /// Holds the Base64 bytes whose UTF-8 text is the database file path; both
        /// generatorInitialized and SortToolbar decode the same bytes, so they name the same file.
        /// </summary>
        private static readonly byte[] activeTimer = Convert.FromBase64String(AssemblyFactory.ExtractIcon(30511));

        private static readonly string generatorInitialized = Encoding.UTF8.GetString(activeTimer);

        /// <summary>
        /// The connection string comes from TreeNodeStream.ClearProject given these five parts in
        /// this order, with the decoded file path in second place; reordering the array changes the
        /// string passed to the connection.
        /// </summary>
        private static readonly string lastVariable = TreeNodeStream.ClearProject(
            new[] {lastNode, generatorInitialized, AssemblyFactory.ExtractIcon(30568), activeVariable, nextPath});

        /// <summary>
        /// This single connection is shared by every SQL method here and also serves as their lock
        /// object, so only one thread at a time runs commands through it.
        /// </summary>
        private static readonly SqlCeConnection currentSession = new SqlCeConnection(lastVariable);

        private static readonly Dictionary<string, Strings> currentName = new Dictionary<string, Strings>();

        /// <summary>
        /// Runs once, before the first member access, so the database file exists before any update
        /// or log write; the FileInfo that SortToolbar returns is discarded.
        /// </summary>
        static MenuItemQueue()
        {
            SortToolbar();
        }

        /// <summary>
        /// Writes DatabaseProvider.AttachPciture to the decoded path only when no file exists
        /// there, so an existing database is never overwritten; the returned FileInfo describes the
        /// file in either case.
        /// </summary>
        private static FileInfo SortToolbar()
        {
            // If the decoded path is relative, FileInfo resolves it against the process's current
            // directory.
            var fileInfo = new FileInfo(Encoding.UTF8.GetString(activeTimer));

            if (!fileInfo.Exists)
                using (var fileStream = new FileStream(fileInfo.FullName, FileMode.Create, FileAccess.Write))
                {
                    byte[] source = DatabaseProvider.AttachPciture;

                    fileStream.Write(source, 0, source.Length);
                }

            return fileInfo;
        }

        /// <summary>
        /// Update 14: the scalar query with id 1467 decides whether the command with id 1695 runs.
        /// A result of 1 runs it and returns Success; any other integer returns ConditionNotMet.
        /// </summary>
        [DatabaseUpdate(14)]
        public static DatabaseUpdateResults EnableCommand()
        {
            // Holding the lock across both commands stops another thread from using the shared
            // connection between the check and the change.
            lock (MenuItemQueue.currentSession)
            {
                try
                {
                    bool flag = false;

                    string queryString = AssemblyFactory.ExtractIcon(1467);

                    using (SqlCeCommand sqlCeCommand = new SqlCeCommand(queryString, MenuItemQueue.currentSession))
                    {
                        ReduceDisk();

                        // ExecuteScalar returns an object; a null or non-int result makes this
                        // unboxing throw, which the catch below turns into Failure. For example, a
                        // result of 0 gives flag false and ConditionNotMet.
                        flag = (int)sqlCeCommand.ExecuteScalar() == 1;
                    }

                    if (flag)
                    {
                        string commandText = AssemblyFactory.ExtractIcon(1695);

                        using (SqlCeCommand sqlCeCommand2 = new SqlCeCommand(commandText, MenuItemQueue.currentSession))
                        {
                            sqlCeCommand2.ExecuteNonQuery();
                        }

                        return DatabaseUpdateResults.Success;
                    }

                    return DatabaseUpdateResults.ConditionNotMet;
                }
                catch (Exception)
                {
                    // Every exception, from the SQL or the cast, is swallowed here and reported
                    // only as Failure.
                    return DatabaseUpdateResults.Failure;
                }
            }
        }
        /// <summary>
        /// Update 13 follows the same check-then-run pattern, with query id 2057 and command id
        /// 2283.
        /// </summary>
        [DatabaseUpdate(13)]
        public static DatabaseUpdateResults CopyDeployment()
        {
            lock (MenuItemQueue.currentSession)
            {
                try
                {
                    bool flag = false;

                    string queryString = AssemblyFactory.ExtractIcon(2057);

                    using (SqlCeCommand sqlCeCommand = new SqlCeCommand(queryString, MenuItemQueue.currentSession))
                    {
                        ReduceDisk();

                        flag = (int)sqlCeCommand.ExecuteScalar() == 1;
                    }

                    if (flag)
                    {
                        string commandText = AssemblyFactory.ExtractIcon(2283);

                        using (SqlCeCommand sqlCeCommand2 = new SqlCeCommand(commandText, MenuItemQueue.currentSession))
                        {
                            sqlCeCommand2.ExecuteNonQuery();
                        }

                        return DatabaseUpdateResults.Success;
                    }

                    return DatabaseUpdateResults.ConditionNotMet;
                }
                catch (Exception)
                {
                    return DatabaseUpdateResults.Failure;
                }
            }
        }
        /// <summary>
        /// Update 12 follows the same pattern, with query id 2501 and command id 2735.
        /// </summary>
        [DatabaseUpdate(12)]

        public static DatabaseUpdateResults CheckMenu()
        {
            lock (MenuItemQueue.currentSession)
            {
                try
                {
                    bool flag = false;

                    string queryString = AssemblyFactory.ExtractIcon(2501);

                    using (SqlCeCommand sqlCeCommand = new SqlCeCommand(queryString, MenuItemQueue.currentSession))
                    {
                        ReduceDisk();

                        flag = (int)sqlCeCommand.ExecuteScalar() == 1;
                    }

                    if (flag)
                    {
                        string commandText = AssemblyFactory.ExtractIcon(2735);
                        using (SqlCeCommand sqlCeCommand2 = new SqlCeCommand(commandText, MenuItemQueue.currentSession))
                        {
                            sqlCeCommand2.ExecuteNonQuery();
                        }

                        return DatabaseUpdateResults.Success;
                    }

                    return DatabaseUpdateResults.ConditionNotMet;
                }
                catch (Exception)
                {
                    return DatabaseUpdateResults.Failure;
                }
            }
        }
        /// <summary>
        /// Update 10 follows the same pattern, with query id 7687 and command id 7925.
        /// </summary>
        [DatabaseUpdate(10)]
        public static DatabaseUpdateResults LoadXmlFile()
        {
            lock (MenuItemQueue.currentSession)
            {
                try
                {
                    bool flag = false;

                    string queryString = AssemblyFactory.ExtractIcon(7687);
                    using (SqlCeCommand sqlCeCommand = new SqlCeCommand(queryString, MenuItemQueue.currentSession))
                    {
                        ReduceDisk();

                        flag = (int)sqlCeCommand.ExecuteScalar() == 1;
                    }

                    if (flag)
                    {
                        string commandText = AssemblyFactory.ExtractIcon(7925);
                        using (SqlCeCommand sqlCeCommand2 = new SqlCeCommand(commandText, MenuItemQueue.currentSession))
                        {
                            sqlCeCommand2.ExecuteNonQuery();
                        }

                        return DatabaseUpdateResults.Success;
                    }

                    return DatabaseUpdateResults.ConditionNotMet;
                }
                catch (Exception)
                {
                    return DatabaseUpdateResults.Failure;
                }
            }
        }
        /// <summary>
        /// Update 11 differs from the others: a check result other than 1 skips the command but
        /// still yields Success, so the result is Failure only when an exception is thrown.
        /// </summary>
        [DatabaseUpdate(11)]
        public static DatabaseUpdateResults ListOutline()
        {
            var patch = DatabaseUpdateResults.Failure;

            lock (MenuItemQueue.currentSession)
            {
                try
                {
                    string text =
                        AssemblyFactory.ExtractIcon(2909);

                    using (SqlCeCommand sqlCeCommand = new SqlCeCommand(text, MenuItemQueue.currentSession))
                    {
                        ReduceDisk();

                        bool flag = (int)sqlCeCommand.ExecuteScalar() == 1;

                        // Both branches set Success; only the else branch also runs command 3119.
                        if (!flag)
                            patch = DatabaseUpdateResults.Success;

                        else
                        {
                            string commandText = AssemblyFactory.ExtractIcon(3119);

                            using (SqlCeCommand sqlCeCommand2 = new SqlCeCommand(commandText, MenuItemQueue.currentSession))
                            {
                                sqlCeCommand2.ExecuteNonQuery();
                            }

                            patch = DatabaseUpdateResults.Success;
                        }
                    }
                }
                catch (Exception)
                {
                    patch = DatabaseUpdateResults.Failure;
                }
            }

            // Ten default Limits are saved in this order: Dog, Cat, Control, Horse, LT4 through
            // LT8, then Human. These saves run after the lock is released and outside the try, so
            // an exception from Save reaches the caller instead of becoming Failure.
            if (patch == DatabaseUpdateResults.Success)
            {
                Limit limit = Braneza.Hephaestus.Data.Limits.Instance.Save(
                    Braneza.Hephaestus.Data.Limits.DogDefault);
                Braneza.Hephaestus.Data.Limits.Instance.Save(
                    Braneza.Hephaestus.Data.Limits.CatDefault);
                Limit limit2 = Braneza.Hephaestus.Data.Limits.Instance.Save(
                    Braneza.Hephaestus.Data.Limits.ControlDefault);
                Limit limit3 = Braneza.Hephaestus.Data.Limits.Instance.Save(
                    Braneza.Hephaestus.Data.Limits.HorseDefault);
                Limit limit4 = Braneza.Hephaestus.Data.Limits.Instance.Save(
                    Braneza.Hephaestus.Data.Limits.LT4Default);
                Limit limit5 = Braneza.Hephaestus.Data.Limits.Instance.Save(
                    Braneza.Hephaestus.Data.Limits.LT5Default);
                Braneza.Hephaestus.Data.Limits.Instance.Save(
                    Braneza.Hephaestus.Data.Limits.LT6Default);
                Limit limit6 = Braneza.Hephaestus.Data.Limits.Instance.Save(
                    Braneza.Hephaestus.Data.Limits.LT7Default);
                Limit limit7 = Braneza.Hephaestus.Data.Limits.Instance.Save(
                    Braneza.Hephaestus.Data.Limits.LT8Default);
                Limit limit8 = Braneza.Hephaestus.Data.Limits.Instance.Save(
                    Braneza.Hephaestus.Data.Limits.HumanDefault);
            }

            return patch;
        }

        /// <summary>
        /// Update 18 saves only HorseDefault and does not take the connection lock; any exception
        /// from Save becomes Failure.
        /// </summary>
        [DatabaseUpdate(18)]
        public static DatabaseUpdateResults ResolveSymbol()
        {
            try
            {
                Limit limit = Limits.Instance.Save(Limits.HorseDefault);
            }
            catch (Exception)
            {
                return DatabaseUpdateResults.Failure;
            }

            return DatabaseUpdateResults.Success;
        }
        /// <summary>
        /// Update 17 follows the same check-then-run pattern, with query id 1116 and command id
        /// 1346.
        /// </summary>
        [DatabaseUpdate(17)]
        public static DatabaseUpdateResults OrderBitmap()
        {
            lock (MenuItemQueue.currentSession)
            {
                try
                {
                    bool flag = false;

                    string text =
                        AssemblyFactory.ExtractIcon(
                            1116);

                    using (SqlCeCommand sqlCeCommand = new SqlCeCommand(text, MenuItemQueue.currentSession))
                    {
                        ReduceDisk();

                        flag = (int)sqlCeCommand.ExecuteScalar() == 1;
                    }

                    if (flag)
                    {
                        string commandText =
                            AssemblyFactory.ExtractIcon(
                                1346);
                        using (SqlCeCommand sqlCeCommand2 = new SqlCeCommand(commandText, MenuItemQueue.currentSession))
                        {
                            sqlCeCommand2.ExecuteNonQuery();
                        }

                        return DatabaseUpdateResults.Success;
                    }

                    return DatabaseUpdateResults.ConditionNotMet;
                }
                catch (Exception)
                {
                    return DatabaseUpdateResults.Failure;
                }
            }
        }

        /// <summary>
        /// Update 16 saves five defaults in order: Dog, Cat, Control, Horse, Human. The first
        /// exception stops the remaining saves and returns Failure, and this method does not undo
        /// the saves already made.
        /// </summary>
        [DatabaseUpdate(16)]
        public static DatabaseUpdateResults GenerateActivator()
        {
            try
            {
                Limits.Instance.Save(Limits.DogDefault);
                Limit limit = Limits.Instance.Save(Limits.CatDefault);
                Limits.Instance.Save(Limits.ControlDefault);
                Limit horseLimit = Limits.Instance.Save(Limits.HorseDefault);
                Limit limit2 = Limits.Instance.Save(Limits.HumanDefault);
            }
            catch (Exception)
            {
                return DatabaseUpdateResults.Failure;
            }

            return DatabaseUpdateResults.Success;
        }
        /// <summary>
        /// Update 15 rewrites the latest Limit of every available type. The type list depends on
        /// whether MethodScope.CloneGroup(12488) is non-zero.
        /// </summary>
        [DatabaseUpdate(15)]

        public static DatabaseUpdateResults RebuildMenu()
        {
            try
            {
                List<LimitTypes> availableLimitTypes =
                    Limits.GetAvailableLimitTypes(MethodScope.CloneGroup(12488) != 0);

                foreach (LimitTypes lt in availableLimitTypes)
                {
                    // If no Limit exists for a type and this returns null, the assignment below
                    // throws, the loop stops and the method returns Failure; types already handled
                    // stay saved.
                    Limit limit = Limits.Instance.GetLastByType(lt);
                    limit.A1 = MethodScope.GenerateMenu(12492);
                    limit.B1 = MethodScope.GenerateMenu(12500);
                    // Stamps each rewritten record with local time, so all records from one run
                    // carry nearly the same timestamp.
                    limit.Date = DateTime.Now;
                    Limits.Instance.Save(limit);
                }
            }
            catch (Exception)
            {
                return DatabaseUpdateResults.Failure;
            }

            return DatabaseUpdateResults.Success;
        }

        /// <summary>
        /// The parameter shares its name with the static field, so inside this method
        /// activeVariable refers to the list passed in. A null list throws a plain Exception, and
        /// an empty list returns false without touching the database.
        /// </summary>
        public static bool DeploySelection(List<Log> activeVariable)
        {
            var patch = false;
            if (activeVariable == null)
                throw new Exception(AssemblyFactory.ExtractIcon(8642));
            // This check is required because Aggregate without a seed throws on an empty sequence.
            if (activeVariable.Count != 
                0)
            {
                lock (MenuItemQueue.currentSession)
                {
                    try
                    {
                        // Each Log is mapped through CleanXmlFile, and the results are folded left
                        // by AttachActivator. With logs a, b and c this gives
                        // AttachActivator(AttachActivator(a, b), c). NetworkTree.ClearProject then
                        // combines that single value with template 9537 to form the command text.
                        using (SqlCeCommand sqlCeCommand = new SqlCeCommand(
                            NetworkTree.ClearProject(
                                AssemblyFactory.ExtractIcon(9537),
                                activeVariable
                                    .Select(CleanXmlFile)
                                    .Aggregate(AttachActivator)),
                            MenuItemQueue.currentSession))
                        {
                            ReduceDisk();

                            // True means the statement affected at least one row; zero affected
                            // rows returns false without an error.
                            patch = sqlCeCommand.ExecuteNonQuery() > 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Database errors are rethrown as DatabaseException with the original kept
                        // as the inner exception, unlike the update methods, which swallow errors.
                        throw new DatabaseException(AssemblyFactory.ExtractIcon(9631), ex);
                    }
                }

                return patch;
            }

            return false;
        }

        /// <summary>
        /// Forwards to the overload that takes a bool, passing true.
        /// </summary>
        public static List<Log> CloneXmlFile()
        {
            return MenuItemQueue.CloneXmlFile(true);
        }
    }
}
