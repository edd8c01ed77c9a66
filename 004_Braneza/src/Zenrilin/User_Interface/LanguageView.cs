using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Data;

using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.User_Interface
{
    public class LanguageView : IXmlSerializable
    {
        private LanguageView() { }

        public LanguageView(string path, List<UIData> list)
        {
            Path = path;
            // The serialized UIData list is encoded as UTF-16 bytes and then Base64, so XML markup
            // can sit inside a single attribute value without escaping. For example, a
            // 10-character XML string becomes 20 bytes, which is 28 Base64 characters.
            UIDataList = Convert.ToBase64String(Encoding.Unicode.GetBytes(XMLSerializer.Serialize<UIData>(list)));
        }

        [XmlAttributeAttribute(typeof(string))]
        public string Path { get; set; }
        [XmlAttributeAttribute(typeof(string))]
        public string UIDataList { get; set; }

        #region xml_ixmlserializable_methods
        public virtual System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reading is not supported; the view only travels outward to the display.
        /// </summary>
        public virtual void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotSupportedException();
        }

        public virtual void WriteXml(System.Xml.XmlWriter writer)
        {
            Serialization<LanguageView>.Write(writer, this);
        }
        #endregion xml_ixmlserializable_methods
    }
}
