/*
 * A two-field XML view holding Path and Data as string attributes, both empty when constructed. It
 * can only be written, through Serialization<T>.Write; GetSchema and ReadXml throw
 * NotImplementedException.
 */
#region Using Directives

using System;

using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Braneza.Hephaestus.Data;

#endregion

namespace Braneza.Zenrilin.User_Interface
{
    public class InitialOptionsView : IXmlSerializable
    {
        #region Constructors

        public InitialOptionsView()
        {
            // Empty strings, rather than null, keep both attributes present on write.
            Path = Data = String.Empty;
        }

        #endregion

        #region Public Properties

        [XmlAttribute(typeof(String))]
        public String Path { get; set; }

        [XmlAttribute(typeof(String))]
        public String Data { get; set; }

        #endregion

        #region IXmlSerializable Interface

        public XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            Serialization<InitialOptionsView>.Write(writer, this);
        }

        #endregion
    }
}
