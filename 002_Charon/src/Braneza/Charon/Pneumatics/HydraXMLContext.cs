using System;
using System.Xml.Serialization;

namespace Braneza.Charon.Pneumatics
{
	/// <summary>
	/// One program table. Index selects the controller outline, and the text content is base64
	/// table data.
	/// </summary>
	public class HydraXMLContext
	{
		private string name;
		[XmlAttribute]
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		private int index;
		[XmlAttribute]
		public int Index
		{
			get { return this.index; }
			set { this.index = value; }
		}

		/// <summary>
		/// "true" where the program reports this context's status (Fluidics.PublishXmlFile); an
		/// absent attribute reads null and is not written.
		/// </summary>
		private string showStatus;
		[XmlAttribute]
		public string ShowStatus
		{
			get { return this.showStatus; }
			set { this.showStatus = value; }
		}

		private string value;
		[XmlText]
		public string Value
		{
			get { return this.value; }
			set { this.value = value; }
		}

		[XmlIgnore]
		public byte[] ValueDecoded
		{
			get
			{
				// Decodes on every access and throws on null or invalid base64.
				return Convert.FromBase64String(this.Value);
			}
		}
	}
}
