/*
 * Reads and writes a photo's three string attributes as XML by handing the work to
 * Serialization<Photo>, which must return a filled Photo that ReadXml copies onto this instance.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Reflection;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.User_Interface {
    public class Photo : IXmlSerializable {
        public Photo() {
            // Width and Height start with the same value.
            Width = Height = StreamEditor.SelectIcon(875);
            Data = string.Empty;
        }
        [XmlAttribute(typeof(string))]
        public string Width { get; set; }
        [XmlAttribute(typeof(string))]
        public string Height { get; set; }
        [XmlAttribute(typeof(string))]
        public string Data { get; set; }
        public XmlSchema GetSchema() { return null; }

        public void ReadXml(XmlReader reader) {
            var copy = Serialization<Photo>.Read(reader);
            // Copies every public property by name from the deserialized copy onto this instance,
            // so newly added properties are included.
            foreach (PropertyInfo prop in typeof(Photo).GetProperties()) prop.SetValue(this, copy.GetType().GetProperty(prop.Name).GetValue(copy, null), null);
        }
        public void WriteXml(XmlWriter writer) { Serialization<Photo>.Write(writer, this); } 
    }
}
