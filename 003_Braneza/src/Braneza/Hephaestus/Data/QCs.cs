using System;
using System.Linq;
using System.Collections.Generic;
using Hephaestus;

namespace Braneza.Hephaestus.Data
{
	/// <summary>
	/// Shared controller for QC rows, shaped like Factors: every write refreshes the cached list
	/// from the database, except Modify, which replaces the cached entry.
	/// </summary>
	public sealed class QCs : DBController<QC>
	{
		private static QCs instance;
		private QCs ()
		{
			bool isFilled = Fill();
		}
		
		public static QCs Instance
		{
			get
			{
				if (instance == null) instance = new QCs();
				return instance;
			}
			set
			{
				instance = value;
			}
		}
		/// <summary>
		/// Replaces the cached list with a fresh database read. Any exception is swallowed and
		/// reported only as false, and the list then keeps its previous contents.
		/// </summary>
		public override bool Fill ()
		{
			try
			{
				list = DeviceLayout.UpdateOptions();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Stores the record, which comes back with its new ID; the cache is refreshed afterwards.
		/// </summary>
		public override QC Save (QC qc)
		{
			QC newQC = DeviceLayout.InsertQC(qc);
			bool filled = Fill();
			return newQC;
		}
		public override void SaveAsync (QC qc)
		{
			// A failed save is caught on its thread, so it does not end the process.
			new System.Threading.Thread(delegate () {
				try {
					QC saved = DeviceLayout.InsertQC(qc);
					bool filled = Fill();
				}
				catch (Exception) {
				}
			} ).Start();
		}
		public override bool Modify (QC item)
		{
			bool returnValue = DeviceLayout.UpdateQC(item);
			QC foundItem = DBController<QC>.list.SingleOrDefault(x => x.ID == item.ID);
			if (foundItem != null) DBController<QC>.list[DBController<QC>.list.IndexOf(foundItem)] = item;
			return returnValue;
		}
		protected override bool DeleteFromDB (QC item)
		{
			return DeviceLayout.SearchPane(item);
		}
		protected override bool DeleteFromDB (List<QC> items)
		{
			return DeviceLayout.SearchPane(items);
		}
		protected override bool DeleteFromDB (List<IDBTable> items)
		{
			if (items.Count(item => item is QC) == items.Count)
			return DeviceLayout.SearchPane(items.Select(dbItem=>(QC)dbItem).ToList());
			else return false;
		}
	}
}
