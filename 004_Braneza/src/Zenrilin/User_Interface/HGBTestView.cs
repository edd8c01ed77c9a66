/*
 * Carries five string values that are written out as XML attributes and never read back. The
 * constructor starts every value as an empty string, and WriteXml hands the whole object to
 * Serialization<HGBTestView>.Write. ReadXml throws NotSupportedException, so this type works only
 * on the writing side of XML serialization.
 */
namespace Braneza.Zenrilin.User_Interface {
    using Braneza.Hephaestus.Data;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    public class HGBTestView : IXmlSerializable {
        
        private string sessionInitialized;
        
        private string parentTimer;
        
        private string logLength;
        
        private string keywordsDisposed;
        
        private string rootManager;
        
        /// <summary>
        /// The chained assignment gives all five properties string.Empty, so no attribute value
        /// starts out null.
        /// </summary>
        public HGBTestView() {
            string HGBTestValue1;
            this.HGBTestValue5 = HGBTestValue1 = string.Empty;
            this.HGBTestValue4 = HGBTestValue1 = HGBTestValue1;
            this.HGBTestValue3 = HGBTestValue1 = HGBTestValue1;
            this.HGBTestValue2 = HGBTestValue1 = HGBTestValue1;
            this.HGBTestValue1 = HGBTestValue1;
        }
        
        [XmlAttribute(typeof(string))]
        public string HGBTestValue1 {
            get {
                return this.sessionInitialized;
            }
            set {
                this.sessionInitialized = value;
            }
        }
        
        [XmlAttribute(typeof(string))]
        public string HGBTestValue2 {
            get {
                return this.parentTimer;
            }
            set {
                this.parentTimer = value;
            }
        }
        
        [XmlAttribute(typeof(string))]
        public string HGBTestValue3 {
            get {
                return this.logLength;
            }
            set {
                this.logLength = value;
            }
        }
        
        [XmlAttribute(typeof(string))]
        public string HGBTestValue4 {
            get {
                return this.keywordsDisposed;
            }
            set {
                this.keywordsDisposed = value;
            }
        }
        
        [XmlAttribute(typeof(string))]
        public string HGBTestValue5 {
            get {
                return this.rootManager;
            }
            set {
                this.rootManager = value;
            }
        }
        
        /// <summary>
        /// Returning null follows the IXmlSerializable convention of leaving the schema
        /// unspecified.
        /// </summary>
        public XmlSchema GetSchema() {
            return null;
        }
        
        /// <summary>
        /// Any attempt to deserialize an instance stops here with NotSupportedException.
        /// </summary>
        public void ReadXml(XmlReader reader) {
            throw new NotSupportedException();
        }
        
        public void WriteXml(XmlWriter writer) {
            Serialization<HGBTestView>.Write(writer, this);
        }
    }
}
