using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Braneza.Hephaestus;
using System.Data;
using Braneza.Hephaestus.Data;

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
            list = ADONET.BatchBuildStub();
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
            Calibration temp = ADONET.SaveDialog(calibration);
            this.Fill();
            return temp;
        }

        public override void SaveAsync(Calibration calibration)
        {
            // Control returns before the save happens. Its result and any reload failure are not
            // reported, and the background thread replaces list while other code may be reading
            // it.
            new Thread(() =>
            {
                Calibration tempItem = ADONET.SaveDialog(calibration);
                bool tempBool = this.Fill();
            }).Start();
        }

        public override bool Modify(Calibration item)
        {
            bool result;
            result = ADONET.ClearDisk(item);
            Calibration original = list.SingleOrDefault(i => i.ID == item.ID);
            original = item;
            return result;
        }

        protected override bool DeleteFromDB(Calibration item)
        {
            return (ADONET.FreeGroup(item));
        }

        protected override bool DeleteFromDB(List<Calibration> items)
        {
            return (ADONET.FreeGroup(items));
        }

        protected override bool DeleteFromDB(List<IDBTable> items)
        {

            // The condition holds when at least one item is a Calibration. In that case every item
            // is passed through DAO.EnableReference and deleted as a group. If the list is empty
            // or holds no Calibration, nothing is deleted and true is returned.
            if (items.Count(x =>
                !(x is Calibration
                )
                          ) != items.Count())
                return (ADONET.FreeGroup(items.Select(i => DAO.EnableReference(i)).ToList()));

            else
                return true;
        }
    }
}
