using System.Collections.Generic;
using System.Linq;

namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// The base of the controllers (Settings, Logs, ...): one cached list of rows per entity type,
    /// shared by the type's singleton, filled from the database and changed with each write.
    /// </summary>
    public abstract class DBController<T> where T : class, IDBTable
    {
        /// <summary>
        /// The cached rows. Static, so one list serves each entity type.
        /// </summary>
        protected static List<T> list = new List<T>();

        /// <summary>
        /// Loads the list from the database.
        /// </summary>
        public abstract bool Fill();

        /// <summary>
        /// Inserts the item and returns it with its new ID.
        /// </summary>
        public abstract T Save(T item);

        /// <summary>
        /// Inserts the item on another thread.
        /// </summary>
        public abstract void SaveAsync(T item);

        /// <summary>
        /// Writes the changed item.
        /// </summary>
        public abstract bool Modify(T item);

        protected abstract bool DeleteFromDB(T item);

        protected abstract bool DeleteFromDB(List<T> items);

        protected abstract bool DeleteFromDB(List<IDBTable> items);

        /// <summary>
        /// The cached rows.
        /// </summary>
        public List<T> GetItems()
        {
            return list;
        }

        /// <summary>
        /// The cached row at the index.
        /// </summary>
        public T this[int index]
        {
            get { return list[index]; }
        }

        /// <summary>
        /// Deletes the item from the database and, when that succeeds, from the list.
        /// </summary>
        public bool Delete(T item)
        {
            bool result = DeleteFromDB(item);
            if (result)
                list.Remove(item);
            return result;
        }

        /// <summary>
        /// Deletes the items from the database and, when that succeeds, from the list.
        /// </summary>
        public bool Delete(List<T> items)
        {
            bool result = DeleteFromDB(items);
            if (result)
                list.RemoveAll(items.Contains);
            return result;
        }

        /// <summary>
        /// Deletes rows handed over as tables (004's Management deletes filtered rows of several
        /// stores this way) and, when that succeeds, removes them from the list.
        /// </summary>
        public bool Delete(List<IDBTable> items)
        {
            bool result = DeleteFromDB(items);
            if (result)
                list.RemoveAll(items.Contains);
            return result;
        }

        /// <summary>
        /// True when the table is one of this controller's rows that is still cached.
        /// </summary>
        protected bool LoadNode(IDBTable table)
        {
            return list.Any(item => item == table);
        }
    }
}
