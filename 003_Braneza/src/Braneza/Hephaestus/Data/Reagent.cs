/*
 * Holds one reagent record as a plain property bag on DBEntity<Reagent>. Each property reads and
 * writes its own backing field, and carries a DatabaseField attribute naming its column and an
 * XmlAttribute giving its XML type. The Reagents controller in this document loads these objects
 * into its shared list and selects among them by Pack and ContainerType. No property checks its
 * value or relates it to another, such as Volume to UsedVolume.
 */
using System;
using System.Xml.Serialization;
namespace Braneza.Hephaestus.Data
{
	public class Reagent : DBEntity<Reagent>
	{
		/// <summary>
		/// Sets every string property to an empty string instead of null, and both dates to one
		/// fixed value instead of DateTime.MinValue. Browsable starts true, while Active, Pack and
		/// all the counters keep their defaults of false and zero, and ContainerType keeps its zero
		/// enum value.
		/// </summary>
		public Reagent()
		{
			this.Header = string.Empty;
			this.Lot = string.Empty;
			this.OEMCode = string.Empty;
			this.SerialNumber = string.Empty;
			this.QCID = string.Empty;
			this.ManufacturingDate = new DateTime(2000, 1, 1);
			this.ExpirationDate = new DateTime(2000, 1, 1);
			this.Browsable = true;
		}

		/// <summary>
		/// The key maps to the ReagentID column, not to a column named ID. Reagents.Modify uses
		/// this value to find the cached entry it replaces.
		/// </summary>
		[DatabaseField("ReagentID")]
		[XmlAttribute(typeof(int))]
		public override int ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		[XmlAttribute(typeof(string))]
		[DatabaseField("Header")]
		public string Header
		{
			get
			{
				return this._header;
			}
			set
			{
				this._header = value;
			}
		}

		[DatabaseField("Lot")]
		[XmlAttribute(typeof(string))]
		public string Lot
		{
			get
			{
				return this._lot;
			}
			set
			{
				this._lot = value;
			}
		}

		[DatabaseField("ManufacturingDate")]
		[XmlAttribute(typeof(DateTime))]
		public DateTime ManufacturingDate
		{
			get
			{
				return this._manufacturingDate;
			}
			set
			{
				this._manufacturingDate = value;
			}
		}

		[DatabaseField("ExpirationDate")]
		[XmlAttribute(typeof(DateTime))]
		public DateTime ExpirationDate
		{
			get
			{
				return this._expirationDate;
			}
			set
			{
				this._expirationDate = value;
			}
		}

		[DatabaseField("OEMCode")]
		[XmlAttribute(typeof(string))]
		public string OEMCode
		{
			get
			{
				return this._oemCode;
			}
			set
			{
				this._oemCode = value;
			}
		}

		[DatabaseField("SerialNumber")]
		[XmlAttribute(typeof(string))]
		public string SerialNumber
		{
			get
			{
				return this._serialNumber;
			}
			set
			{
				this._serialNumber = value;
			}
		}

		[XmlAttribute(typeof(string))]
		[DatabaseField("QCID")]
		public string QCID
		{
			get
			{
				return this._qcid;
			}
			set
			{
				this._qcid = value;
			}
		}

		/// <summary>
		/// Reagents.GetActive does not read this flag; it picks an entry by Pack and ContainerType
		/// alone.
		/// </summary>
		[DatabaseField("Active")]
		[XmlAttribute(typeof(bool))]
		public bool Active
		{
			get
			{
				return this._active;
			}
			set
			{
				this._active = value;
			}
		}

		[XmlAttribute(typeof(int))]
		[DatabaseField("Volume")]
		public int Volume
		{
			get
			{
				return this._volume;
			}
			set
			{
				this._volume = value;
			}
		}

		[XmlAttribute(typeof(int))]
		[DatabaseField("OpenStability")]
		public int OpenStability
		{
			get
			{
				return this._openStability;
			}
			set
			{
				this._openStability = value;
			}
		}

		[XmlAttribute(typeof(int))]
		[DatabaseField("UsedVolume")]
		public int UsedVolume
		{
			get
			{
				return this._usedVolume;
			}
			set
			{
				this._usedVolume = value;
			}
		}

		/// <summary>
		/// Reagents.GetActive matches true when ReagentTypes.Pack is requested, and false for any
		/// other requested type.
		/// </summary>
		[DatabaseField("Pack")]
		[XmlAttribute(typeof(bool))]
		public bool Pack
		{
			get
			{
				return this._pack;
			}
			set
			{
				this._pack = value;
			}
		}

		/// <summary>
		/// Together with Pack, forms the pair that Reagents.GetActive expects to match at most one
		/// cached entry.
		/// </summary>
		[DatabaseField("ContainerType")]
		[XmlAttribute(typeof(ReagentContainerTypes))]
		public ReagentContainerTypes ContainerType
		{
			get
			{
				return this._containerType;
			}
			set
			{
				this._containerType = value;
			}
		}

		/// <summary>
		/// The only flag the constructor sets to true, so a new record is browsable until it is
		/// cleared.
		/// </summary>
		[DatabaseField("Browsable")]
		[XmlAttribute(typeof(bool))]
		public bool Browsable
		{
			get
			{
				return this._browsable;
			}
			set
			{
				this._browsable = value;
			}
		}

		[XmlAttribute(typeof(int))]
		[DatabaseField("MeasCountFastBlank")]
		public int MeasCountFastBlank
		{
			get
			{
				return this._measCountFastBlank;
			}
			set
			{
				this._measCountFastBlank = value;
			}
		}

		[DatabaseField("MeasCountCalibration")]
		[XmlAttribute(typeof(int))]
		public int MeasCountCalibration
		{
			get
			{
				return this._measCountCalibration;
			}
			set
			{
				this._measCountCalibration = value;
			}
		}

		[DatabaseField("MeasCountQC")]
		[XmlAttribute(typeof(int))]
		public int MeasCountQC
		{
			get
			{
				return this._measCountQC;
			}
			set
			{
				this._measCountQC = value;
			}
		}

		[XmlAttribute(typeof(int))]
		[DatabaseField("MeasCountVet")]
		public int MeasCountVet
		{
			get
			{
				return this._measCountVet;
			}
			set
			{
				this._measCountVet = value;
			}
		}

		[DatabaseField("MeasCountStress")]
		[XmlAttribute(typeof(int))]
		public int MeasCountStress
		{
			get
			{
				return this._measCountStress;
			}
			set
			{
				this._measCountStress = value;
			}
		}

		/// <summary>
		/// The backing fields have no initializers, so the string ones are empty rather than null
		/// only because the constructor sets them.
		/// </summary>
		private int _id;

		private string _header;

		private string _lot;

		private DateTime _manufacturingDate;

		private DateTime _expirationDate;

		private string _oemCode;

		private string _serialNumber;

		private string _qcid;

		private bool _active;

		private int _volume;

		private int _openStability;

		private int _usedVolume;

		private bool _pack;

		private ReagentContainerTypes _containerType;

		private bool _browsable;

		private int _measCountFastBlank;

		private int _measCountCalibration;

		private int _measCountQC;

		private int _measCountVet;

		private int _measCountStress;
	}
}
