using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// The list of LIS orders (Execution.LoadClient): the rows, the current page and the number of
    /// checked orders. The rows travel as LanguageView carries its list: the serialised
    /// List&lt;LISOrderView&gt; as UTF-16 bytes in Base64.
    /// </summary>
    public class LISOrderListView : DBView
    {
        private LISOrderListView() { }

        public LISOrderListView(LISOrderView[] orders, int currentPage, int checkedCount)
        {
            LISOrders = Convert.ToBase64String(Encoding.Unicode.GetBytes(XMLSerializer.Serialize<LISOrderView>(orders.ToList())));
            CurrentPage = currentPage.ToString();
            ItemCount = orders.Length.ToString();
            CheckedCount = checkedCount.ToString();
        }

        [XmlAttribute(typeof(string))]
        public string LISOrders { get; set; }

        [XmlAttribute(typeof(string))]
        public string CurrentPage { get; set; }

        [XmlAttribute(typeof(string))]
        public string ItemCount { get; set; }

        [XmlAttribute(typeof(string))]
        public string CheckedCount { get; set; }

        public override void WriteXml(XmlWriter writer)
        {
            Serialization<LISOrderListView>.Write(writer, this);
        }
    }
}
