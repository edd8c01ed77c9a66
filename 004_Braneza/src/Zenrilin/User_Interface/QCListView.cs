using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// One page of QC lots (QCCalibration.RemoveSolution). Each row is the lot's FactoryID, its two
    /// pairs of counts (measurements and files, each all/valid, as built by PublishFile) and
    /// whether it is the selected lot, written as GroupInfoView writes its rows, e.g.
    /// "{L123, 5, 4, 2, 2, true}". The first row is the header the caller puts first.
    /// </summary>
    public class QCListView : DBView
    {
        private QCListView() { }

        public QCListView(List<System.Tuple<QC, Point, Point, bool>> items, int currentPage, int pageCount)
        {
            QCItems = string.Concat(items.Select(i => string.Concat(
                "{",
                i.Item1.FactoryID,
                ", ", i.Item2.X.ToString(),
                ", ", i.Item2.Y.ToString(),
                ", ", i.Item3.X.ToString(),
                ", ", i.Item3.Y.ToString(),
                ", ", i.Item4.ToString().ToLower(),
                "}")).ToArray());
            CurrentPage = currentPage.ToString();
            PageCount = pageCount.ToString();
        }

        [XmlAttribute(typeof(string))]
        public string QCItems { get; set; }

        [XmlAttribute(typeof(string))]
        public string CurrentPage { get; set; }

        [XmlAttribute(typeof(string))]
        public string PageCount { get; set; }

        public override void WriteXml(XmlWriter writer)
        {
            Serialization<QCListView>.Write(writer, this);
        }
    }
}
