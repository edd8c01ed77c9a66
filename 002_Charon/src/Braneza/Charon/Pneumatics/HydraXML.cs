/*
 * XML-serializable set of programs and contexts plus a base64 common table. Only Progams,
 * CommonTable and the mercurialInfo attribute are serialized; every other member is runtime state
 * marked XmlIgnore. The constructor sets empty arrays and strings so the lazy decode and the
 * last-sent comparisons start from a known state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Braneza.Charon.Pneumatics
{
	public class HydraXML
	{
		[XmlArray("hydraXMLProgramList")]
		public List<HydraXMLProgram> Progams = new List<HydraXMLProgram>();

		private byte[] lastSentCommonTable;
		[XmlIgnore]
		public byte[] LastSentCommonTable
		{
			get { return this.lastSentCommonTable; }
			set { this.lastSentCommonTable = value; }
		}

		private string lastSentProgram;
		[XmlIgnore]
		public string LastSentProgram
		{
			get { return this.lastSentProgram; }
			set { this.lastSentProgram = value; }
		}

		private HYDRATpyes hydraType;
		[XmlIgnore]
		public HYDRATpyes HydraType
		{
			get { return this.hydraType; }
			set { this.hydraType = value; }
		}

		private string commonTable;
		public string CommonTable
		{
			get { return this.commonTable; }
			set { this.commonTable = value; }
		}

		private byte[] commonTableDecodedBase;
		[XmlIgnore]
		public byte[] CommonTableDecodedBase
		{
			get { return this.commonTableDecodedBase; }
			set { this.commonTableDecodedBase = value; }
		}
		[XmlIgnore]
		public byte[] CommonTableDecoded
		{
			get
			{
				// An empty cache means "not decoded yet", so CommonTable is decoded once and
				// reused. Changing CommonTable later has no effect until CommonTableDecodedBase is
				// reset to an empty array.
				if (this.CommonTableDecodedBase.Length == 0)
					this.CommonTableDecodedBase = Convert.FromBase64String(this.CommonTable);
				return this.CommonTableDecodedBase;
			}
		}

		private string version;
		[XmlAttribute]
		public string mercurialInfo
		{
			get { return this.version; }
			set { this.version = value; }
		}

		[XmlIgnore]
		public string CommonTableVersion
		{
			get
			{
				var commonTableDecoded = Convert.FromBase64String(this.CommonTable);
				var rawHeader = commonTableDecoded.Take(8);
				// Decodes anew on each read and shows the first four and next four bytes as
				// colon-separated hex, e.g. "01:02:0A:FF / 00:00:00:01". A table shorter than 8
				// bytes gives shorter groups.
				return BitConverter.ToString(rawHeader.Take(4).ToArray()).Replace("-", ":") + " / " + BitConverter.ToString(rawHeader.Skip(4).ToArray()).Replace("-", ":");
			}
		}

		public HydraXML()
		{
			this.LastSentCommonTable = new byte[0];
			this.LastSentProgram = String.Empty;
			this.CommonTableDecodedBase = new byte[0];
		}
	}
}
