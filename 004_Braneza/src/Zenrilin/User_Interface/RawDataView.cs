using System.Xml;
using System.Xml.Serialization;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// One raw measurement file sent over the remote-management link (Export): the day folder,
    /// the machine, the file name and the file's bytes as Base64.
    /// </summary>
    public class RawDataView : DBView
    {
        public RawDataView()
        {
            Folder = MachineID = Name = RawData = string.Empty;
        }

        [XmlAttribute(typeof(string))]
        public string Folder { get; set; }

        [XmlAttribute(typeof(string))]
        public string MachineID { get; set; }

        [XmlAttribute(typeof(string))]
        public string Name { get; set; }

        [XmlAttribute(typeof(string))]
        public string RawData { get; set; }

        public override void WriteXml(XmlWriter writer)
        {
            Serialization<RawDataView>.Write(writer, this);
        }
    }
}
