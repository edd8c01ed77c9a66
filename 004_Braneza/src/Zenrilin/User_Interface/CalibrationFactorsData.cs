using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;

namespace Braneza.Zenrilin.User_Interface
{
	public class CalibrationFactorsData : IXmlSerializable
	{
		private CalibrationFactorsData() { }

		public CalibrationFactorsData(bool isExtendCalibration)
		{
			// Factors start as empty strings rather than null, so unset ones are still written.
			this.FactorMPV = this.FactorPLT = this.FactorRDW = this.FactorMCV = this.FactorHGB = this.FactorRBC = this.FactorWBC = string.Empty;
			// Extended calibration takes the general default limits; otherwise the RBC gauge
			// limits. The text is fixed at construction.
			this.FactorLowLimit = isExtendCalibration ? Strings.default_value.Translate() : Strings.gauge_low_limit_rbc.Translate();
			this.FactorHighLimit = isExtendCalibration ? Strings.default_value_wbc.Translate() : Strings.gauge_high_limit_rbc.Translate();
		}

		[XmlAttribute]
		public SamplingModes Mode { get; set; }

		[XmlAttribute]
		public string FactorWBC { get; set; }

		[XmlAttribute]
		public string FactorRBC { get; set; }

		[XmlAttribute]
		public string FactorHGB { get; set; }

		[XmlAttribute]
		public string FactorMCV { get; set; }

		[XmlAttribute]
		public string FactorRDW { get; set; }

		[XmlAttribute]
		public string FactorPLT { get; set; }

		[XmlAttribute]
		public string FactorMPV { get; set; }

		[XmlAttribute]
		public string FactorLowLimit { get; set; }

		[XmlAttribute]
		public string FactorHighLimit { get; set; }

		public XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Write-only: reading this type back from XML throws.
		/// </summary>
		public void ReadXml(XmlReader reader)
		{
			throw new System.NotSupportedException();
		}

		public void WriteXml(XmlWriter writer)
		{
			Serialization<CalibrationFactorsData>.Write(writer, this);
		}
	}
}
