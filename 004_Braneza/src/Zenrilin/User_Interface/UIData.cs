using Braneza.Hephaestus.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Reflection;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// Generic data passed to the screen; what DataSub and DataDetail mean depends on ID.
    /// </summary>
    public class UIData : IXmlSerializable
    {
        #region メンバ変数宣言

        private UIDataIDs m_ID;
        private string m_DataMain;
        private string m_DataSub;
        private string m_DataDetail;
        #endregion

        /// <summary>
        /// Defaults are None and empty strings, so a new instance never holds null text.
        /// </summary>
        public UIData()
        {
            ID = UIDataIDs.None;
            DataMain = string.Empty;
            DataSub = string.Empty;
            DataDetail = string.Empty;
        }

        #region プロパティ
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute]
        public UIDataIDs ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// 略式回答を格納する文字列
        /// </summary>
        [XmlAttribute]
        public string DataMain
        {
            get { return m_DataMain; }
            set { m_DataMain = value; }
        }

        /// <summary>
        /// 詳細回答等を格納するが
        /// 具体的な値はUIDataIDにより異なる
        /// </summary>
        [XmlAttribute]
        public string DataSub
        {
            get { return m_DataSub; }
            set { m_DataSub = value; }
        }

        /// <summary>
        /// 詳細回答等を格納するが
        /// 具体的な値はUIDataIDにより異なる
        /// </summary>
        [XmlAttribute]
        public string DataDetail
        {
            get { return m_DataDetail; }
            set { m_DataDetail = value; }
        }
        #endregion

        #region IXmlSerializable メンバ

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Reads a separate instance, then copies every public property onto this one, since
            // the serializer cannot fill the current object directly.
            UIData r = Serialization<UIData>.Read(reader);
            PropertyInfo p;
            foreach (var pi in typeof(UIData).GetProperties())
            {
                p = pi;
                // The property is looked up on the read object's runtime type, so a subclass still
                // supplies values by name; a property missing there makes the lookup return null
                // and throw.
                pi.SetValue(this, r.GetType().GetProperty(p.Name).GetValue(r, null), null);
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            Serialization<UIData>.Write(writer, this);
        }

        #endregion
    }
}
