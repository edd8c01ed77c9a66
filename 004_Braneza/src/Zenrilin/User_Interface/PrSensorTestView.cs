using Braneza.Hephaestus.Data;
using System.Xml;
using System.Xml.Serialization;

namespace Braneza.Zenrilin.User_Interface
{
	/// <summary>
	/// Sensor test view serialization class for AJAX calls
	/// </summary>
	public class PrSensorTestView : IXmlSerializable
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public PrSensorTestView()
		{
			// All five values start empty rather than null, so a view whose values are never set
			// still carries defined empty strings.
			PrSensorTestValue5 = PrSensorTestValue4 = PrSensorTestValue3 = PrSensorTestValue2 = PrSensorTestValue1 
				= string.Empty;
		}

		/// <summary>
		/// Sensor test value 1
		/// </summary>
		[XmlAttribute(AttributeName = "PrSensorTestValue1", DataType = "string")]
		public string PrSensorTestValue1 { get; set; }
		/// <summary>
		/// Sensor test value 2
		/// </summary>
		[XmlAttribute(AttributeName = "PrSensorTestValue2", DataType = "string")]
		public string PrSensorTestValue2 { get; set; }
		/// <summary>
		/// Sensor test value 3
		/// </summary>
		[XmlAttribute(AttributeName = "PrSensorTestValue3", DataType = "string")]
		public string PrSensorTestValue3 { get; set; }
		/// <summary>
		/// Sensor test value 4
		/// </summary>
		[XmlAttribute(AttributeName = "PrSensorTestValue4", DataType = "string")]
		public string PrSensorTestValue4 { get; set; }
		/// <summary>
		/// Sensor test value 5
		/// </summary>
		[XmlAttribute(AttributeName = "PrSensorTestValue5", DataType = "string")]
		public string PrSensorTestValue5 { get; set; }

		/// <summary>
		/// No schema is provided
		/// </summary>
		/// <returns>Nothing</returns>
		public System.Xml.Schema.XmlSchema GetSchema()
		{
			// Returning null is the usual answer for IXmlSerializable when no schema is offered.
			return null;
		}
		/// <summary>
		/// Reading is not supported
		/// </summary>
		public void ReadXml(System.Xml.XmlReader reader)
		{
		}
		/// <summary>
		/// Serialize results
		/// </summary>
		/// <param name="writer">Writer Instance</param>
		public void WriteXml(XmlWriter writer)
		{
			// The view only goes out to the client, so ReadXml leaves it unchanged and all output
			// passes through the shared Serialization helper.
			Serialization<PrSensorTestView>.Write(writer, this);
		}
	}
}
