namespace Braneza.Zenrilin.User_Interface
{
    using Braneza.Hephaestus.Data;
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// One self-test record. The flags and texts are stored as XML attributes, and ToString prints
    /// a subset of them as a report.
    /// </summary>
    public class SelftestView : IXmlSerializable
    {
        private bool sessionInitialized;
        private bool parentTimer;
        private bool logLength;
        private bool keywordsDisposed;
        private bool rootManager;
        private bool fontInitialized;
        private bool categorySet;
        private bool childName;
        private string currentId;
        private string keywordsInstance;
        private string currentValues;
        private string captionCount;
        private string nodeToken;
        private bool parentFilter;
        private string addressList;
        private string windowCount;
        private string syncObjectEnabled;
        private string valuesID;
        private string logMap;
        private string lastWrapper;
        private string logAvailable;
        private string captionID;
        private string dataHandle;
        private string lineInitialized;
        private string activeKeywords;
        private string valuesToken;
        private string rootPath;
        private string colorCollection;
        private string windowHeader;
        private string managerID;
        private string pathEnabled;
        private string uriDisposed;
        private string handler;
        private string pathDisposed;
        private string firstSession;
        private string propStoreToken;
        private string pathCollection;
        private string logHandle;
        private string firstMessage;
        private string firstCaption;
        private string outputCount;
        private string lastLine;
        private string versionList;
        private string currentAddress;

        public SelftestView()
        {
			// Chained assignment gives every hardware test the same default text. The Test slots
			// start empty instead.
			string d;
            // Only this one lookup is made. The value is then copied into every hardware result
            // from LED down to SV_Encoder0.
            this.LED = d = StreamEditor.SelectIcon(0x120f);
            this.Touch = d = d;
            this.Valves = d = d;
            this.Camera = d = d;
            this.LaserOFF_HDC = d = d;
            this.LaserOFF_LDC = d = d;
            this.LaserOFF_DDC = d = d;
            this.LaserON_HDC = d = d;
            this.LaserON_LDC = d = d;
            this.LaserON_DDC = d = d;
            this.FastBlank = d = d;
            this.AmplifierTest = d = d;
            this.HGB_Dark = d = d;
            this.HGB_Green = d = d;
            this.SV_Encoder65 = d = d;
            // Ends the first chain with no further assignment, so d still holds the looked-up text
            // until the next line.
            this.SV_Encoder0 = d;
            // This resets d, so MAM18 through MAM0 all start as empty strings rather than the
            // looked-up text.
            this.MAM18 = d = string.Empty;
			this.MAM17 = d = d;
			this.MAM16 = d = d;
			this.MAM15 = d = d;
			this.MAM14 = d = d;
			this.MAM13 = d = d;
			this.MAM12 = d = d;
			this.MAM11 = d = d;
			this.MAM10 = d = d;
			this.MAM9 = d = d;
			this.MAM8 = d = d;
			this.MAM7 = d = d;
			this.MAM6 = d = d;
			this.MAM5 = d = d;
			this.MAM4 = d = d;
			this.MAM3 = d = d;
			this.MAM2 = d = d;
			this.MAM1 = d = d;
			this.MAM0 = d;
        }

        /// <summary>
        /// Bool attributes serialize as "true"/"false". Readers of stored records rely on that
        /// spelling.
        /// </summary>
        [XmlAttribute(typeof(bool))]
        public bool FI_Move
        {
            get
            {
                return this.sessionInitialized;
            }
            set
            {
                this.sessionInitialized = value;
            }
        }

        [XmlAttribute(typeof(bool))]
        public bool BI_Move
        {
            get
            {
                return this.parentTimer;
            }
            set
            {
                this.parentTimer = value;
            }
        }

        [XmlAttribute(typeof(bool))]
        public bool RI_Move
        {
            get
            {
                return this.logLength;
            }
            set
            {
                this.logLength = value;
            }
        }

        [XmlAttribute(typeof(bool))]
        public bool LI_Move
        {
            get
            {
                return this.keywordsDisposed;
            }
            set
            {
                this.keywordsDisposed = value;
            }
        }

        [XmlAttribute(typeof(bool))]
        public bool SI_Move
        {
            get
            {
                return this.rootManager;
            }
            set
            {
                this.rootManager = value;
            }
        }

        [XmlAttribute(typeof(bool))]
        public bool MI_Move
        {
            get
            {
                return this.fontInitialized;
            }
            set
            {
                this.fontInitialized = value;
            }
        }

        [XmlAttribute(typeof(bool))]
        public bool SV_Move0
        {
            get
            {
                return this.categorySet;
            }
            set
            {
                this.categorySet = value;
            }
        }

