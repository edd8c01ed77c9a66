/*
 * Keeps a cached list of Log entries, loaded at construction through DeviceLayout.OrderMemory and
 * kept in step with the database calls. Save and SaveAsync put a new entry at the front of the
 * list only when its returned ID is not -1, and Modify replaces the cached entry with the same ID.
 * Deletions go through DeviceLayout.CheckReference, while the GetLastByType, GetCount and reagent
 * queries read through DeviceLayout rather than the list. The class is reached through a lazily
 * created singleton whose setter can also replace it.
 */
using Braneza.Thalia.Globalization;
using Hephaestus;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Braneza.Hephaestus.Data
{
    public sealed class Logs : DBController<Log>
    {
        #region Singleton
        /// <summary>
        /// Built on the first read of Instance; setting it to null makes the next read build a new
        /// one and reload the list.
        /// </summary>
        private static Logs instance;

        public static Logs Instance
        {
            get
            {
                if (instance == null)
                    instance = new Logs();
                return instance;
            }
            set
            {
                instance = value;
            }
        }
        #endregion

        private Logs()
        {
            Fill();
        }

        #region Inherited Methods
        /// <summary>
        /// Any exception leaves the cache as a new empty list and returns false, so a failed load
        /// does not keep the earlier entries.
        /// </summary>
        public override bool Fill()
        {
            try
            {
                list = DeviceLayout.OrderMemory();
                return true;
            }
            catch (Exception e)
            {
                list = new List<Log>();
                return false;
            }
        }

        public override Log Save(Log log)
        {
            Log l = DeviceLayout.EditAssistant(log);

            // An ID of -1 from EditAssistant counts as a failed insert, so that entry stays out of
            // the cache, but it is still returned to the caller.
            if (l.ID != -1)
                lock (list) list.Insert(0, l);

            return l;
        }

        public override void SaveAsync(Log log)
        {
            // Runs the insert on a new thread and returns at once; the result is not reported to
            // the caller, and a failed insert leaves the list unchanged. Its exception is caught
            // there, so it does not end the process.
            new System.Threading.Thread(() =>
            {
                try
                {
                    Log l = DeviceLayout.EditAssistant(log);

                    if (l.ID != -1)
                        lock (list) list.Insert(0, l);
                }
                catch (Exception)
                {
                }
            }).Start();
        }

        public override bool Modify(Log item)
        {
            // The database call runs first, and the cache is updated whatever it returns; the
            // returned value is only that call's result.
            bool result = DeviceLayout.ExtractNode(item);
            lock (list)
            {
                // SingleOrDefault throws if two cached entries share the ID, and an ID not in the
                // cache leaves the list unchanged.
                Log l = list.SingleOrDefault(log => log.ID == item.ID);

                if (l != null) list[list.IndexOf(l)] = item;
            }

            return result;
        }

        protected override bool DeleteFromDB(Log item)
        {
            return DeviceLayout.CheckReference(new List<Log> { item });
        }

        protected override bool DeleteFromDB(List<Log> items)
        {
            return DeviceLayout.CheckReference(items);
        }

        protected override bool DeleteFromDB(List<IDBTable> items)
        {
            // A mixed list returns false without touching the database; an empty list passes this
            // check and is sent on as empty.
            if (items.Count(table => table is Log) == items.Count)
            {
                return DeviceLayout.CheckReference(items.Select(table => (Log)table).ToList());
            }
            else
                return false;
        }
        #endregion

        public Log GetLastByType(LogTypes type)
        {
            return GetLastByType(type, false);
        }

        /// <summary>
        /// Reads the latest entry straight from the database rather than from the cached list.
        /// </summary>
        public Log GetLastByType(LogTypes type, bool ignoreClearLog)
        {
            return DeviceLayout.SelectClient(type, ignoreClearLog);
        }

        /// <summary>
        /// The latest entry of the type that also matches the predicate, read from the database as
        /// the other overload reads it.
        /// </summary>
        public Log GetLastByType(LogTypes type, bool ignoreClearLog, Func<Log, bool> predicate)
        {
            // The whole list for this setting is loaded and scanned, so the match is whichever
            // comes first in the loaded order.
            return DeviceLayout.OrderMemory(ignoreClearLog).FirstOrDefault(log => log.Type == type && predicate(log));
        }

        public int GetCount(LogTypes type, bool ignoreCleerLog)
        {
            return DeviceLayout.CopyGroup(type, ignoreCleerLog);
        }

        public Dictionary<Strings, int> GetReagentMeasurementCount(LogTypes type, int detID, int clnID, int lysID, DateTime effectiveDate)
        {
            return DeviceLayout.DisconnectForm(type, detID, clnID, lysID, effectiveDate);
        }

        public List<Log> GetItems(bool ignoreClearLog)
        {
            // Only the true case reads the database; false uses the inherited GetItems.
            if (ignoreClearLog)
            {
                return DeviceLayout.OrderMemory(ignoreClearLog);
            }
            else
                return GetItems();
        }
    }
}
