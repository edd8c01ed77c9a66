using Braneza.Hephaestus.Data;
using System.Xml;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// Paging and selection state for the latest-results list. It is only ever written: reading it
    /// back is rejected.
    /// </summary>
    public class OutcomeInfo : IXmlSerializable
    {
        public OutcomeInfo(){}


        private int pageCount;

        [System.Xml.Serialization.XmlAttributeAttribute]
        public int PageCount
        {
            get { return this.pageCount; }
            set { this.pageCount = value; }
        }

        private int currentPage;

        [System.Xml.Serialization.XmlAttributeAttribute]
        public int CurrentPage
        {
            get { return this.currentPage; }
            set { this.currentPage = value; }
        }

        private int itemCount;

        [System.Xml.Serialization.XmlAttributeAttribute]
        public int ItemCount
        {
            get { return this.itemCount; }
            set { this.itemCount = value; }
        }

        private int checkedItems;

        [System.Xml.Serialization.XmlAttributeAttribute]
        public int CheckedItems
        {
            get { return this.checkedItems; }
            set { this.checkedItems = value; }
        }
        
        /// <summary>
        /// CheckedItems and CheckedCount are separate values and are both written.
        /// </summary>
        private int checkedCount;

        [System.Xml.Serialization.XmlAttributeAttribute]
        public int CheckedCount
        {
            get { return this.checkedCount; }
            set { this.checkedCount = value; }
        }

        private int selectionStart;

        [System.Xml.Serialization.XmlAttributeAttribute]
        public int SelectionStart
        {
            get { return this.selectionStart; }
            set { this.selectionStart = value; }
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            // Returning null is the usual IXmlSerializable choice when no schema is provided.
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Any attempt to deserialize this type fails with NotSupportedException.
            throw new System.NotSupportedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // Writes each public property as an XML attribute through the shared helper.
            Serialization<OutcomeInfo>.Write(writer, this);
        }
    }
}
