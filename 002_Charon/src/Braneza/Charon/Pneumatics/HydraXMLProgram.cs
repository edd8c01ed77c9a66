/*
 * Named program for XML serialization: Name is an attribute, and Contexts serializes under
 * hydraXMLContextList, starting as an empty list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Braneza.Charon.Pneumatics
{
	public class HydraXMLProgram
	{
		private string name;
		[XmlAttribute]
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		[XmlArray("hydraXMLContextList")]
		public List<HydraXMLContext> Contexts = new List<HydraXMLContext>();

		public HydraXMLProgram()
		{

		}
	}
}
