/*
 * Holds numbered database update steps for a SQL Server Compact store, plus helpers for a bookmark
 * file and for batched log inserts. Every step returns Success or Failure instead of throwing,
 * except where noted. The SQL steps share one pattern: lock the shared connection nodeSet, call
 * CloseDirectory, run a count query, end with Success when the count is zero, and otherwise run
 * one statement from Resources. The other steps write default Limits records through
 * Limits.Instance or edit the newest ones. GenerateSolution turns a list of Log items into one
 * formatted batch statement and runs it on the same connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Text;
using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;

namespace Braneza.Hephaestus
{
    internal static partial class BookmarkManager
    {
        /// <summary>
        /// Update 22: reads a table name from the Setting row named SelectedSamples, splices it
        /// between two batch fragments and runs the result, unless the count query returns zero.
        /// </summary>
        [Braneza.Hephaestus.Data.DatabaseUpdate(22)]

        public static DatabaseUpdateResults BuildTextFile()
        {
            // The lock covers the whole try, so both queries run on nodeSet without another caller
            // in between; any exception becomes Failure.
            lock (nodeSet)
            try
            {
                var skip = false;
                var cmd = Resources.SelectBarCount;

                using (var cmd1 = new SqlCeCommand(cmd, nodeSet))
                {
                    CloseDirectory();

                    // The scalar is cast straight to int; a count of zero ends the step early with
                    // Success and leaves the data unchanged.
                    skip = (int)cmd1.ExecuteScalar() == 0;
                }

                if (skip) return DatabaseUpdateResults.Success;

                var tableName = string.Empty;
                // Assembles the select from resource fragments, with column names from DbField for
                // Setting.Value and Setting.Name, so the query follows those properties rather
                // than a hard-coded column name.
                var cmd2 = string.Concat(new[]
                {
                    Resources.SelectSettingStart,
                    ClassExtensions.DbField(new Setting(), s => s.Value),
                    Resources.SelectSettingWhere,
                    ClassExtensions.DbField(new Setting(), s => s.Name),
                    Resources.SelectSettingEquals,
                    SettingNames.SelectedSamples.ToString(),
                    Resources.SelectSettingEnd
                });

                using (var cmd3 = new SqlCeCommand(cmd2, nodeSet))
                {
                    // Convert.ToString yields an empty string for a null or DBNull scalar, so a
                    // missing setting does not throw here and an empty name is spliced in.
                    tableName = Convert.ToString(cmd3.ExecuteScalar());
                }

                // The table name becomes part of the SQL text itself, between BatchJoinNumber and
                // BatchExchangeNumber.
                var cmd4 = Resources.BatchJoinNumber + tableName + Resources.BatchExchangeNumber;

                using (var cmd5 = new SqlCeCommand(cmd4, nodeSet))
                {
                    // The affected-row count is not checked; reaching this line is enough for
                    // Success.
                    var i = cmd5.ExecuteNonQuery();
                    return DatabaseUpdateResults.Success;
                }
            }
            catch (Exception e)
            {
                return DatabaseUpdateResults.Failure;
            }
        }

        /// <summary>
        /// Update 19: saves the rabbit and guinea pig defaults. It takes no lock, and if the second
        /// save throws, the first stays saved while the step still reports Failure.
        /// </summary>
        [Braneza.Hephaestus.Data.DatabaseUpdate(19)]

        public static DatabaseUpdateResults DeployTemplate()
        {
            try
            {
                var a = Limits.Instance.Save(Limits.RabbitDefault);
                var b = Limits.Instance.Save(Limits.GuineaPigDefault);
            }
            catch (Exception e)
            {
                return DatabaseUpdateResults.Failure;
            }

            return DatabaseUpdateResults.Success;
        }

        /// <summary>
        /// Update 18: saves only the horse default, with any exception reported as Failure.
        /// </summary>
        [Braneza.Hephaestus.Data.DatabaseUpdate(18)]

        public static DatabaseUpdateResults AddStore()
        {
            try
            {
                var a = Limits.Instance.Save(Limits.HorseDefault);
            }
            catch (Exception e)
            {
                return DatabaseUpdateResults.Failure;
            }

            return DatabaseUpdateResults.Success;
        }

        /// <summary>
        /// Update 17: runs DropPlaceholderTable when the count query returns a nonzero value, and
        /// otherwise succeeds without a change.
        /// </summary>
        [Braneza.Hephaestus.Data.DatabaseUpdate(17)]

        public static DatabaseUpdateResults UnregisterReference()
        {
            lock (nodeSet)
            try
            {
                var skip = false;
                var cmd = Resources.SelectBarCount;

                using (var cmd1 = new SqlCeCommand(cmd, nodeSet))
                {
                    CloseDirectory();

                    skip = (int)cmd1.ExecuteScalar() == 0;
                }

                if (skip) return DatabaseUpdateResults.Success;

                var cmd2 = Resources.DropPlaceholderTable;

                using (var cmd3 = new SqlCeCommand(cmd2, nodeSet))
                {
                    var i = cmd3.ExecuteNonQuery();
                    return DatabaseUpdateResults.Success;
                }
            }
            catch (Exception e)
            {
                return DatabaseUpdateResults.Failure;
            }
        }

        /// <summary>
        /// Update 16: saves five defaults in order; a throw partway leaves the earlier ones saved
        /// and returns Failure.
        /// </summary>
        [Braneza.Hephaestus.Data.DatabaseUpdate(16)]

        public static DatabaseUpdateResults TestAction()
        {
            try
            {
                var a = Limits.Instance.Save(Limits.DogDefault);
                var b = Limits.Instance.Save(Limits.CatDefault);
                var c = Limits.Instance.Save(Limits.ControlDefault);
                var d = Limits.Instance.Save(Limits.HorseDefault);
                var e = Limits.Instance.Save(Limits.HumanDefault);
            }
            catch (Exception e)
            {
                return DatabaseUpdateResults.Failure;
            }

            return DatabaseUpdateResults.Success;
        }

        [Braneza.Hephaestus.Data.DatabaseUpdate(15)]

        public static DatabaseUpdateResults EditBookmark()
        {
            try
            {
                // For each of these four types, the newest limit gets A1 = 0.12, B1 = 0.09 and the
                // current time, then is saved again. A null from GetLastByType would throw at the
                // first assignment and make the step Failure, after earlier types were already
                // saved.
                var types = new List<LimitTypes>
                {
                    LimitTypes.Dog,
                    LimitTypes.Cat,
                    LimitTypes.Horse,
                    LimitTypes.Bee
                };

                foreach (var type in types)
                {
                    var limit = Limits.Instance.GetLastByType(type);

                    limit.A1 = 0.12d;
                    limit.B1 = 0.09d;
                    limit.Date = DateTime.Now;

                    var id = Limits.Instance.Save(limit);
                }
            }
            catch (Exception e)
            {
                return DatabaseUpdateResults.Failure;
            }

            return DatabaseUpdateResults.Success;
        }

        /// <summary>
        /// Update 14: same guarded pattern, running DropBookmarkFromColumn.
        /// </summary>
        [Braneza.Hephaestus.Data.DatabaseUpdate(14)]

        public static DatabaseUpdateResults RemoveSelection()
        {
            lock (nodeSet)
            try
            {
                var skip = false;
                var cmd = Resources.SelectBarCount;

                using (var cmd1 = new SqlCeCommand(cmd, nodeSet))
                {
                    CloseDirectory();

                    skip = (int)cmd1.ExecuteScalar() == 0;
                }

                if (skip) return DatabaseUpdateResults.Success;

                var cmd2 = Resources.DropBookmarkFromColumn;

                using (var cmd3 = new SqlCeCommand(cmd2, nodeSet))
                {
                    var i = cmd3.ExecuteNonQuery();
                    return DatabaseUpdateResults.Success;
                }
            }
            catch (Exception e)
            {
                return DatabaseUpdateResults.Failure;
            }
        }

        /// <summary>
        /// Update 13: same guarded pattern, running ResizeColumn.
        /// </summary>
        [Braneza.Hephaestus.Data.DatabaseUpdate(13)]

        public static DatabaseUpdateResults ViewBitmap()
        {
            lock (nodeSet)
            try
            {
                var skip = false;
                var cmd = Resources.SelectBarCount;

                using (var cmd1 = new SqlCeCommand(cmd, nodeSet))
                {
                    CloseDirectory();

                    skip = (int)cmd1.ExecuteScalar() == 0;
                }

                if (skip) return DatabaseUpdateResults.Success;

                var cmd2 = Resources.ResizeColumn;

                using (var cmd3 = new SqlCeCommand(cmd2, nodeSet))
                {
                    var i = cmd3.ExecuteNonQuery();
                    return DatabaseUpdateResults.Success;
                }
            }
            catch (Exception e)
            {
                return DatabaseUpdateResults.Failure;
            }
        }

        /// <summary>
        /// Update 12: same guarded pattern, running RenameNode.
        /// </summary>
        [Braneza.Hephaestus.Data.DatabaseUpdate(12)]

        public static DatabaseUpdateResults FreeDeployment()
        {
            lock (nodeSet)
            try
            {
                var skip = false;
                var cmd = Resources.SelectBarCount;

                using (var cmd1 = new SqlCeCommand(cmd, nodeSet))
                {
                    CloseDirectory();

                    skip = (int)cmd1.ExecuteScalar() == 0;
                }

                if (skip) return DatabaseUpdateResults.Success;

                var cmd2 = Resources.RenameNode;

                using (var cmd3 = new SqlCeCommand(cmd2, nodeSet))
                {
                    var i = cmd3.ExecuteNonQuery();
                    return DatabaseUpdateResults.Success;
                }
            }
            catch (Exception e)
            {
                return DatabaseUpdateResults.Failure;
            }
        }

        /// <summary>
        /// Update 11: runs SwapColumn under the usual guard, then, after the lock is released,
        /// saves fourteen defaults when the SQL part succeeded, including when it was skipped.
        /// </summary>
        [Braneza.Hephaestus.Data.DatabaseUpdate(11)]

        public static DatabaseUpdateResults AttachMenu()
        {
            // Starts as Failure so only a completed or skipped SQL part turns it into Success.
            var result = DatabaseUpdateResults.Failure;

            lock (nodeSet)
            try
            {
                var skip = false;
                var cmd = Resources.SelectBarCount;

                using (var cmd1 = new SqlCeCommand(cmd, nodeSet))
                {
                    CloseDirectory();

                    skip = (int)cmd1.ExecuteScalar() == 0;
                }

                if (skip)
                {
                    result = DatabaseUpdateResults.Success;
                }
                else
                {
                    var cmd2 = Resources.SwapColumn;

                    using (var cmd3 = new SqlCeCommand(cmd2, nodeSet))
                    {
                        var i = cmd3.ExecuteNonQuery();
                        result = DatabaseUpdateResults.Success;
                    }
                }
            }
            catch (Exception e)
            {
                result = DatabaseUpdateResults.Failure;
            }

            // These saves sit outside the try, so an exception from any of them reaches the caller
            // instead of becoming Failure.
            if (result == DatabaseUpdateResults.Success)
            {
                var a = Limits.Instance.Save(Limits.DogDefault);
                var b = Limits.Instance.Save(Limits.CatDefault);
                var c = Limits.Instance.Save(Limits.ControlDefault);
                var d = Limits.Instance.Save(Limits.HorseDefault);
                var e = Limits.Instance.Save(Limits.LT4Default);
                var f = Limits.Instance.Save(Limits.GuineaPigDefault);
                var g = Limits.Instance.Save(Limits.RabbitDefault);
                var h = Limits.Instance.Save(Limits.LT7Default);
                var i = Limits.Instance.Save(Limits.LT8Default);
                var j = Limits.Instance.Save(Limits.HumanDefault);
                var k = Limits.Instance.Save(Limits.FoalDefault);
                var l = Limits.Instance.Save(Limits.RatDefault);
                var m = Limits.Instance.Save(Limits.MouseDefault);
                var n = Limits.Instance.Save(Limits.CamelDefault);
            }

            return result;
        }

        /// <summary>
        /// Update 10: same guarded pattern, running ReindexNode.
        /// </summary>
        [Braneza.Hephaestus.Data.DatabaseUpdate(10)]

        public static DatabaseUpdateResults JoinConfig()
        {
            lock (nodeSet)
            try
            {
                var skip = false;
                var cmd = Resources.SelectBarCount;

                using (var cmd1 = new SqlCeCommand(cmd, nodeSet))
                {
                    CloseDirectory();

                    skip = (int)cmd1.ExecuteScalar() == 0;
                }

                if (skip) return DatabaseUpdateResults.Success;

                var cmd2 = Resources.ReindexNode;

                using (var cmd3 = new SqlCeCommand(cmd2, nodeSet))
                {
                    var i = cmd3.ExecuteNonQuery();
                    return DatabaseUpdateResults.Success;
                }
            }
            catch (Exception e)
            {
                return DatabaseUpdateResults.Failure;
            }
        }

        /// <summary>
        /// Decodes activeName as UTF-8 into a path and, if nothing exists there, writes
        /// BookmarkFileContents to a new file.
        /// </summary>
        private static FileInfo UnregisterMethod()
        {
            var file_bytes = activeName;
            var bm_file_name = Encoding.UTF8.GetString(file_bytes, 0, file_bytes.Length);

            var info = new FileInfo(bm_file_name);

            // FileInfo caches its state on first read, so the returned object still reports Exists
            // as false after the file is created here, until Refresh is called.
            if (!info.Exists)
            {
                using (var wr = new FileStream(info.FullName, FileMode.Create, FileAccess.Write))
                {
                    var bytes = Resources.BookmarkFileContents;
                    wr.Write(bytes, 0, bytes.Length);
                }
            }

            return info;
        }

        /// <summary>
        /// Returns false for an empty list without touching the database, throws for null, and
        /// otherwise reports whether the insert affected at least one row.
        /// </summary>
        public static bool GenerateSolution(List<Log> sessionHeader)
        {
            var result = false;
            SqlCeCommand value;

            if (sessionHeader == null) throw new Exception(Resources.SessionManager_BatchUpdate_ArgumentException);
            // Without braces, this if governs only the lock block, and the else pairs with it.
            if (sessionHeader.Count > 0)
            lock (nodeSet) { try  { var cmd = Resources.BatchAddLattice;

                // The projection and combining delegates are stored in static fields on first use;
                // setting them inside the lock keeps two callers from racing on them.
                if (firstSession == null) firstSession = UncheckMenuItem;
                if (firstGenerator == null) firstGenerator = DisablePane;

                // Each Log is projected with firstSession and the results are folded pairwise with
                // firstGenerator. For three logs this gives g(g(s(l1), s(l2)), s(l3)). Aggregate
                // without a seed throws on an empty sequence, which the Count check above rules
                // out.
                var valueIsArray = sessionHeader.Select(firstSession).Aggregate(firstGenerator);

                // The folded value fills the placeholder in BatchAddLattice, so the whole batch
                // goes to the database as one command.
                using (value = new SqlCeCommand(string.Format(cmd, valueIsArray), nodeSet))
                {
                    CloseDirectory();

                    result = value.ExecuteNonQuery() > 0;
                }
            } 
            catch (Exception e)
            {
                // Any failure while building or running the batch is rethrown as DatabaseException
                // with the original as inner exception, unlike the update steps, which return
                // Failure.
                throw new DatabaseException(Resources.SessionManager_BatchUpdate_DbException, e);
            } }
            else return false;

            return result;
        }

        /// <summary>
        /// Calls the overload that takes a flag, passing false.
        /// </summary>
        public static List<Log> ExtractEmulator()
        {
            return ExtractEmulator(false);
        }
    }
}
