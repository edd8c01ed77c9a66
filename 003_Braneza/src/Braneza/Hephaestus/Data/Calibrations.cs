using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Braneza.Hephaestus;
using System.Data;
using Braneza.Hephaestus.Data;
using Hephaestus;

namespace Braneza.Hephaestus.Data
{
    ///<summary>
    /// A Calibrations data class.
    ///</summary>
    public sealed class Calibrations : DBController<Calibration>
    {
        /// <summary>
        /// One controller instance is shared by every caller through Instance.
        /// </summary>
        private static Calibrations _instance;
        private Calibrations() 
        {
            // The constructor ignores the result of Fill. If loading fails, the instance still
            // exists with whatever list it held before.
            bool b = Fill();
        }
        public static Calibrations Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new Calibrations();
                return _instance;
            }
            set
            {
                // Assigning null here makes the next read build a fresh instance and reload it
                // from the database.
                _instance = value;
            }
        }

        public override bool Fill()
        {
            // Any exception while loading is swallowed. The caller sees only false, and list keeps
            // its previous contents.
            try
            {
            list = DeviceLayout.BatchBuildStub();
            return true;
            }
            catch (Exception)
            {
           return false;
            }
        }

        public override Calibration Save(Calibration calibration)
        {
            // Fill runs after the write so the cached list reflects what the database now holds,
            // including any ID assigned on insert.
            Calibration temp = DeviceLayout.SaveDialog(calibration);
            this.Fill();
            return temp;
        }

        public override void SaveAsync(Calibration calibration)
        {
            // Control returns before the save happens. Its result and any reload failure are not
            // reported, and the background thread replaces list while other code may be reading
            // it. A failed save is caught on that thread, so it does not end the process.
            new Thread(() =>
            {
                try
                {
                    Calibration tempItem = DeviceLayout.SaveDialog(calibration);
                    bool tempBool = this.Fill();
                }
                catch (Exception)
                {
                }
            }).Start();
        }

        public override bool Modify(Calibration item)
        {
            bool result;
            result = DeviceLayout.ClearDisk(item);
            Calibration original = list.SingleOrDefault(i => i.ID == item.ID);
            if (original != null) list[list.IndexOf(original)] = item;
            return result;
        }

        protected override bool DeleteFromDB(Calibration item)
        {
            return (DeviceLayout.FreeGroup(new List<Calibration> { item }));
        }

        protected override bool DeleteFromDB(List<Calibration> items)
        {
            return (DeviceLayout.FreeGroup(items));
        }

        protected override bool DeleteFromDB(List<IDBTable> items)
        {

            // The condition holds when at least one item is a Calibration. In that case every item
            // is cast to Calibration and deleted as a group. If the list is empty
            // or holds no Calibration, nothing is deleted and true is returned.
            if (items.Count(x =>
                !(x is Calibration
                )
                          ) != items.Count())
                return (DeviceLayout.FreeGroup(items.Select(i => (Calibration)i).ToList()));

            else
                return true;
        }
    }
}
