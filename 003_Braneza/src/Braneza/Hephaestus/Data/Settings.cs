/*
 * Keeps one shared, lazily created cache of Setting records, loaded from
 * DeviceLayout.ClearAssistant and looked up by SettingNames. Saves go through
 * DeviceLayout.PrintEditor and then reload the whole cache. Modify persists through
 * DeviceLayout.FindBuilder and swaps the cached copy by ID. Every delete overload ends in
 * DeviceLayout.ListMenu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Hephaestus;

namespace Braneza.Hephaestus.Data
{
    public sealed partial class Settings : DBController<Setting>
    {
        /// <summary>
        /// Created on first read of Instance, and the setter can replace it.
        /// </summary>
        static Settings instance;
        private Settings()
        {
            Fill();
        }
        public static Settings Instance
        {
            get
            {
                if (instance == null)
                    instance = new Settings();

                return instance;
            }
            set {instance = value; }
        }
        public Setting this[SettingNames name]
        {
            get
            {
                // Gives null when no setting has this name, and the first match when several do.
                return list.FirstOrDefault(setting => setting.Name == name);
            }
        }
        public override bool Fill()
        {
            try
            {
                list = DeviceLayout.ClearAssistant();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public override Setting Save(Setting setting)
        {
            Setting returnValue = DeviceLayout.PrintEditor(setting);
            // Reloads so the cache reflects the stored state, including the saved record.
            Fill();
            return returnValue;
        }
        public override void SaveAsync(Setting setting)
        {
            // Runs on a new thread and returns at once. The cache refreshes only after that
            // thread's save completes. A failed save is caught there, so it neither reaches this
            // caller nor ends the process.
            new Thread(() => 
            {
                try
                {
                    Setting returnValue = DeviceLayout.PrintEditor(setting);
                    Fill();
                }
                catch (Exception)
                {
                }
            }).Start();
        }
        public override bool Modify(Setting item)
        {
            // Stamps local time before persisting, so the stored and cached copies carry the same
            // Date.
            item.Date = DateTime.Now;
            bool returnValue = DeviceLayout.FindBuilder(item);
            // Throws if two cached settings share this ID; with none, only the store is updated.
            Setting temp = list.SingleOrDefault(setting => setting.ID == item.ID);
            if (temp != null) list[list.IndexOf(temp)] = item;
            return returnValue;
        }
        protected override bool DeleteFromDB(Setting item)
        {
            return DeviceLayout.ListMenu(new List<Setting> { item });
        }
        protected override bool DeleteFromDB(List<Setting> items)
        {
            return DeviceLayout.ListMenu(items);
        }
        protected override bool DeleteFromDB(List<IDBTable> items)
        {
            // When every item passes LoadNode, nothing is deleted and true is returned; otherwise
            // the whole list is passed on.
            if (items.Count(LoadNode) != items.Count)
                return DeviceLayout.ListMenu(items.Select(AsSetting).ToList());
            else
                return true;
        }
        static Setting AsSetting(IDBTable table)
        {
            // A non-Setting entry becomes null.
            return table as Setting;
        }
    }
}
