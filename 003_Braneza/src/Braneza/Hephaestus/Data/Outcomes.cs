/*
 * Keeps an in-memory list of outcomes, ordered by date, in step with database calls made through
 * DeviceLayout. A single shared instance loads the list on first access. Save and Modify place
 * each record before the first record with a later date, and SaveAsync runs Save on its own
 * thread. Recycle-bin moves and deletes send items in batches of MyConstants.TenTimesMore. Writes
 * to the list take a lock on the list itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Hephaestus;

namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// Keeps the records in date order in memory and mirrors every change to the database through
    /// DeviceLayout.
    /// </summary>
    public sealed class Outcomes : DBController<Outcome>
    {
        #region Instance

        private static Outcomes instance = null;
        /// <summary>
        /// Created on first read, which also loads the list through Fill; the setter can swap in
        /// another instance or null, and null makes the next read build and load a new one.
        /// </summary>
        public static Outcomes Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Outcomes();
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        private Outcomes()
        {
            // The result is discarded, so a failed load leaves the list as it was and raises no
            // error.
            bool isFilled = Fill();
        }

        public void Initialize()
        {
        }

        #endregion

        #region Fill
        /// <summary>
        /// Pulls outcomes from the database
        /// </summary>
        public override bool Fill()
        {
            try
            {
                // If EnablePackage throws, the assignment never happens and the previous list
                // stays in place.
                list = DeviceLayout.EnablePackage();
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
        #endregion

        #region Save
        public override Outcome Save(Outcome outcome)
        {
            Outcome saved = DeviceLayout.InsertOutcome(outcome);

            // Only a record that received an ID from the database enters the list; any other
            // result is returned without touching the list.
            if (saved.ID != MyConstants.None)
            {
                lock (list)
                {
                    // Finds the first record dated later than the new one. With dates 1, 3, 5, a
                    // date of 4 gives index 2, and a date of 3 also gives index 2, so equal dates
                    // go after existing ones. A date of 6 finds nothing and gives -1.
                    int index = list.FindIndex(MyConstants.Zero, list.Count, o => o.Date > outcome.Date);

                    if (index < MyConstants.Zero)
                    {
                        // if inserting the biggest one
                        index = list.Count;
                    }
                    list.Insert(index, saved);
                }
            }
            return saved;
        }

        public override void SaveAsync(Outcome outcome)
        {
            Thread thread;

            // The saved record is not returned; it appears in the list once Save completes on this
            // thread. A failed save is caught there, so it does not end the process.
            thread = new Thread(() => {
                try
                {
                    Outcome saved = this.Save(outcome);
                }
                catch (Exception)
                {
                }
            });

            thread.Start();
        }
        #endregion

        #region Modify
        public override bool Modify(Outcome item)
        {
            bool dbRes = DeviceLayout.UpdateOutcome(item);

            lock (list)
            {
                // Every entry with this ID is removed before reinsertion, so a changed date moves
                // the record to its new position. The list is updated whatever the database
                // returned.
                list.RemoveAll(o => o.ID == item.ID);

                int index = list.FindIndex(MyConstants.Zero, list.Count, o => o.Date > item.Date);

                if (index < MyConstants.Zero)
                {
                    index = list.Count;
                }

                list.Insert(index, item);
            }

            return dbRes;
        }

        /// <summary>
        /// Move to or restore from, depending on the passed status
        /// </summary>
        public bool ModifyRecycleBin(List<Outcome> items, RecycleBinStatuses status)
        {
            if (items == null || items.Count == MyConstants.Zero)
            {
                return false;
            }

            int count = MyConstants.TenTimesMore;
            // With a batch size of N and 2N+1 items, this makes three calls holding N, N and 1
            // items.
            for (int i = MyConstants.Zero; i < items.Count; i += count)
            {
                bool dbRes = DeviceLayout.ProcessView(items.Skip(i).Take(count).ToList(), status);

                if (dbRes == false)
                {
                    // Reloads the list from the database after a failed batch, so memory reflects
                    // what the earlier batches already changed.
                    Fill();
                    return false;
                }
            }

            switch (status)
            {
                case RecycleBinStatuses.MoveToRecycleBin:
                    // The first item's type is written to every item, so the items are expected to
                    // share one type.
                    OutcomeTypes currentType = items[MyConstants.Zero].Type;
                    items.ForEach(o => { o.Type = (OutcomeTypes)MyConstants.None; o.RecycleBin = currentType; });
                    break;
                case RecycleBinStatuses.RestoreFromRecycleBin:
                    // Restoring takes the first item's saved type for all items, and the
                    // recycle-bin marker is cleared.
                    OutcomeTypes specificType = items[MyConstants.Zero].RecycleBin;
                    items.ForEach(o => { o.Type = specificType; o.RecycleBin = (OutcomeTypes)MyConstants.None; });
                    break;
            }

            return true;
        }
        #endregion

        #region Delete

        protected override bool DeleteFromDB(Outcome item)
        {
            return DeviceLayout.DisableView(item);
        }

        protected override bool DeleteFromDB(List<Outcome> items)
        {
            if (items == null || items.Count == MyConstants.Zero)
            {
                return false;
            }

            int count = MyConstants.TenTimesMore;
            for (int i = MyConstants.Zero; i < items.Count; i += count)
            {
                // Returns false at the first failing batch without sending the remaining ones.
                bool dbRes = DeviceLayout.DisableView(items.Skip(i).Take(count).ToList());

                if (dbRes == false)
                {
                    return false;
                }
            }

            return true;
        }

        protected override bool DeleteFromDB(List<IDBTable> items)
        {
            if (items == null || items.Count == MyConstants.Zero)
            {
                return false;
            }
            else if (items.Count(f => f is Outcome) == items.Count)
            {
                List<Outcome> itemsAsOutcome = items.Select(o => (Outcome)o).ToList();
                
                int count = MyConstants.TenTimesMore;
                for (int i = MyConstants.Zero; i < itemsAsOutcome.Count; i += count)
                {
                    bool dbRes = DeviceLayout.DisableView(itemsAsOutcome.Skip(i).Take(count).ToList());

                    if (dbRes == false)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }
        #endregion

        #region Unsent

        public List<Outcome> GetLISUnsent()
        {
            // A record counts as unsent while its query date is not the fixed marker date: LIS.Send
            // stamps the outcomes it queues with the time, and the marker is written back once the
            // LIS acknowledged them.
            List<Outcome> notSent = list.Where(o => o.LISQueryDate != default(DateTime).DBDateMinValue()).ToList();
            // A new list is returned, so callers can add or remove entries without affecting the
            // stored list, though the records themselves are shared.
            return notSent;
        }

        #endregion

    }
}
