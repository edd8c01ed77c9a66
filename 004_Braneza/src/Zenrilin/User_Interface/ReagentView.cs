using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.MainPanels;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// The details of one reagent lot as shown when it is opened or removed (Reags): the
    /// containers of a lot share the lot, header, dates and open stability, and Count tells how
    /// many containers it has.
    /// </summary>
    public class ReagentView : DBView
    {
        private ReagentView() { }

        public ReagentView(Reagent[] reagents)
        {
            // The callers pass the containers of one lot, at least one (Reags reads opened[0]).
            Reagent first = reagents.First();
            Lot = first.Lot ?? string.Empty;
            Header = first.Header ?? string.Empty;
            ManufacturingDate = MainPage.PublishProject(first.ManufacturingDate);
            ExpirationDate = MainPage.PublishProject(first.ExpirationDate);
            OpenStability = first.OpenStability.ToString();
            Pack = first.Pack.ToString().ToLower();
            Count = reagents.Length.ToString();
        }

        [XmlAttribute(typeof(string))]
        public string Lot { get; set; }

        [XmlAttribute(typeof(string))]
        public string Header { get; set; }

        [XmlAttribute(typeof(string))]
        public string ManufacturingDate { get; set; }

        [XmlAttribute(typeof(string))]
        public string ExpirationDate { get; set; }

        [XmlAttribute(typeof(string))]
        public string OpenStability { get; set; }

        [XmlAttribute(typeof(string))]
        public string Pack { get; set; }

        [XmlAttribute(typeof(string))]
        public string Count { get; set; }

        public override void WriteXml(XmlWriter writer)
        {
            Serialization<ReagentView>.Write(writer, this);
        }
    }
}
