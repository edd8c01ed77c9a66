using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.MainPanels;

namespace Braneza.Zenrilin.User_Interface
    {
    /// <summary>
    /// A view of a Schedule.
    /// </summary>
    public class ScheduleView
        : IXmlSerializable
        {
        /// <summary>
        /// All six values are strings that already hold display text. No dates are parsed or
        /// checked here.
        /// </summary>
        public ScheduleView()
            {
            // Now is the only value filled in at construction time, using the current local time
            // formatted by MainPage.QuoteEditor.
            Now = MainPage.QuoteEditor( DateTime.Now );
            string s;
            // The other schedule fields start as empty strings rather than null. XmlSerializer
            // leaves out null attributes, so this keeps every attribute present in the output
            // until a real time is assigned.
            NextDiagnosticsFile = s = string.Empty;
            NextRemoteManagement = s = s;
            LastOperation = s = s;
            NextFastBlankDateTime = s = s;
            LastFastBlankDateTime = s;
            }

        [XmlAttribute( typeof( String ) )]
        public String LastFastBlankDateTime
            {
            get { return lastFastBlankDateTime; }
            set { lastFastBlankDateTime = value; }
            }

        [XmlAttribute(typeof( String ))]
        public String NextFastBlankDateTime
            {
            get { return nextFastBlankDateTime; }
            set { nextFastBlankDateTime = value; }
            }

        [XmlAttribute(typeof( String ))]
        public String Now
            {
            get { return now; }
            set { now = value; }
            }

        [XmlAttribute(typeof( String ))]
        public String LastOperation
            {
            get { return lastOperation; }
            set { lastOperation = value; }
            }

        [XmlAttribute(typeof( String ))]
        public String NextRemoteManagement
            {
            get { return nextRemoteManagement; }
            set { nextRemoteManagement = value; }
            }

        [XmlAttribute(typeof( String ))]
        public String NextDiagnosticsFile
            {
            get { return nextDiagnosticsFile; }
            set { nextDiagnosticsFile = value; }
            }

        /// <summary>
        /// Creating a <see cref="ScheduleView" /> from this object is not currently
        /// implemented.
        /// </summary>
        /// <returns>An XmlSchema for this class.</returns>
        /// <exception cref="NotImplementedException">
        /// Always thrown as this is unimplemented.
        /// </exception>
        public XmlSchema GetSchema()
            {
            throw new NotImplementedException();
            }

        /// <summary>
        /// Reading a <see cref="ScheduleView" /> from an sXML stream is not
        /// currently implemented.
        /// </summary>
        /// <param name="reader">The stream to be read from.</param>
        /// <exception cref="NotImplementedException">
        /// Always thrown as this is unimplemented.
        /// </exception>
        public void ReadXml( XmlReader reader )
            {
            throw new NotImplementedException();
            }

        /// <summary>
        /// Write a <see cref="ScheduleView"/> to an sXML output stream.
        /// </summary>
        /// <param name="writer">The stream to be written to.</param>
        public void WriteXml( XmlWriter writer )
            {
            // Writing goes through the shared Serialization helper, so the XmlAttribute markings
            // above decide which attributes appear in the output.
            Serialization<ScheduleView>.Write( writer, this );
            }

        private String lastFastBlankDateTime;
        private String nextFastBlankDateTime;
        private String now;
        private String lastOperation;
        private String nextRemoteManagement;
        private String nextDiagnosticsFile;
        }
    }
