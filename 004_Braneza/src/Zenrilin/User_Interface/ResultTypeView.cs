using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// The summary of stored results by kind (Execution.GetResultTypeView): one slot per row, each
    /// the translated label, the count and the second translated label, written as GroupInfoView
    /// writes its rows, e.g. "{Samples, 12, Show}".
    /// </summary>
    public class ResultTypeView : DBView
    {
        [XmlIgnore]
        private PropertyInfo[] rootManager = new PropertyInfo[]
        {
            typeof(ResultTypeView).GetProperty("RT0"),
            typeof(ResultTypeView).GetProperty("RT1"),
            typeof(ResultTypeView).GetProperty("RT2"),
            typeof(ResultTypeView).GetProperty("RT3"),
            typeof(ResultTypeView).GetProperty("RT4")
        };

        private ResultTypeView() { }

        public ResultTypeView(List<System.Tuple<Strings, int, Strings>> resultList)
        {
            // Slots past the end of the list get an empty string; rows past the fifth are not shown.
            for (int i = 0; i < rootManager.Length; i++)
                rootManager[i].SetValue(this, resultList.Count > i ? string.Concat(
                    "{",
                    resultList[i].Item1.Translate(),
                    ", ",
                    resultList[i].Item2.ToString(),
                    ", ",
                    resultList[i].Item3.Translate(),
                    "}") : string.Empty, null);
        }

        [XmlAttribute(typeof(string))]
        public string RT0 { get; set; }

        [XmlAttribute(typeof(string))]
        public string RT1 { get; set; }

        [XmlAttribute(typeof(string))]
        public string RT2 { get; set; }

        [XmlAttribute(typeof(string))]
        public string RT3 { get; set; }

        [XmlAttribute(typeof(string))]
        public string RT4 { get; set; }

        public override void WriteXml(XmlWriter writer)
        {
            Serialization<ResultTypeView>.Write(writer, this);
        }
    }
}
