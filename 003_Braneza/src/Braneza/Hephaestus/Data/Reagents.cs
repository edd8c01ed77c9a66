using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Hephaestus;
namespace Braneza.Hephaestus.Data
{
	public sealed class Reagents : DBController<Reagent>
	{
		/// <summary>
		/// Loads the shared list as soon as the single instance is created.
		/// </summary>
		private Reagents()
		{
			bool flag = this.Fill();
		}

		/// <summary>
		/// Created lazily on first read. The setter can replace or clear the shared instance.
		/// </summary>
		public static Reagents Instance
		{
			get
			{
				bool flag = Reagents._instance != null;
				if (!flag)
				{
					Reagents._instance = new Reagents();
				}
				return Reagents._instance;
			}
			set
			{
				Reagents._instance = value;
			}
		}

		/// <summary>
		/// Replaces the shared list with what is read from storage. Any exception returns false and
		/// keeps the previous list.
		/// </summary>
		public override bool Fill()
		{
			bool result;
			try
			{
				DBController<Reagent>.list = DeviceLayout.EditEditor();
				result = true;
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		public override Reagent Save(Reagent reagent)
		{
			// Reloads after writing so the shared list reflects the stored state.
			Reagent saved = DeviceLayout.InsertReagent(reagent);
			bool flag = this.Fill();
			return saved;
		}

		public override void SaveAsync(Reagent reagent)
		{
			// Starts a new thread on every call and gives no completion signal. Callers can't tell
			// when the save and reload have finished. A failed save is caught on that thread, so
			// it does not end the process.
			new Thread(delegate()
			{
				try
				{
					Reagent saved = DeviceLayout.InsertReagent(reagent);
					bool flag = this.Fill();
				}
				catch (Exception)
				{
				}
			}).Start();
		}

		public override bool Modify(Reagent item)
		{
			bool result = DeviceLayout.UpdateReagent(item);
			// The cached entry is replaced by the item.
			Reagent existing = DBController<Reagent>.list.SingleOrDefault((Reagent entry) => entry.ID == item.ID);
			if (existing != null) DBController<Reagent>.list[DBController<Reagent>.list.IndexOf(existing)] = item;
			return result;
		}

		protected override bool DeleteFromDB(Reagent item)
		{
			return DeviceLayout.DeployControl(new List<Reagent> { item });
		}

		protected override bool DeleteFromDB(List<Reagent> items)
		{
			return DeviceLayout.DeployControl(items);
		}

		protected override bool DeleteFromDB(List<IDBTable> items)
		{
			List<IDBTable> source = items;
			Func<IDBTable, bool> isNotReagent;
			// The lambdas are cached in static fields so they are only allocated once.
			if ((isNotReagent = Reagents._isNotReagent) == null)
			{
				isNotReagent = (Reagents._isNotReagent = ((IDBTable entry) => !(entry is Reagent)));
			}
			// Returns false without deleting anything when no entry is a Reagent. Otherwise every
			// entry is cast, so every entry must be a Reagent.
			bool flag = source.Count(isNotReagent) == items.Count;
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				List<IDBTable> tables = items;
				Func<IDBTable, Reagent> toReagent;
				if ((toReagent = Reagents._toReagent) == null)
				{
					toReagent = (Reagents._toReagent = ((IDBTable entry) => (Reagent)entry));
				}
				result = DeviceLayout.DeployControl(tables.Select(toReagent).ToList<Reagent>());
			}
			return result;
		}

		public Reagent GetActive(ReagentTypes reagentType, ReagentContainerTypes containerType)
		{
			// Returns null when nothing matches. Throws if more than one entry matches the type
			// and container pair. The type is the reagent's Pack flag (ReagentTypes: Pack is 0,
			// Bulk is 1).
			return DBController<Reagent>.list.SingleOrDefault<Reagent>((Reagent entry) => entry.Pack == (reagentType == ReagentTypes.Pack) && entry.ContainerType == containerType);
		}

		private static Reagents _instance;

		private static Func<IDBTable, bool> _isNotReagent;

		private static Func<IDBTable, Reagent> _toReagent;
	}
}
