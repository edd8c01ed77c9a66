/*
 * Holds a calibration history record as 63 independent string values, one per analyte and suffix
 * pair, in three regions of 21 that each cover the same seven analytes with three suffixes. Each
 * value is a private field behind a public get/set property that stores and returns the string
 * unchanged, with no parsing, range check or link to any other field. XML output goes through the
 * IXmlSerializable interface: XmlSerializer calls WriteXml, which passes the writer and this
 * instance to a generic helper. ReadXml throws, so a record can be written through that interface
 * but not read back.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// Because the class implements IXmlSerializable, XmlSerializer calls GetSchema, ReadXml and
    /// WriteXml for this type instead of mapping its public properties itself. The XmlAttribute
    /// markings below are therefore not applied by XmlSerializer on its own, and whether they shape
    /// the output depends on the helper that WriteXml calls.
    /// </summary>
    public class HistoryCalibration : IXmlSerializable
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to build a serializer for this
        /// type, and removing it makes serializer construction fail. All 63 fields start as null,
        /// and nothing in the class fills them.
        /// </summary>
        public HistoryCalibration() { }

        // WBC-Cu, WBC-Cf, WBC-Cm, WBC-Ou, WBC-Of, WBC-Om, WBC-Pu, WBC-Pf, WBC-Pm
        // RBC-Cu, RBC-Cf, RBC-Cm, RBC-Ou, RBC-Of, RBC-Om, RBC-Pu, RBC-Pf, RBC-Pm
        // HGB-Cu, HGB-Cf, HGB-Cm, HGB-Ou, HGB-Of, HGB-Om, HGB-Pu, HGB-Pf, HGB-Pm
        // MCV-Cu, MCV-Cf, MCV-Cm, MCV-Ou, MCV-Of, MCV-Om, MCV-Pu, MCV-Pf, MCV-Pm
        // RDWcv-Cu, RDWcv-Cf, RDWcv-Cm, RDWcv-Ou, RDWcv-Of, RDWcv-Om, RDWcv-Pu, RDWcv-Pf, RDWcv-Pm
        // PLT-Cu, PLT-Cf, PLT-Cm, PLT-Ou, PLT-Of, PLT-Om, PLT-Pu, PLT-Pf, PLT-Pm
        // MPV-Cu, MPV-Cf, MPV-Cm, MPV-Ou, MPV-Of, MPV-Om, MPV-Pu, MPV-Pf, MPV-Pm

        #region Uterque_-_Cura_Media_Et_Varietas_Prima

        // WBC-Cu
        private string wbcCu;
        /// <summary>
        /// XmlAttribute(typeof(string)) sets only the type, so where the attribute is honoured its
        /// name defaults to the property name, here WBC_CU. Every name follows one pattern: the
        /// listed key WBC-Cu becomes field wbcCu and property WBC_CU, with the hyphen turned into
        /// an underscore and the two-letter suffix uppercased.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string WBC_CU
        {
            // Returns the stored string as is. It is null until a value is set, and an empty
            // string stays distinct from null.
            get { return wbcCu; }
            // Accepts any string without checks, including null or text that is not a number, and
            // the last assignment wins.
            set { wbcCu = value; }
        }

        // WBC-Cf
        private string wbcCf;
        [XmlAttribute(typeof(string))]
        public string WBC_CF
        {
            get { return wbcCf; }
            set { wbcCf = value; }
        }

        // WBC-Cm
        private string wbcCm;
        [XmlAttribute(typeof(string))]
        public string WBC_CM
        {
            get { return wbcCm; }
            set { wbcCm = value; }
        }

        // RBC-Cu
        private string rbcCu;
        /// <summary>
        /// Every property in the class has this same shape: a plain string backing field with a
        /// passthrough getter and setter. Adding a conversion or check to one leaves the other 62
        /// behaving differently unless it is repeated for each.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string RBC_CU
        {
            get { return rbcCu; }
            set { rbcCu = value; }
        }

        // RBC-Cf
        private string rbcCf;
        [XmlAttribute(typeof(string))]
        public string RBC_CF
        {
            get { return rbcCf; }
            set { rbcCf = value; }
        }

        // RBC-Cm
        private string rbcCm;
        [XmlAttribute(typeof(string))]
        public string RBC_CM
        {
            get { return rbcCm; }
            set { rbcCm = value; }
        }

        // HGB-Cu
        private string hgbCu;
        [XmlAttribute(typeof(string))]
        public string HGB_CU
        {
            get { return hgbCu; }
            set { hgbCu = value; }
        }

        // HGB-Cf
        private string hgbCf;
        [XmlAttribute(typeof(string))]
        public string HGB_CF
        {
            get { return hgbCf; }
            set { hgbCf = value; }
        }

        // HGB-Cm
        private string hgbCm;
        [XmlAttribute(typeof(string))]
        public string HGB_CM
        {
            get { return hgbCm; }
            set { hgbCm = value; }
        }

        // MCV-Cu
        private string mcvCu;
        [XmlAttribute(typeof(string))]
        public string MCV_CU
        {
            get { return mcvCu; }
            set { mcvCu = value; }
        }

        // MCV-Cf
        private string mcvCf;
        [XmlAttribute(typeof(string))]
        public string MCV_CF
        {
            get { return mcvCf; }
            set { mcvCf = value; }
        }

        // MCV-Cm
        private string mcvCm;
        [XmlAttribute(typeof(string))]
        public string MCV_CM
        {
            get { return mcvCm; }
            set { mcvCm = value; }
        }

        // RDWcv-Cu
        private string rdwcvCu;
        /// <summary>
        /// RDWcv keeps its lowercase cv in the property name, so the pattern gives RDWcv_CU rather
        /// than an all-uppercase name. Any code that builds these names from the keys would have to
        /// preserve that mixed case.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string RDWcv_CU
        {
            get { return rdwcvCu; }
            set { rdwcvCu = value; }
        }

        // RDWcv-Cf
        private string rdwcvCf;
        [XmlAttribute(typeof(string))]
        public string RDWcv_CF
        {
            get { return rdwcvCf; }
            set { rdwcvCf = value; }
        }

        // RDWcv-Cm
        private string rdwcvCm;
        [XmlAttribute(typeof(string))]
        public string RDWcv_CM
        {
            get { return rdwcvCm; }
            set { rdwcvCm = value; }
        }

        // PLT-Cu
        private string pltCu;
        [XmlAttribute(typeof(string))]
        public string PLT_CU
        {
            get { return pltCu; }
            set { pltCu = value; }
        }

        // PLT-Cf
        private string pltCf;
        [XmlAttribute(typeof(string))]
        public string PLT_CF
        {
            get { return pltCf; }
            set { pltCf = value; }
        }

        // PLT-Cm
        private string pltCm;
        [XmlAttribute(typeof(string))]
        public string PLT_CM
        {
            get { return pltCm; }
            set { pltCm = value; }
        }

        // MPV-Cu
        private string mpvCu;
        [XmlAttribute(typeof(string))]
        public string MPV_CU
        {
            get { return mpvCu; }
            set { mpvCu = value; }
        }

        // MPV-Cf
        private string mpvCf;
        [XmlAttribute(typeof(string))]
        public string MPV_CF
        {
            get { return mpvCf; }
            set { mpvCf = value; }
        }

        // MPV-Cm
        private string mpvCm;
        [XmlAttribute(typeof(string))]
        public string MPV_CM
        {
            get { return mpvCm; }
            set { mpvCm = value; }
        }

        #endregion Uterque_-_Cura_Media_Et_Varietas_Prima

        #region Uterque_-_Cura_Media_Et_Varietas_Secunda

        // WBC-Ou
        private string wbcOu;
        /// <summary>
        /// The second region repeats the first region's seven analytes in the same order, with O in
        /// place of C as the first suffix letter. Adding an analyte means adding it to all three
        /// regions and to the key list at the top to keep them aligned.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string WBC_OU
        {
            get { return wbcOu; }
            set { wbcOu = value; }
        }

        // WBC-Of
        private string wbcOf;
        [XmlAttribute(typeof(string))]
        public string WBC_OF
        {
            get { return wbcOf; }
            set { wbcOf = value; }
        }

        // WBC-Om
        private string wbcOm;
        [XmlAttribute(typeof(string))]
        public string WBC_OM
        {
            get { return wbcOm; }
            set { wbcOm = value; }
        }

        // RBC-Ou
        private string rbcOu;
        [XmlAttribute(typeof(string))]
        public string RBC_OU
        {
            get { return rbcOu; }
            set { rbcOu = value; }
        }

        // RBC-Of
        private string rbcOf;
        [XmlAttribute(typeof(string))]
        public string RBC_OF
        {
            get { return rbcOf; }
            set { rbcOf = value; }
        }

        // RBC-Om
        private string rbcOm;
        [XmlAttribute(typeof(string))]
        public string RBC_OM
        {
            get { return rbcOm; }
            set { rbcOm = value; }
        }

        // HGB-Ou
        private string hgbOu;
        [XmlAttribute(typeof(string))]
        public string HGB_OU
        {
            get { return hgbOu; }
            set { hgbOu = value; }
        }

        // HGB-Of
        private string hgbOf;
        [XmlAttribute(typeof(string))]
        public string HGB_OF
        {
            get { return hgbOf; }
            set { hgbOf = value; }
        }

        // HGB-Om
        private string hgbOm;
        [XmlAttribute(typeof(string))]
        public string HGB_OM
        {
            get { return hgbOm; }
            set { hgbOm = value; }
        }

        // MCV-Ou
        private string mcvOu;
        [XmlAttribute(typeof(string))]
        public string MCV_OU
        {
            get { return mcvOu; }
            set { mcvOu = value; }
        }

        // MCV-Of
        private string mcvOf;
        [XmlAttribute(typeof(string))]
        public string MCV_OF
        {
            get { return mcvOf; }
            set { mcvOf = value; }
        }

        // MCV-Om
        private string mcvOm;
        [XmlAttribute(typeof(string))]
        public string MCV_OM
        {
            get { return mcvOm; }
            set { mcvOm = value; }
        }

        // RDWcv-Ou
        private string rdwcvOu;
        [XmlAttribute(typeof(string))]
        public string RDWcv_OU
        {
            get { return rdwcvOu; }
            set { rdwcvOu = value; }
        }

        // RDWcv-Of
        private string rdwcvOf;
        [XmlAttribute(typeof(string))]
        public string RDWcv_OF
        {
            get { return rdwcvOf; }
            set { rdwcvOf = value; }
        }

        // RDWcv-Om
        private string rdwcvOm;
        [XmlAttribute(typeof(string))]
        public string RDWcv_OM
        {
            get { return rdwcvOm; }
            set { rdwcvOm = value; }
        }

        // PLT-Ou
        private string pltOu;
        [XmlAttribute(typeof(string))]
        public string PLT_OU
        {
            get { return pltOu; }
            set { pltOu = value; }
        }

        // PLT-Of
        private string pltOf;
        [XmlAttribute(typeof(string))]
        public string PLT_OF
        {
            get { return pltOf; }
            set { pltOf = value; }
        }

        // PLT-Om
        private string pltOm;
        [XmlAttribute(typeof(string))]
        public string PLT_OM
        {
            get { return pltOm; }
            set { pltOm = value; }
        }

        // MPV-Ou
        private string mpvOu;
        [XmlAttribute(typeof(string))]
        public string MPV_OU
        {
            get { return mpvOu; }
            set { mpvOu = value; }
        }

        // MPV-Of
        private string mpvOf;
        [XmlAttribute(typeof(string))]
        public string MPV_OF
        {
            get { return mpvOf; }
            set { mpvOf = value; }
        }

        // MPV-Om
        private string mpvOm;
        [XmlAttribute(typeof(string))]
        public string MPV_OM
        {
            get { return mpvOm; }
            set { mpvOm = value; }
        }

        #endregion Uterque_-_Cura_Media_Et_Varietas_Secunda

        #region Prima_Puella

        // WBC-Pu
        private string wbcPu;
        /// <summary>
        /// The third region uses P suffixes with the same analyte order. This gives 7 analytes
        /// times 9 suffixes, or 63 properties, matching the nine keys on each line of the list at
        /// the top of the class.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string WBC_PU
        {
            get { return wbcPu; }
            set { wbcPu = value; }
        }

        // WBC-Pf
        private string wbcPf;
        [XmlAttribute(typeof(string))]
        public string WBC_PF
        {
            get { return wbcPf; }
            set { wbcPf = value; }
        }

        // WBC-Pm
        private string wbcPm;
        [XmlAttribute(typeof(string))]
        public string WBC_PM
        {
            get { return wbcPm; }
            set { wbcPm = value; }
        }

        // RBC-Pu
        private string rbcPu;
        [XmlAttribute(typeof(string))]
        public string RBC_PU
        {
            get { return rbcPu; }
            set { rbcPu = value; }
        }

        // RBC-Pf
        private string rbcPf;
        [XmlAttribute(typeof(string))]
        public string RBC_PF
        {
            get { return rbcPf; }
            set { rbcPf = value; }
        }

        // RBC-Pm
        private string rbcPm;
        [XmlAttribute(typeof(string))]
        public string RBC_PM
        {
            get { return rbcPm; }
            set { rbcPm = value; }
        }

        // HGB-Pu
        private string hgbPu;
        [XmlAttribute(typeof(string))]
        public string HGB_PU
        {
            get { return hgbPu; }
            set { hgbPu = value; }
        }

        // HGB-Pf
        private string hgbPf;
        [XmlAttribute(typeof(string))]
        public string HGB_PF
        {
            get { return hgbPf; }
            set { hgbPf = value; }
        }

        // HGB-Pm
        private string hgbPm;
        [XmlAttribute(typeof(string))]
        public string HGB_PM
        {
            get { return hgbPm; }
            set { hgbPm = value; }
        }

        // MCV-Pu
        private string mcvPu;
        [XmlAttribute(typeof(string))]
        public string MCV_PU
        {
            get { return mcvPu; }
            set { mcvPu = value; }
        }

        // MCV-Pf
        private string mcvPf;
        [XmlAttribute(typeof(string))]
        public string MCV_PF
        {
            get { return mcvPf; }
            set { mcvPf = value; }
        }

        // MCV-Pm
        private string mcvPm;
        [XmlAttribute(typeof(string))]
        public string MCV_PM
        {
            get { return mcvPm; }
            set { mcvPm = value; }
        }

        // RDWcv-Pu
        private string rdwcvPu;
        [XmlAttribute(typeof(string))]
        public string RDWcv_PU
        {
            get { return rdwcvPu; }
            set { rdwcvPu = value; }
        }

        // RDWcv-Pf
        private string rdwcvPf;
        [XmlAttribute(typeof(string))]
        public string RDWcv_PF
        {
            get { return rdwcvPf; }
            set { rdwcvPf = value; }
        }

        // RDWcv-Pm
        private string rdwcvPm;
        [XmlAttribute(typeof(string))]
        public string RDWcv_PM
        {
            get { return rdwcvPm; }
            set { rdwcvPm = value; }
        }

        // PLT-Pu
        private string pltPu;
        /// <summary>
        /// The properties are independent: setting PLT_PU does not change PLT_PF or PLT_PM, and no
        /// code here combines the three suffix values of one analyte.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string PLT_PU
        {
            get { return pltPu; }
            set { pltPu = value; }
        }

        // PLT-Pf
        private string pltPf;
        [XmlAttribute(typeof(string))]
        public string PLT_PF
        {
            get { return pltPf; }
            set { pltPf = value; }
        }

        // PLT-Pm
        private string pltPm;
        [XmlAttribute(typeof(string))]
        public string PLT_PM
        {
            get { return pltPm; }
            set { pltPm = value; }
        }

        // MPV-Pu
        private string mpvPu;
        [XmlAttribute(typeof(string))]
        public string MPV_PU
        {
            get { return mpvPu; }
            set { mpvPu = value; }
        }

        // MPV-Pf
        private string mpvPf;
        [XmlAttribute(typeof(string))]
        public string MPV_PF
        {
            get { return mpvPf; }
            set { mpvPf = value; }
        }

        // MPV-Pm
        private string mpvPm;
        [XmlAttribute(typeof(string))]
        public string MPV_PM
        {
            get { return mpvPm; }
            set { mpvPm = value; }
        }

        #endregion Prima_Puella

        /// <summary>
        /// Returns null, so this class offers no XML schema describing its values through this
        /// method.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Any attempt to deserialize a record through XmlSerializer ends here, before any
            // property is set. The NotSupportedException surfaces from the Deserialize call,
            // wrapped by XmlSerializer in an InvalidOperationException.
            throw new NotSupportedException("Reading a calibration history record is not supported.");
        }

        /// <summary>
        /// XmlSerializer has already written the start element for the record when it calls this
        /// method, and it writes the end element after the method returns. Only what goes inside
        /// that element is up to the helper.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // Passes the same writer and the current instance to the generic helper, so the output
            // reflects the property values at the moment of the call. Unset values are handed over
            // as null.
            Hephaestus.Data.Serialization<HistoryCalibration>.Write(writer, this);
        }
    }
}