        [XmlAttribute(typeof(bool))]
        public bool SV_Move65
        {
            get
            {
                return this.childName;
            }
            set
            {
                this.childName = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string SV_Encoder0
        {
            get
            {
                return this.currentId;
            }
            set
            {
                this.currentId = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string SV_Encoder65
        {
            get
            {
                return this.keywordsInstance;
            }
            set
            {
                this.keywordsInstance = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string HGB_Green
        {
            get
            {
                return this.currentValues;
            }
            set
            {
                this.currentValues = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string HGB_Dark
        {
            get
            {
                return this.captionCount;
            }
            set
            {
                this.captionCount = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string AmplifierTest
        {
            get
            {
                return this.nodeToken;
            }
            set
            {
                this.nodeToken = value;
            }
        }

        /// <summary>
        /// WashHead sits between the amplifier and fast-blank texts in declaration order.
        /// Reflection in ReadXml copies it like any other public property.
        /// </summary>
        [XmlAttribute(typeof(bool))]
        public bool WashHead
        {
            get
            {
                return this.parentFilter;
            }
            set
            {
                this.parentFilter = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string FastBlank
        {
            get
            {
                return this.addressList;
            }
            set
            {
                this.addressList = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string LaserON_DDC
        {
            get
            {
                return this.windowCount;
            }
            set
            {
                this.windowCount = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string LaserON_LDC
        {
            get
            {
                return this.syncObjectEnabled;
            }
            set
            {
                this.syncObjectEnabled = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string LaserOFF_HDC
        {
            get
            {
                return this.valuesID;
            }
            set
            {
                this.valuesID = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string LaserOFF_DDC
        {
            get
            {
                return this.logMap;
            }
            set
            {
                this.logMap = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string LaserOFF_LDC
        {
            get
            {
                return this.lastWrapper;
            }
            set
            {
                this.lastWrapper = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string LaserON_HDC
        {
            get
            {
                return this.logAvailable;
            }
            set
            {
                this.logAvailable = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string Camera
        {
            get
            {
                return this.captionID;
            }
            set
            {
                this.captionID = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string Valves
        {
            get
            {
                return this.dataHandle;
            }
            set
            {
                this.dataHandle = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string Touch
        {
            get
            {
                return this.lineInitialized;
            }
            set
            {
                this.lineInitialized = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string LED
        {
            get
            {
                return this.activeKeywords;
            }
            set
            {
                this.activeKeywords = value;
            }
        }

        /// <summary>
        /// MAM0 to MAM18 are serialized, but ToString never prints them. MainPage.OpenConfig
        /// writes the result of self-test step n into MAMn.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string MAM0
        {
            get
            {
                return this.valuesToken;
            }
            set
            {
                this.valuesToken = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM1
        {
            get
            {
                return this.rootPath;
            }
            set
            {
                this.rootPath = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM2
        {
            get
            {
                return this.colorCollection;
            }
            set
            {
                this.colorCollection = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM3
        {
            get
            {
                return this.windowHeader;
            }
            set
            {
                this.windowHeader = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM4
        {
            get
            {
                return this.managerID;
            }
            set
            {
                this.managerID = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM5
        {
            get
            {
                return this.pathEnabled;
            }
            set
            {
                this.pathEnabled = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM6
        {
            get
            {
                return this.uriDisposed;
            }
            set
            {
                this.uriDisposed = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM7
        {
            get
            {
                return this.handler;
            }
            set
            {
                this.handler = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM8
        {
            get
            {
                return this.pathDisposed;
            }
            set
            {
                this.pathDisposed = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM9
        {
            get
            {
                return this.firstSession;
            }
            set
            {
                this.firstSession = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM10
        {
            get
            {
                return this.propStoreToken;
            }
            set
            {
                this.propStoreToken = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM11
        {
            get
            {
                return this.pathCollection;
            }
            set
            {
                this.pathCollection = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM12
        {
            get
            {
                return this.logHandle;
            }
            set
            {
                this.logHandle = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM13
        {
            get
            {
                return this.firstMessage;
            }
            set
            {
                this.firstMessage = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM14
        {
            get
            {
                return this.firstCaption;
            }
            set
            {
                this.firstCaption = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM15
        {
            get
            {
                return this.outputCount;
            }
            set
            {
                this.outputCount = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM16
        {
            get
            {
                return this.lastLine;
            }
            set
            {
                this.lastLine = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM17
        {
            get
            {
                return this.versionList;
            }
            set
            {
                this.versionList = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string MAM18
        {
            get
            {
                return this.currentAddress;
            }
            set
            {
                this.currentAddress = value;
            }
        }

        /// <summary>
        /// One line per result, each after the first starting with ";". The movement flags,
        /// WashHead and Test slots are left out. A null text prints as nothing, so the line count
        /// stays fixed.
        /// </summary>
        public override string ToString()
        {
            // The field order here sets the report column order, which is not the declaration
            // order. LaserON_HDC comes before the LaserOFF group.
            return string.Concat(new string[] { "SELFTEST", ";", this.SV_Encoder0, Environment.NewLine, ";", this.SV_Encoder65, Environment.NewLine, ";", this.HGB_Green, Environment.NewLine, ";", this.HGB_Dark, Environment.NewLine, ";", this.AmplifierTest, Environment.NewLine, ";", this.FastBlank, Environment.NewLine, ";", this.LaserON_DDC, Environment.NewLine, ";", this.LaserON_LDC, Environment.NewLine, ";", this.LaserON_HDC, Environment.NewLine, ";", this.LaserOFF_DDC, Environment.NewLine, ";", this.LaserOFF_LDC, Environment.NewLine, ";", this.LaserOFF_HDC, Environment.NewLine, ";", this.Camera, Environment.NewLine, ";", this.Valves, Environment.NewLine, ";", this.Touch, Environment.NewLine, ";", this.LED });
        }

        /// <summary>
        /// Returning null is the usual choice for IXmlSerializable, and no schema is offered.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Deserializes a whole temporary instance, then copies every public property onto this
        /// one, because a reader cannot fill this in place.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            SelftestView send = Serialization<SelftestView>.Read(reader);
            // Every public property needs both a getter and a setter, or SetValue fails. Adding a
            // read-only property would break reading.
            foreach (var prop in typeof(SelftestView).GetProperties().ToArray())
            {
                // The property is looked up by name on the same type, so the lookup always finds a
                // match.
                prop.SetValue(this, send.GetType().GetProperty(prop.Name).GetValue(send, null), null);
            }
            // Advances past the element that was just consumed, so the outer reader carries on at
            // the next node.
            reader.Read();
        }

        /// <summary>
        /// Writing goes through the same helper used in ReadXml, so the two stay symmetric.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            Serialization<SelftestView>.Write(writer, this);
        }
    }
}
