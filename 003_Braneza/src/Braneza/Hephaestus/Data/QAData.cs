/*
 * Maps factor records, each with an ID, a level and forty double values F0 to F39, to database
 * columns and XML attributes, and keeps them in a shared cached list. Factors is a lazily created
 * singleton whose constructor fills that list from DeviceLayout.ListToolbox. Saves, updates and
 * deletes are passed to DeviceLayout calls. After a save the whole list is reloaded, while Modify
 * patches one cached entry in place. Reads by level go straight to DeviceLayout and skip the
 * cache.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Hephaestus;

namespace Braneza.Hephaestus.Data
{
	/// <summary>
	/// Each property carries two mappings: a DatabaseField attribute naming its column and an
	/// XmlAttribute that writes it as an XML attribute of the matching type.
	/// </summary>
	public class Factor : DBEntity<Factor>
	{
		public Factor ()
		{}
		/// <summary>
		/// Overrides the base ID and maps it to the FactorID column, so Modify matches cached
		/// entries on this value.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Int32))]
		[DatabaseField("FactorID")]
		public override int ID{ set; get;}
		/// <summary>
		/// Typed as FactorLevels, the same type GetLastByLevel uses to pick a row.
		/// </summary>
		[DatabaseField("Level")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(FactorLevels))]
		public FactorLevels Level{ set; get;}
		/// <summary>
		/// Each F property maps to the column of the same name; F20 and F21 are declared after F25,
		/// but each still names its own column.
		/// </summary>
		[DatabaseField("F0")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F0{ set; get;}
		[DatabaseField("F1")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F1{ set; get;}
		[DatabaseField("F2")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F2{ set; get;}
		[DatabaseField("F3")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F3{ set; get;}
		[DatabaseField("F4")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F4{ set; get;}
		[DatabaseField("F5")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F5{ set; get;}
		[DatabaseField("F6")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F6{ set; get;}
		[DatabaseField("F7")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F7{ set; get;}
		[DatabaseField("F8")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F8{ set; get;}
		[DatabaseField("F9")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F9{ set; get;}
		[DatabaseField("F10")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F10{ set; get;}
		[DatabaseField("F11")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F11{ set; get;}
		[DatabaseField("F12")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F12{ set; get;}
		[DatabaseField("F13")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F13{ set; get;}
		[DatabaseField("F14")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F14{ set; get;}
		[DatabaseField("F15")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F15{ set; get;}
		[DatabaseField("F16")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F16{ set; get;}
		[DatabaseField("F17")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F17{ set; get;}
		[DatabaseField("F18")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F18{ set; get;}
		[DatabaseField("F19")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F19{ set; get;}
		[DatabaseField("F22")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F22{ set; get;}
		[DatabaseField("F23")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F23{ set; get;}
		[DatabaseField("F24")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F24{ set; get;}
		[DatabaseField("F25")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F25{ set; get;}
		[DatabaseField("F20")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F20{ set; get;}
		[DatabaseField("F21")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F21{ set; get;}
		[DatabaseField("F26")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F26{ set; get;}
		[DatabaseField("F27")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F27{ set; get;}
		[DatabaseField("F28")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F28{ set; get;}
		[DatabaseField("F29")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F29{ set; get;}
		[DatabaseField("F30")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F30{ set; get;}
		[DatabaseField("F31")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F31{ set; get;}
		[DatabaseField("F32")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F32{ set; get;}
		[DatabaseField("F33")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F33{ set; get;}
		[DatabaseField("F34")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F34{ set; get;}
		[DatabaseField("F35")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F35{ set; get;}
		[DatabaseField("F36")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F36{ set; get;}
		[DatabaseField("F37")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F37{ set; get;}
		[DatabaseField("F38")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F38{ set; get;}
		[DatabaseField("F39")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double F39{ set; get;}
	}
	
	/// <summary>
	/// Shared controller for Factor rows. Every write refreshes the cached list from the database
	/// instead of patching it, except Modify, which replaces the cached entry.
	/// </summary>
	public sealed class Factors : DBController<Factor>
	{
		/// <summary>
		/// Holds the one shared controller; it stays null until Instance is first read or set.
		/// </summary>
		private static Factors instance;
		/// <summary>
		/// The result of Fill is not checked, so construction succeeds even when loading fails and
		/// the cached list is left as it was.
		/// </summary>
		private Factors ()
		{
			bool isFilled = Fill();
		}
		
		/// <summary>
		/// Reading creates the controller on first use, which triggers a load from the database;
		/// setting null makes the next read build a fresh controller and load again.
		/// </summary>
		public static Factors Instance
		{
			get
			{
				if (instance == null) instance = new Factors();
				return instance;
			}
			set
			{
				instance = value;
			}
		}
		/// <summary>
		/// Replaces the cached list as a whole; on any exception it returns false and the previous
		/// list stays in place.
		/// </summary>
		public override bool Fill ()
		{
			try
			{
				list = DeviceLayout.ListToolbox();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// The factor is stored with DeviceLayout.AddPlugin, which returns no ID, and comes back as
		/// it was given. The cache is refreshed afterwards, and a failed refresh is ignored.
		/// </summary>
		public override Factor Save (Factor factor)
		{
			bool saved = DeviceLayout.AddPlugin(new List<Factor> { factor });
			Factor newFactor = factor;
			// Reloading after the insert lets the cache pick up the stored row together with any
			// ID the database gave it, since the returned object is not updated.
			bool filled = Fill();
			return newFactor;
		}
		/// <summary>
		/// Returns at once; the insert and the reload run later on a new thread, so a caller
		/// reading the cache straight afterwards may not see the factor yet.
		/// </summary>
		public override void SaveAsync (Factor factor)
		{
			// A failed save is caught on its thread, so it does not end the process.
			new System.Threading.Thread(delegate () {
				try {
					bool saved = DeviceLayout.AddPlugin(new List<Factor> { factor });
					bool filled = Fill();
				}
				catch (Exception) {
				}
			} ).Start();
		}
		public override bool Modify (Factor item)
		{
			// The cache below is patched whatever this returns, so the cached entry can hold the
			// new values even when the update reports false.
			bool returnValue = DeviceLayout.UpdateFactor(item);
			// SingleOrDefault throws if the cached list holds two items with the same ID. The
			// cached entry is replaced by the item.
			Factor foundItem = DBController<Factor>.list.SingleOrDefault(x => x.ID == item.ID);
			// When no cached factor has the ID, the cache is left unchanged; the item is not
			// added.
			if (foundItem != null) DBController<Factor>.list[DBController<Factor>.list.IndexOf(foundItem)] = item;
			return returnValue;
		}
		/// <summary>
		/// A single item is wrapped in a one-element list so both overloads share the same
		/// HideAction call.
		/// </summary>
		protected override bool DeleteFromDB (Factor item)
		{
			return DeviceLayout.HideAction(new List<Factor> { item });
		}
		protected override bool DeleteFromDB (List<Factor> items)
		{
			return DeviceLayout.HideAction(items);
		}
		/// <summary>
		/// Example: with three items of which two pass LoadNode, 2 differs from 3 and false is
		/// returned; an empty list gives 0 equal to 0, so HideAction is called with an empty list.
		/// </summary>
		protected override bool DeleteFromDB (List<IDBTable> items)
		{
			// Only calls the database when every item is one of the cached factors, as Limits
			// does (the entities of this version have no insert status); otherwise nothing is
			// deleted and false is returned.
			if (items.Count(LoadNode) == items.Count)
			return DeviceLayout.HideAction(items.Select(dbItem=>(Factor)dbItem).ToList());
			else return false;
		}
		/// <summary>
		/// Reads the row for the level directly through DeviceLayout.JoinMenu; the cached list is
		/// neither consulted nor refreshed.
		/// </summary>
		public Factor GetLastByLevel(FactorLevels level)
		{
			return DeviceLayout.JoinMenu(level);
		}
	}
}
