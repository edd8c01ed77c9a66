/*
 * Records progress counts as XML attributes and, on each write, derives an IsChange flag from how
 * the milestone moved since the previous write. PreviousMilestone and LastIsChangeTime are static,
 * so all instances share them, and the result of one WriteXml depends on the write before it,
 * whichever object made that write. Milestone and IsMainFunction are inputs marked XmlIgnore,
 * while the four section strings and IsChange go out as attributes. Reading is not supported.
 */
namespace Braneza.Zenrilin.User_Interface {
    using Braneza.Hephaestus.Data;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    public class ProgressView : IXmlSerializable {
        
        private static int sessionInitialized;
        
        /// <summary>
        /// Starts at DateTime.MinValue, so the first write that would otherwise report no change
        /// exceeds the time threshold and is reported as a change.
        /// </summary>
        private static DateTime parentTimer;
        
        private bool logLength;
        
        private int keywordsDisposed;
        
        private string rootManager;
        
        private string fontInitialized;
        
        private string categorySet;
        
        private string childName;
        
        private string currentId;
        
        [XmlIgnore()]
        public static int PreviousMilestone {
            get {
                return sessionInitialized;
            }
            set {
                sessionInitialized = value;
            }
        }
        
        [XmlIgnore()]
        public static DateTime LastIsChangeTime {
            get {
                return parentTimer;
            }
            set {
                parentTimer = value;
            }
        }
        
        [XmlIgnore()]
        public bool IsMainFunction {
            get {
                return this.logLength;
            }
            set {
                this.logLength = value;
            }
        }
        
        [XmlIgnore()]
        public int Milestone {
            get {
                return this.keywordsDisposed;
            }
            set {
                this.keywordsDisposed = value;
            }
        }
        
        [XmlAttribute(typeof(string))]
        public string SectionCount {
            get {
                return this.rootManager;
            }
            set {
                this.rootManager = value;
            }
        }
        
        [XmlAttribute(typeof(string))]
        public string SectionCurrent {
            get {
                return this.fontInitialized;
            }
            set {
                this.fontInitialized = value;
            }
        }
        
        [XmlAttribute(typeof(string))]
        public string SubSectionCount {
            get {
                return this.categorySet;
            }
            set {
                this.categorySet = value;
            }
        }

        [XmlAttribute(typeof(string))]
        public string SubSectionCurrent {
            get {
                return this.childName;
            }
            set {
                this.childName = value;
            }
        }
        
        [XmlAttribute(typeof(string))]
        public string IsChange {
            get {
                return this.currentId;
            }
            set {
                this.currentId = value;
            }
        }
        
        public XmlSchema GetSchema() {
            return null;
        }
        
        public void ReadXml(XmlReader reader) {
            throw new NotSupportedException();
        }
        
        public void WriteXml(XmlWriter writer) {
            // True when the milestone equals the one from the last write or is positive; for a
            // main function, Milestone 5 gives true, and Milestone 0 after a previous 5 gives
            // false.
            bool IsChange = ((PreviousMilestone == this.Milestone) 
                        || (this.Milestone > ((int)(0))));
            // Outside the main function only a zero milestone can count: Milestone 0 after a
            // previous 0 stays true, while Milestone 5 becomes false.
            if (!this.IsMainFunction) {
                IsChange = (IsChange && (this.Milestone == ((int)(0))));
            }
            if (IsChange) {
                LastIsChangeTime = System.DateTime.Now;
            } else {
                // When nothing changed, more than a configured number of seconds since the last
                // change forces a true result and restarts the clock.
                DateTime now = System.DateTime.Now;
                if ((now.Subtract(LastIsChangeTime).TotalSeconds > ProcessManager.SearchLine(36668))) {
                    LastIsChangeTime = System.DateTime.Now;
                    IsChange = true;
                }
            }
            // Written as lowercase true or false, the spelling XML Schema uses for booleans.
            this.IsChange = IsChange.ToString().ToLower();
            Serialization<ProgressView>.Write(writer, this);
            // Recorded only after Write returns, so the comparison above always sees the milestone
            // from the prior write, and a write that throws leaves the stored value unchanged.
            PreviousMilestone = this.Milestone;
        }
    }
}
