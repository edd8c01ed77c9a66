using System;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// Typed properties hold the values; the string attribute twins are only set inside WriteXml.
    /// </summary>
    public class HintView : IXmlSerializable
    {
        public HintView()
        {
            Tip = Strings.SimpleHint;
            Header = LogTypes.Information;
            // Empty translatable texts by default, so WriteXml can translate every field without a
            // null check.
            DataToTranslate = OKButton = CancelButton = Strings.Empty;
            Data = string.Empty;
            Type = HintType.Button;
            IsTechnocratic = false;
            ActionButton = string.Empty;
        }

        #region XML files support
        [XmlIgnore()]
        private Strings Tip { get; set; }
        [XmlAttribute(typeof(string))]
        protected string tip { get; set; }

        [XmlIgnore()]
        public LogTypes Header { get; set; }
        [XmlAttribute(typeof(string))]
        protected string header { get; set; }

        [XmlIgnore()]
        public Strings DataToTranslate { get; set; }
        [XmlAttribute(typeof(string))]
        protected string text { get; set; }

        [XmlIgnore()]
        public Strings OKButton { get; set; }
        [XmlAttribute(typeof(string))]
        protected string oKButton { get; set; }

        [XmlIgnore()]
        public Strings CancelButton { get; set; }
        [XmlAttribute(typeof(string))]
        protected string cancelButton { get; set; }

        [XmlIgnore()]
        public HintType Type { get; set; }
        [XmlAttribute(typeof(string))]
        protected string type { get; set; }

        [XmlAttribute(typeof(string))]
        public string Data { get; set; }

        [XmlIgnore()]
        public bool IsTechnocratic { get; set; }
        [XmlAttribute(typeof(string))]
        protected string isTechnocratic { get; set; }

        [XmlAttribute(typeof(string))]
        public string ActionButton { get; set; }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Hints are only written; reading them back always throws.
            throw new NotSupportedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // The protected lower-case fields are filled here, just before writing, so the written
            // attributes always carry the current language at write time, not the language at
            // construction.
            tip = Tip.Translate();
            header = Header.GetTranslateAttribute().Translate();
            text = DataToTranslate.Translate();
            oKButton = OKButton.Translate();
            cancelButton = CancelButton.Translate();
            // Enum names are written as text; renaming a HintType member changes the XML output.
            type = Type.ToString();
            // bool.ToString gives "True"/"False"; lowering yields "true"/"false", the XML boolean
            // form.
            isTechnocratic = IsTechnocratic.ToString().ToLower();

            // Serialization<HintView>.Write would write the public typed twins (enum names) and
            // skip these protected ones, so the [XmlAttribute] properties are written here.
            foreach (var p in typeof(HintView).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
                if (p.IsDefined(typeof(XmlAttributeAttribute), false))
                    writer.WriteAttributeString(p.Name, (string)p.GetValue(this, null));
        }
        #endregion
    }
}
