using System;
using Braneza.Charon;
using Braneza.Thalia.Globalization;

namespace Braneza.Zenrilin.User_Interface
{
    public partial class OutcomeListItemView : DBView
    {
        /// <summary>
        /// Passes two values from ProcessManager.PublishConfig as the page count and current page.
        /// The numeric keys are taken as they stand and have no meaning given here.
        /// </summary>
        public OutcomeListItemView(Braneza.Hephaestus.Data.Outcome o) : this(o, ProcessManager.PublishConfig(38856), ProcessManager.PublishConfig(38860)) { }

        /// <summary>
        /// Builds an item that also carries unit characteristics, with the paging values from two
        /// further PublishConfig keys.
        /// </summary>
        public OutcomeListItemView(Braneza.Hephaestus.Data.Outcome o, System.Collections.Generic.List<Braneza.Hephaestus.Data.UnitCharacteristicsAttribute> UnitCharacteristicsProperties)
            : this(o, UnitCharacteristicsProperties, ProcessManager.PublishConfig(38864), ProcessManager.PublishConfig(38868))
        {
        }

        /// <summary>
        /// Forwards a null unit-characteristics list, so the constructor it chains to has to accept
        /// null for that argument.
        /// </summary>
        public OutcomeListItemView(Braneza.Hephaestus.Data.Outcome o, int PageCount, int ActualPage) : this(o, null, PageCount, ActualPage) { }

        #region Properties
        private string id;

        /// <summary>
        /// The first TabSeparated argument orders the columns. Identifiers, dates and sample
        /// details use low numbers, counts use 30 to 58 and flags use 100 to 103, so adding a
        /// column within a range keeps the groups together.
        /// </summary>
        [TabSeparatedAttribute(1, Strings.ID, typeof(string))]
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private string date;

        [TabSeparatedAttribute(2, Strings.Date, typeof(string))]
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string Date
        {
            get { return this.date; }
            set { this.date = value; }
        }

        private string type;

        /// <summary>
        /// The column header uses Strings.Time while the property is Type. Renaming either one
        /// changes what the exported column is called.
        /// </summary>
        [TabSeparatedAttribute(3, Strings.Time, typeof(string))]
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        private string samplingMode;
        /// <summary>
        /// Written to XML only. With no TabSeparated attribute, the sampling mode never appears in
        /// the tab-separated columns.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string SamplingMode
        {
            get { return this.samplingMode; }
            set { this.samplingMode = value; }
        }

        private string sampleID;

        /// <summary>
        /// Column 4 is not used by any property here, so SampleID follows Type with a gap in the
        /// numbering.
        /// </summary>
        [TabSeparatedAttribute(5, Strings.SampleID, typeof(string))]
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string SampleID
        {
            get { return this.sampleID; }
            set { this.sampleID = value; }
        }

        private string wbcFlags;

        [TabSeparatedAttribute(100, Strings.WBCFlags, typeof(string))]
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string WBCFlags
        {
            get { return this.wbcFlags; }
            set { this.wbcFlags = value; }
        }

        private string rbcFlags;

        [TabSeparatedAttribute(101, Strings.RBCFlags, typeof(string))]
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string RBCFlags
        {
            get { return this.rbcFlags; }
            set { this.rbcFlags = value; }
        }

        private string pltFlags;

        [TabSeparatedAttribute(102, Strings.PLTFlags, typeof(string))]
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string PLTFlags
        {
            get { return this.pltFlags; }
            set { this.pltFlags = value; }
        }

        private string technicalFlags;

        [TabSeparatedAttribute(103, Strings.TechnicalFlags, typeof(string))]
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string TechnicalFlags
        {
            get { return this.technicalFlags; }
            set { this.technicalFlags = value; }
        }

        private string flagIndicationsWBC;

        /// <summary>
        /// The flag indications for WBC and PLT are XML-only. No RBC counterpart is declared.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string FlagIndicationsWBC
        {
            get { return this.flagIndicationsWBC; }
            set { this.flagIndicationsWBC = value; }
        }

        private string flagIndicationsPLT;

        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string FlagIndicationsPLT
        {
            get { return this.flagIndicationsPLT; }
            set { this.flagIndicationsPLT = value; }
        }

        private string groupInfo;

        /// <summary>
        /// Uses the short attribute form without a type argument, unlike its neighbours. It is
        /// still written as a string XML attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string GroupInfo
        {
            get { return this.groupInfo; }
            set { this.groupInfo = value; }
        }

        private string rbc;

        [TabSeparatedAttribute(50, Strings.RBC, typeof(string))]
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string RBC
        {
            get { return this.rbc; }
            set { this.rbc = value; }
        }

        private string hgb;

        [TabSeparatedAttribute(51, Strings.HGB, typeof(string))]
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string HGB
        {
            get { return this.hgb; }
            set { this.hgb = value; }
        }

        private string plt;

        [TabSeparatedAttribute(58, Strings.PLT, typeof(string))]
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string PLT
        {
            get { return this.plt; }
            set { this.plt = value; }
        }

        private string wbc;

        /// <summary>
        /// WBC takes column 30, ahead of RBC (50), HGB (51) and PLT (58), even though it is
        /// declared after them. Column order comes from the numbers, not from declaration order.
        /// </summary>
        [TabSeparatedAttribute(30, Strings.WBC, typeof(string))]
        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string WBC
        {
            get { return this.wbc; }
            set { this.wbc = value; }
        }

        private string limitName;

        [System.Xml.Serialization.XmlAttributeAttribute(typeof(string))]
        public string LimitName
        {
            get { return this.limitName; }
            set { this.limitName = value; }
        }
        #endregion

        /// <summary>
        /// Writes every public property through the shared Serialization helper, so adding a
        /// property also adds it to the XML output.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            Braneza.Hephaestus.Data.Serialization<OutcomeListItemView>.Write(writer, this);
        }

        /// <summary>
        /// Sets the given property to an empty string through reflection. The property must be a
        /// settable string, otherwise SetValue throws.
        /// </summary>
        private void ClearProperty(System.Reflection.PropertyInfo property)
        {
            property.SetValue(this, string.Empty, ToolbarFactory.sessionInitialized);
        }
    }
}
