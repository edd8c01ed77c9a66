using System.Xml;
using System.Xml.Serialization;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// The Levey-Jennings chart of one QC parameter (QCCalibration.ConnectStub, Printing.DrawGraph):
    /// name, unit, target, mean, CV and the chart points, all as display text.
    /// </summary>
    public class LJIndividualView : DBView
    {
        public LJIndividualView()
        {
            Name = Unit = Target = Mean = CV = LJPoints = string.Empty;
        }

        [XmlAttribute(typeof(string))]
        public string Name { get; set; }

        [XmlAttribute(typeof(string))]
        public string Unit { get; set; }

        [XmlAttribute(typeof(string))]
        public string Target { get; set; }

        [XmlAttribute(typeof(string))]
        public string Mean { get; set; }

        [XmlAttribute(typeof(string))]
        public string CV { get; set; }

        [XmlAttribute(typeof(string))]
        public string LJPoints { get; set; }

        public override void WriteXml(XmlWriter writer)
        {
            Serialization<LJIndividualView>.Write(writer, this);
        }
    }
}
