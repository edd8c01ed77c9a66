using System;
using Braneza.Hephaestus.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// Splits a date-time into separate string parts so the screen can show each field on its own.
    /// </summary>
    public class DateTimeView : IXmlSerializable
    {
        private string m_Year;
        private string m_Month;
        private string m_Day;
        private string m_Hour;
        private string m_Minute;
        private string m_Second;

        private DateTimeView() { }

        public DateTimeView(DateTime dt)
        {
            // "G" gives no padding: 9:05 becomes Hour "9" and Minute "5", not "09" and "05".
            Year = dt.Year.ToString("G");
            Month = dt.Month.ToString("G");
            Day = dt.Day.ToString("G");
            Hour = dt.Hour.ToString("G");
            Minute = dt.Minute.ToString("G");
            Second = dt.Second.ToString("G");
        }

        #region プロパティ
        [XmlAttribute(typeof(string))]
        public string Year
        {
            get { return m_Year; }
            set { m_Year = value; }
        }

        [XmlAttribute(typeof(string))]
        public string Month
        {
            get { return m_Month; }
            set { m_Month = value; }
        }

        [XmlAttribute(typeof(string))]
        public string Day
        {
            get { return m_Day; }
            set { m_Day = value; }
        }

        [XmlAttribute(typeof(string))]
        public string Hour
        {
            get { return m_Hour; }
            set { m_Hour = value; }
        }

        [XmlAttribute(typeof(string))]
        public string Minute
        {
            get { return m_Minute; }
            set { m_Minute = value; }
        }

        [XmlAttribute(typeof(string))]
        public string Second
        {
            get { return m_Second; }
            set { m_Second = value; }
        }
        #endregion

        #region IXmlSerializable メンバ

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // This view is write-only; deserializing it always throws.
            throw new NotSupportedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            Serialization<DateTimeView>.Write(writer, this);
        }

        #endregion
    }
}
