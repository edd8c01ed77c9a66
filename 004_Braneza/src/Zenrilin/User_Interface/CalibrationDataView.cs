namespace Braneza.Zenrilin.User_Interface {
    using System;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Braneza.Hephaestus.Data;


    /// <summary>
    /// One calibration result row, written as XML attributes through its own IXmlSerializable
    /// implementation. Every value except ID and Precision is kept as preformatted text.
    /// </summary>
    public class CalibrationDataView : IXmlSerializable {
        private CalibrationDataIDs id;
        private int precision;
        private string lowLimit;
        private string highLimit;
        private string name;
        private string oldFactor;
        private string newFactor;
        private string cv;
        private string target;
        private string unit;
        private string calibrationValue0;
        private string calibrationValue1;
        private string calibrationValue2;
        private string calibrationValue3;
        private string calibrationValue4;
        private string calibrationValue5;
        private string calibrationValue6;
        private string warning;
        private string mean;
        private double meanValue;
        private double changeRatio;
        private PropertyInfo propertyInf;
        private string propertyInfParameter;

        public CalibrationDataView() {
            // Text fields start empty rather than null, so each one has a value when the row is
            // written.
            this.Mean = this.Warning = this.HighLimit = this.LowLimit = this.Unit = this.CV = this.Target = this.NewFactor = this.OldFactor = this.Name = string.Empty;
            // All seven calibration slots start from the same shared text rather than empty. A
            // slot that is never set is still written with that text.
            this.CalibrationValue6 = this.CalibrationValue5 = this.CalibrationValue4 = this.CalibrationValue3 = this.CalibrationValue2 = this.CalibrationValue1 = this.CalibrationValue0 = StreamEditor.SelectIcon( 6700 );
        }
        [XmlAttribute]
        public CalibrationDataIDs ID {
            get { return this.id; }
            set { this.id = value; }
        }
        /// <summary>
        /// Stored as a number, while the limit and factor values below are stored as text.
        /// </summary>
        [XmlAttribute]
        public int Precision {
            get { return this.precision; }
            set { this.precision = value; }
        }
        [XmlAttribute]
        public string LowLimit {
            get { return this.lowLimit; }
            set { this.lowLimit = value; }
        }
        [XmlAttribute]
        public string HighLimit {
            get { return this.highLimit; }
            set { this.highLimit = value; }
        }
        [XmlAttribute]
        public string Name {
            get { return this.name; }
            set { this.name = value; }
        }
        [XmlAttribute]
        public string OldFactor {
            get { return this.oldFactor; }
            set { this.oldFactor = value; }
        }
        [XmlAttribute]
        public string NewFactor {
            get { return this.newFactor; }
            set { this.newFactor = value; }
        }
        [XmlAttribute]
        public string CV {
            get { return this.cv; }
            set { this.cv = value; }
        }
        [XmlAttribute]
        public string Target {
            get { return this.target; }
            set { this.target = value; }
        }
        [XmlAttribute]
        public string Unit {
            get { return this.unit; }
            set { this.unit = value; }
        }
        /// <summary>
        /// CalibrationValue0 to CalibrationValue6 give seven fixed slots. SetCalibrationValue
        /// reaches them by index through reflection, so renaming them breaks that lookup.
        /// </summary>
        [XmlAttribute]
        public string CalibrationValue0 {
            get { return this.calibrationValue0; }
            set { this.calibrationValue0 = value; }
        }
        [XmlAttribute]
        public string CalibrationValue1 {
            get { return this.calibrationValue1; }
            set { this.calibrationValue1 = value; }
        }
        [XmlAttribute]
        public string CalibrationValue2 {
            get { return this.calibrationValue2; }
            set { this.calibrationValue2 = value; }
        }
        [XmlAttribute]
        public string CalibrationValue3 {
            get { return this.calibrationValue3; }
            set { this.calibrationValue3 = value; }
        }
        [XmlAttribute]
        public string CalibrationValue4 {
            get { return this.calibrationValue4; }
            set { this.calibrationValue4 = value; }
        }
        [XmlAttribute]
        public string CalibrationValue5 {
            get { return this.calibrationValue5; }
            set { this.calibrationValue5 = value; }
        }
        [XmlAttribute]
        public string CalibrationValue6 {
            get { return this.calibrationValue6; }
            set { this.calibrationValue6 = value; }
        }
        [XmlAttribute]
        public string Warning {
            get { return this.warning; }
            set { this.warning = value; }
        }
        [XmlAttribute]
        public string Mean {
            get { return this.mean; }
            set { this.mean = value; }
        }
        /// <summary>
        /// Numeric mean used for calculation. It is not written; only the Mean text is.
        /// </summary>
        [XmlIgnore]
        public double Mean_ {
            get { return this.meanValue; }
            set { this.meanValue = value; }
        }
        /// <summary>
        /// Not written to XML, so the ratio is lost when the row is saved.
        /// </summary>
        [XmlIgnore]
        public double ChangeRatio_ {
            get { return this.changeRatio; }
            set { this.changeRatio = value; }
        }
        /// <summary>
        /// Runtime-only reflection data. It is excluded because a PropertyInfo cannot be written as
        /// an attribute.
        /// </summary>
        [XmlIgnore]
        internal PropertyInfo PropertyInf {
            get { return this.propertyInf; }
            set { this.propertyInf = value; }
        }
        /// <summary>
        /// Goes with PropertyInf and is likewise not written.
        /// </summary>
        [XmlIgnore]
        internal string PropertyInfParameter {
            get { return this.propertyInfParameter; }
            set { this.propertyInfParameter = value; }
        }
        /// <summary>
        /// Returning null follows the IXmlSerializable convention when no schema is supplied.
        /// </summary>
        public XmlSchema GetSchema() {
            return null;
        }
        /// <summary>
        /// Reading is not supported, so this type can only be written to XML. Deserializing it
        /// raises NotSupportedException.
        /// </summary>
        public void ReadXml(XmlReader reader) {
            throw new NotSupportedException();
        }
        public void WriteXml(XmlWriter writer) {
            Serialization<CalibrationDataView>.Write( writer, this );
        }
        public void SetCalibrationValue(int index, string value) {
            // The setter runs only when this combined condition evaluates to zero. The property
            // name is built from the index, so the index must match an existing CalibrationValueN
            // property. Otherwise GetProperty returns null and SetValue is called on null.
            if((index < ProcessManager.PublishConfig( 25724 ) ? ProcessManager.PublishConfig( 25736 ) : ((index < ProcessManager.PublishConfig( 25728 ) ? 1 : 0) == ProcessManager.PublishConfig( 25732 ) ? 1 : 0)) == 0)
                typeof( CalibrationDataView ).GetProperty( PaneEventArgs.EnableReference( StreamEditor.SelectIcon( 14918 ), index.ToString() ) ).SetValue( this, value, (null) );
        }
    }
}
