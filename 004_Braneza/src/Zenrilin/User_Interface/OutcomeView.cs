using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Braneza.Zenrilin.User_Interface
{
    public partial class OutcomeView : DBView
    {
        /// <summary>
        /// Each TabSeparated attribute pairs a position number with a header resource. The numbers
        /// come in blocks: sample details 1–6, WBC group 30–40, RBC and PLT 50–64, flags 100–103,
        /// curves 160 and up, SPLT 300. Declaration order differs from those numbers, for example
        /// WBC is declared after RBC.
        /// </summary>
        [TabSeparated(1, Strings.Persistence_DB_Conntectors_Outcome_ID, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string ID { get; set; }
        [TabSeparated(2, Strings.Persistence_DB_Conntectors_Outcome_Date, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string Date { get; set; }
        [TabSeparated(3, Strings.Persistence_DB_Conntectors_Outcome_Type, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string Type { get; set; }
        /// <summary>
        /// SamplingMode and the comment, operator, key and barcode properties have no TabSeparated
        /// attribute. They are kept in XML only.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string SamplingMode { get; set; }
        [TabSeparated(5, Strings.Persistence_DB_Conntectors_Outcome_SampleID, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string SampleID { get; set; }
        [XmlAttribute(typeof(string))]
        public string Comment1 { get; set; }
        [XmlAttribute(typeof(string))]
        public string Comment2 { get; set; }
        [XmlAttribute(typeof(string))]
        public string Comment3 { get; set; }
        [XmlAttribute(typeof(string))]
        public string OperatorID { get; set; }
        [TabSeparated(100, Strings.Persistence_DB_Conntectors_Outcome_WBCFlags, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string WBCFlags { get; set; }
        [TabSeparated(101, Strings.Persistence_DB_Conntectors_Outcome_RBCFlags, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string RBCFlags { get; set; }
        [TabSeparated(102, Strings.Persistence_DB_Conntectors_Outcome_PLTFlags, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string PLTFlags { get; set; }
        [TabSeparated(103, Strings.Persistence_DB_Conntectors_Outcome_TechnicalFlags, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string TechnicalFlags { get; set; }
        /// <summary>
        /// The *Original flag strings are XmlIgnore, so they are not written to XML. Only WBCFlags,
        /// RBCFlags, PLTFlags and TechnicalFlags are stored, and after a reload from XML the
        /// originals are not set from the file.
        /// </summary>
        [XmlIgnore]
        public string WBCFlagsOriginal { get; set; }
        [XmlIgnore]
        public string RBCFlagsOriginal { get; set; }
        [XmlIgnore]
        public string PLTFlagsOriginal { get; set; }
        [XmlAttribute(typeof(string))]
        public string FlagIndicationsWBC { get; set; }
        [XmlAttribute(typeof(string))]
        public string FlagIndicationsPLT { get; set; }
        [XmlIgnore]
        public string TechnicalFlagsOriginal { get; set; }
        [TabSeparated(6, Strings.Persistence_DB_Conntectors_Outcome_LimitName, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string LimitName { get; set; }
        [XmlAttribute(typeof(string))]
        public string LimitKey { get; set; }
        [XmlAttribute(typeof(string))]
        public string QCKey { get; set; }
        [XmlAttribute(typeof(string))]
        public string Barcode { get; set; }
        [XmlAttribute(typeof(string))]
        public string State { get; set; }
        /// <summary>
        /// The scatter and histogram data are byte arrays stored as XML attributes. They have no
        /// tab-separated position.
        /// </summary>
        [XmlAttribute(typeof(byte[]))]
        public byte[] WBCScatter { get; set; }
        [XmlAttribute(typeof(byte[]))]
        public byte[] RBCHisto { get; set; }
        [XmlAttribute(typeof(byte[]))]
        public byte[] PLTHisto { get; set; }
        [XmlAttribute(typeof(string))]
        public string XBUsable { get; set; }
        [XmlAttribute()]
        public string GroupInfo { get; set; }
        [TabSeparated(50, Strings.Persistence_DB_Conntectors_Outcome_RBC, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string RBC { get; set; }
        [TabSeparated(51, Strings.Persistence_DB_Conntectors_Outcome_HGB, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string HGB { get; set; }
        [TabSeparated(52, Strings.Persistence_DB_Conntectors_Outcome_MCV, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string MCV { get; set; }
        [TabSeparated(53, Strings.Persistence_DB_Conntectors_Outcome_HCT, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string HCT { get; set; }
        [TabSeparated(54, Strings.Persistence_DB_Conntectors_Outcome_MCH, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string MCH { get; set; }
        [TabSeparated(55, Strings.Persistence_DB_Conntectors_Outcome_MCHC, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string MCHC { get; set; }
        [TabSeparated(56, Strings.Persistence_DB_Conntectors_Outcome_RDWsd, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string RDWsd { get; set; }
        [TabSeparated(57, Strings.Persistence_DB_Conntectors_Outcome_RDWcv, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string RDWcv { get; set; }
        [TabSeparated(58, Strings.Persistence_DB_Conntectors_Outcome_PLT, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string PLT { get; set; }
        [TabSeparated(59, Strings.Persistence_DB_Conntectors_Outcome_MPV, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string MPV { get; set; }
        [TabSeparated(60, Strings.Persistence_DB_Conntectors_Outcome_PCT, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string PCT { get; set; }
        [TabSeparated(61, Strings.Persistence_DB_Conntectors_Outcome_PDWsd, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string PDWsd { get; set; }
        [TabSeparated(62, Strings.Persistence_DB_Conntectors_Outcome_PDWcv, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string PDWcv { get; set; }
        [TabSeparated(30, Strings.Persistence_DB_Conntectors_Outcome_WBC, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string WBC { get; set; }
        [TabSeparated(31, Strings.Persistence_DB_Conntectors_Outcome_LYM, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string LYM { get; set; }
        [TabSeparated(32, Strings.Persistence_DB_Conntectors_Outcome_LYMP, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string LYMP { get; set; }
        [TabSeparated(33, Strings.Persistence_DB_Conntectors_Outcome_MON, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string MON { get; set; }
        [TabSeparated(34, Strings.Persistence_DB_Conntectors_Outcome_MONP, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string MONP { get; set; }
        [TabSeparated(35, Strings.Persistence_DB_Conntectors_Outcome_NEU, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string NEU { get; set; }
        [TabSeparated(36, Strings.Persistence_DB_Conntectors_Outcome_NEUP, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string NEUP { get; set; }
        [TabSeparated(37, Strings.Persistence_DB_Conntectors_Outcome_EOS, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string EOS { get; set; }
        [TabSeparated(38, Strings.Persistence_DB_Conntectors_Outcome_EOSP, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string EOSP { get; set; }
        [TabSeparated(39, Strings.Persistence_DB_Conntectors_Outcome_BAS, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string BAS { get; set; }
        [TabSeparated(40, Strings.Persistence_DB_Conntectors_Outcome_BASP, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string BASP { get; set; }
        [TabSeparated(63, Strings.Persistence_DB_Conntectors_Outcome_PLCR, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string PLCR { get; set; }
        [TabSeparated(64, Strings.Persistence_DB_Conntectors_Outcome_PLCC, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string PLCC { get; set; }
        [XmlAttribute(typeof(string))]
        public string RBCDiscriminator { get; set; }
        [XmlAttribute(typeof(string))]
        public string CalibrationKey { get; set; }
        /// <summary>
        /// Each L/H pair is the low and high limit of the parameter with the same prefix, for
        /// example RBCL and RBCH for RBC. They are kept as text, and FilterByLimits treats text
        /// made only of the letters n and a, such as "NA", as no limit.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string RBCL { get; set; }
        [XmlAttribute(typeof(string))]
        public string RBCH { get; set; }
        [XmlAttribute(typeof(string))]
        public string HGBL { get; set; }
        [XmlAttribute(typeof(string))]
        public string HGBH { get; set; }
        [XmlAttribute(typeof(string))]
        public string MCVL { get; set; }
        [XmlAttribute(typeof(string))]
        public string MCVH { get; set; }
        [XmlAttribute(typeof(string))]
        public string HCTL { get; set; }
        [XmlAttribute(typeof(string))]
        public string HCTH { get; set; }
        [XmlAttribute(typeof(string))]
        public string MCHL { get; set; }
        [XmlAttribute(typeof(string))]
        public string MCHH { get; set; }
        [XmlAttribute(typeof(string))]
        public string MCHCL { get; set; }
        [XmlAttribute(typeof(string))]
        public string MCHCH { get; set; }
        [XmlAttribute(typeof(string))]
        public string RDWsdL { get; set; }
        [XmlAttribute(typeof(string))]
        public string RDWsdH { get; set; }
        [XmlAttribute(typeof(string))]
        public string RDWcvL { get; set; }
        [XmlAttribute(typeof(string))]
        public string RDWcvH { get; set; }
        [XmlAttribute(typeof(string))]
        public string PLTL { get; set; }
        [XmlAttribute(typeof(string))]
        public string PLTH { get; set; }
        [XmlAttribute(typeof(string))]
        public string MPVL { get; set; }
        [XmlAttribute(typeof(string))]
        public string MPVH { get; set; }
        [XmlAttribute(typeof(string))]
        public string PCTL { get; set; }
        [XmlAttribute(typeof(string))]
        public string PCTH { get; set; }
        [XmlAttribute(typeof(string))]
        public string PDWsdL { get; set; }
        [XmlAttribute(typeof(string))]
        public string PDWsdH { get; set; }
        [XmlAttribute(typeof(string))]
        public string PDWcvL { get; set; }
        [XmlAttribute(typeof(string))]
        public string PDWcvH { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCL { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCH { get; set; }
        [XmlAttribute(typeof(string))]
        public string LYML { get; set; }
        [XmlAttribute(typeof(string))]
        public string LYMH { get; set; }
        [XmlAttribute(typeof(string))]
        public string LYMPL { get; set; }
        [XmlAttribute(typeof(string))]
        public string LYMPH { get; set; }
        [XmlAttribute(typeof(string))]
        public string MONL { get; set; }
        [XmlAttribute(typeof(string))]
        public string MONH { get; set; }
        [XmlAttribute(typeof(string))]
        public string MONPL { get; set; }
        [XmlAttribute(typeof(string))]
        public string MONPH { get; set; }
        [XmlAttribute(typeof(string))]
        public string NEUL { get; set; }
        [XmlAttribute(typeof(string))]
        public string NEUH { get; set; }
        [XmlAttribute(typeof(string))]
        public string NEUPL { get; set; }
        [XmlAttribute(typeof(string))]
        public string NEUPH { get; set; }
        [XmlAttribute(typeof(string))]
        public string EOSL { get; set; }
        [XmlAttribute(typeof(string))]
        public string EOSH { get; set; }
        [XmlAttribute(typeof(string))]
        public string EOSPL { get; set; }
        [XmlAttribute(typeof(string))]
        public string EOSPH { get; set; }
        [XmlAttribute(typeof(string))]
        public string BASL { get; set; }
        [XmlAttribute(typeof(string))]
        public string BASH { get; set; }
        [XmlAttribute(typeof(string))]
        public string BASPL { get; set; }
        [XmlAttribute(typeof(string))]
        public string BASPH { get; set; }
        [XmlAttribute(typeof(string))]
        public string PLCRL { get; set; }
        [XmlAttribute(typeof(string))]
        public string PLCRH { get; set; }
        [XmlAttribute(typeof(string))]
        public string PLCCL { get; set; }
        [XmlAttribute(typeof(string))]
        public string PLCCH { get; set; }
        /// <summary>
        /// Each *Unit property is the unit text for the parameter with the same prefix. ToString
        /// prints WBCUnit, RBCUnit and PLTUnit after their values.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string RBCUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string HGBUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string MCVUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string HCTUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string MCHUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string MCHCUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string RDWsdUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string RDWcvUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string PLTUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string MPVUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string PCTUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string PDWsdUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string PDWcvUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string LYMUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string LYMPUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string MONUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string MONPUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string NEUUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string NEUPUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string EOSUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string EOSPUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string BASUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string BASPUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string PLCRUnit { get; set; }
        [XmlAttribute(typeof(string))]
        public string PLCCUnit { get; set; }
        /// <summary>
        /// PageCount and ActualPage are stored as text even though the constructors take them as
        /// int.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string PageCount { get; set; }
        [XmlAttribute(typeof(string))]
        public string ActualPage { get; set; }
        [XmlAttribute(typeof(string))]
        public string ReagentKey { get; set; }
        [XmlAttribute(typeof(string))]
        public string RBCProbeVGraph { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel0Graph { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel1Graph { get; set; }
        [XmlAttribute(typeof(string))]
        public string HGBGreenGraph { get; set; }
        [XmlAttribute(typeof(string))]
        public string HGBGreenReferenceGraph { get; set; }
        [XmlAttribute(typeof(string))]
        public string HGBGreenReferenceGraph2 { get; set; }
        /// <summary>
        /// The raw curve arrays are XmlIgnore and carry only a TabSeparated position. In XML the
        /// string *Graph properties and their Min, Max and Mean values are stored instead.
        /// </summary>
        [TabSeparated(160, Strings.Persistence_DB_Conntectors_Outcome_RBCProbeV, typeof(byte[]))]
        [XmlIgnore()]
        public byte[] RBCProbeV { get; set; }
        [TabSeparated(170, Strings.Persistence_DB_Conntectors_Outcome_WBCDCLevel0, typeof(byte[]))]
        [XmlIgnore()]
        public byte[] WBCDCLevel0 { get; set; }
        [TabSeparated(180, Strings.Persistence_DB_Conntectors_Outcome_WBCDCLevel1, typeof(byte[]))]
        [XmlIgnore()]
        public byte[] WBCDCLevel1 { get; set; }
        [TabSeparated(190, Strings.Persistence_DB_Conntectors_Outcome_WBCDCLevel2, typeof(byte[]))]
        [XmlIgnore()]
        public byte[] WBCDCLevel2 { get; set; }
        [TabSeparated(200, Strings.Persistence_DB_Conntectors_Outcome_HGBGreen, typeof(byte[]))]
        [XmlIgnore()]
        public byte[] HGBGreen { get; set; }
        /// <summary>
        /// The Nice, Ugly and Liminal cell counts are stored as XML attributes only and have no
        /// tab-separated position.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string NiceCellCount { get; set; }
        [XmlAttribute(typeof(string))]
        public string UglyCellCount { get; set; }
        [XmlAttribute(typeof(string))]
        public string LiminalCellCount { get; set; }
        [TabSeparated(161, Strings.Persistence_DB_Conntectors_Outcome_RBCProbeVMin, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string RBCProbeVMin { get; set; }
        [TabSeparated(162, Strings.Persistence_DB_Conntectors_Outcome_RBCProbeVMax, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string RBCProbeVMax { get; set; }
        [TabSeparated(171, Strings.Persistence_DB_Conntectors_Outcome_WBCDCLevel0Min, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel0Min { get; set; }
        [TabSeparated(172, Strings.Persistence_DB_Conntectors_Outcome_WBCDCLevel0Max, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel0Max { get; set; }
        [TabSeparated(173, Strings.Persistence_DB_Conntectors_Outcome_WBCDCLevel1Min, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel1Min { get; set; }
        [TabSeparated(174, Strings.Persistence_DB_Conntectors_Outcome_WBCDCLevel1Max, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel1Max { get; set; }
        [TabSeparated(175, Strings.Persistence_DB_Conntectors_Outcome_WBCDCLevel2Min, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel2Min { get; set; }
        [TabSeparated(176, Strings.Persistence_DB_Conntectors_Outcome_WBCDCLevel2Max, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel2Max { get; set; }
        [TabSeparated(181, Strings.Persistence_DB_Conntectors_Outcome_HGBGreenMin, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string HGBGreenMin { get; set; }
        [TabSeparated(182, Strings.Persistence_DB_Conntectors_Outcome_HGBGreenMax, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string HGBGreenMax { get; set; }
        /// <summary>
        /// The Mean positions 183, 184, 163 and 186 sit inside the curve blocks, and 185 is not
        /// used. The next free number in a block is not necessarily after its last property.
        /// </summary>
        [TabSeparated(183, Strings.Persistence_DB_Conntectors_Outcome_WBCDCLevel0Mean, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel0Mean { get; set; }
        [TabSeparated(184, Strings.Persistence_DB_Conntectors_Outcome_WBCDCLevel1Mean, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel1Mean { get; set; }
        [TabSeparated(163, Strings.Persistence_DB_Conntectors_Outcome_RBCProbeVMean, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string RBCProbeVMean { get; set; }
        [TabSeparated(186, Strings.Persistence_DB_Conntectors_Outcome_HGBGreenMean, typeof(string))]
        [XmlAttribute(typeof(string))]
        public string HGBGreenMean { get; set; }
        /// <summary>
        /// The Graph Min and Max values are kept apart from the Min and Max of the raw arrays
        /// above. Only the raw ones are exported as tab-separated columns.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel0GraphMin { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel0GraphMax { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel1GraphMin { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCDCLevel1GraphMax { get; set; }
        [XmlAttribute(typeof(string))]
        public string RBCProbeVGraphMin { get; set; }
        [XmlAttribute(typeof(string))]
        public string RBCProbeVGraphMax { get; set; }
        [XmlAttribute(typeof(string))]
        public string HGBGreenGraphMin { get; set; }
        [XmlAttribute(typeof(string))]
        public string HGBGreenGraphMax { get; set; }
        [XmlAttribute(typeof(string))]
        public string BloodSensorSteps { get; set; }
        /// <summary>
        /// SPLT is the only byte array that has both a TabSeparated position and an XML attribute.
        /// </summary>
        [TabSeparated(300, Strings.Persistence_DB_Conntectors_Outcome_SPLT, typeof(byte[]))]
        [XmlAttribute(typeof(byte[]))]
        public byte[] SPLT { get; set; }
        /// <summary>
        /// The whale and pressure curves exist only as XML attributes. Unlike the other curves,
        /// they have no raw byte array and no tab-separated columns.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string WBCWhaleGraph { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCWhaleGraphMin { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCWhaleGraphMax { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCWhaleMin { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCWhaleMax { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCWhaleMean { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCPressureGraph { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCPressureGraphMin { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCPressureGraphMax { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCPressureMin { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCPressureMax { get; set; }
        [XmlAttribute(typeof(string))]
        public string WBCPressureMean { get; set; }
        [XmlAttribute(typeof(string))]
        public string NEUCenterX { get; set; }
        [XmlAttribute(typeof(string))]
        public string NEUCenterY { get; set; }
        [XmlAttribute(typeof(string))]
        public string HGBMaxPlace { get; set; }
        [XmlAttribute(typeof(string))]
        public string Interpretted { get; set; }
        [XmlAttribute(typeof(string))]
        public string HgbArrival { get; set; }
        /// <summary>
        /// Flag-like state such as Interpretted, HgbArrival and CommentIsEdited is stored as text,
        /// not bool. Readers must compare strings.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string CommentIsEdited { get; set; }

        /// <summary>
        /// Uses two values read through ProcessManager.PublishConfig in place of the caller's
        /// arguments.
        /// </summary>
        public OutcomeView(Outcome o)
            : this(o, ProcessManager.PublishConfig(63908), ProcessManager.PublishConfig(63912))
        { }

        /// <summary>
        /// The page count and current page come from ProcessManager.PublishConfig, and the caller
        /// supplies only the unit characteristics.
        /// </summary>
        public OutcomeView(Outcome o, List<UnitCharacteristicsAttribute> UnitCharacteristicsProperties)
            : this(o, UnitCharacteristicsProperties, ProcessManager.PublishConfig(63916), ProcessManager.PublishConfig(63920))
        { }

        /// <summary>
        /// Passes null for the unit characteristics. The constructor it chains to must accept a
        /// null list.
        /// </summary>
        public OutcomeView(Outcome o, int PageCount, int ActualPage)
            : this(o, null, PageCount, ActualPage)
        { }

        /// <summary>
        /// Returns the value, or an empty string when the low or high limit is missing or the pair
        /// is reversed. A null limit throws NullReferenceException at the first Trim.
        /// </summary>
        private string FilterByLimits(string lowLimit, string highLimit, string value)
        {
            // This check trims only the letters n and a, in either case, from both ends, so "NA",
            // "na" and "nA" count as no limit. Spaces are not trimmed here, so " NA" passes this
            // check.
            if (lowLimit.Trim('n', 'a', 'N', 'A') == string.Empty || highLimit.Trim('n', 'a', 'N', 'A') == string.Empty)
                return string.Empty;

            // Spaces are trimmed as well now. A limit that passed the check above but is blank
            // after this trim, such as " NA", throws FormatException. So does any other text that
            // is not a number. double.Parse uses the current culture, so the decimal separator in
            // stored limits must match it.
            var low = double.Parse(lowLimit.Trim('n', 'a', 'N', 'A', ' '));
            var high = double.Parse(highLimit.Trim('n', 'a', 'N', 'A', ' '));

            // Equal limits pass. Example: low "4.0", high "10.0", value "7.2" returns "7.2". Low
            // "10" with high "4" returns an empty string.
            if (low > high)
                return string.Empty;

            // The value itself is never compared with the limits. It is returned unchanged
            // whenever both limits are present and ordered.
            return value;
        }

        /// <summary>
        /// Turns a raw flag code string into translated messages, one per recognised character, in
        /// the order the characters appear.
        /// </summary>
        public static string GetFlagString<T>(string rawFlags)
        {
            // Null and empty input both give an empty string, with no messages.
            if (string.IsNullOrEmpty(rawFlags))
                return string.Empty;

            var flags = new List<string>();

            for (int i = 0; i < rawFlags.Length; i++)
            {
                // IsDefined matches the one-character string against member names and is
                // case-sensitive, while Parse below ignores case. So only an exact-case letter
                // counts as a flag. Any other character, digits included, is skipped, though it
                // may already have been used as the parameter of the flag before it.
                if (Enum.IsDefined(typeof(T), rawFlags[i].ToString()))
                {
                    var val = (T)Enum.Parse(typeof(T), rawFlags[i].ToString(), true);
                    // T is expected to be one of the four flag enums checked here. For any other
                    // enum type no branch matches, every character is dropped, and the result is
                    // empty.
                    if (val.GetType() == typeof(FlagsWBC))
                    {
                        // WBC cases N, L, M, F and O stand alone. A, B, C, H, I, J and K need a
                        // parameter character after them.
                        switch ((FlagsWBC)(object)val)
                        {
                            case FlagsWBC.N:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_WBCFlags_N.Translate()));
                                break;
                            case FlagsWBC.L:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_WBCFlags_L.Translate()));
                                break;
                            case FlagsWBC.M:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_WBCFlags_M.Translate()));
                                break;
                            case FlagsWBC.A:
                                // Parameterized flags take the next character as their format
                                // argument. If such a flag is the last character, rawFlags[i + 1]
                                // throws IndexOutOfRangeException. The parameter character is not
                                // consumed. If it is also a member name, it produces a message of
                                // its own. Example: "A3N" gives the A message with 3, skips 3,
                                // then gives the N message.
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_WBCFlags_A.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsWBC.B:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_WBCFlags_B.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsWBC.C:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_WBCFlags_C.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsWBC.F:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_WBCFlags_F.Translate()));
                                break;
                            case FlagsWBC.H:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_WBCFlags_H.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsWBC.I:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_WBCFlags_I.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsWBC.J:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_WBCFlags_J.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsWBC.K:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_WBCFlags_K.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsWBC.O:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_WBCFlags_O.Translate()));
                                break;
                        }
                    }
                    else if (val.GetType() == typeof(FlagsRBC))
                    {
                        // RBC cases without a format argument do not read the next character. Only
                        // B–F, H, I, M and N need one after them.
                        switch ((FlagsRBC)(object)val)
                        {
                            case FlagsRBC.A:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_A.Translate()));
                                break;
                            case FlagsRBC.B:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_B.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsRBC.C:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_C.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsRBC.D:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_D.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsRBC.E:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_E.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsRBC.F:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_F.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsRBC.G:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_G.Translate()));
                                break;
                            case FlagsRBC.H:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_H.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsRBC.I:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_I.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsRBC.J:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_J.Translate()));
                                break;
                            case FlagsRBC.K:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_K.Translate()));
                                break;
                            case FlagsRBC.L:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_L.Translate()));
                                break;
                            case FlagsRBC.M:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_M.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsRBC.N:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_N.Translate(), rawFlags[i + 1]));
                                break;
                            case FlagsRBC.O:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_RBCFlags_O.Translate()));
                                break;
                        }
                    }
                    else if (val.GetType() == typeof(FlagsPLT))
                    {
                        // Only the Okay member produces a message. Any other defined PLT member is
                        // recognised but adds nothing.
                        var pltFlag = (FlagsPLT)(object)val;
                        switch (pltFlag)
                        {
                            case FlagsPLT.Okay:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_PLTFlags_Okay.Translate()));
                                break;
                        }
                    }
                    else if (val.GetType() == typeof(FlagsTechnical))
                    {
                        switch ((FlagsTechnical)(object)val)
                        {
                            case FlagsTechnical.RBC:
                                // This case also reads the next character, so the end-of-string
                                // rule for parameterized flags applies here too.
                                flags.Add(rawFlags[i + 1] == '1' ? (Strings.Persistence_DB_Conntectors_Outcome_TechnicalFlags_RBC_Single.Translate()) : (Strings.Persistence_DB_Conntectors_Outcome_TechnicalFlags_RBC_Double.Translate()));
                                break;
                            case FlagsTechnical.MAINTENANCE:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_TechnicalFlags_Maintenance.Translate()));
                                break;
                            case FlagsTechnical.BLOOD_SAMPLE:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_TechnicalFlags_BloodSample.Translate()));
                                break;
                            case FlagsTechnical.QC:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_TechnicalFlags_QC.Translate()));
                                break;
                            case FlagsTechnical.PRECLEAN:
                                flags.Add((Strings.Persistence_DB_Conntectors_Outcome_TechnicalFlags_PreClean.Translate()));
                                break;
                            // Every other defined technical member is reported with the following
                            // character as its identifier, so it also needs one more character
                            // after it.
                            default:
                                flags.Add(string.Format(Strings.Persistence_DB_Conntectors_Outcome_TechnicalFlags_WithID.Translate(), rawFlags[i + 1]));
                                break;
                        }
                    }
                }
            }

            // Aggregate throws InvalidOperationException on an empty sequence, so the count check
            // is needed. Messages are joined by the text from StreamEditor.SelectIcon(1731), with
            // nothing before the first or after the last. Example: three messages give message1 +
            // sep + message2 + sep + message3.
            return flags.Count > 0 ? flags.Aggregate((current, next) => current + StreamEditor.SelectIcon(1731) + next) : string.Empty;
        }

        /// <summary>
        /// Writes this instance through the shared Serialization&lt;OutcomeView&gt; helper instead
        /// of member by member. The XmlAttribute and XmlIgnore markers on the properties are the
        /// only per-property control shown here.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            Serialization<OutcomeView>.Write(writer, this);
        }

        /// <summary>
        /// Builds a plain-text summary with the sample ID, then a WBC, RBC and PLT block, each with
        /// its own flags. WBCFlags, RBCFlags, PLTFlags and TechnicalFlags must not be null, because
        /// Length is read on each of them. An empty string simply prints no flag lines.
        /// </summary>
        public override string ToString()
        {
            // Each result block starts with the marker from StreamEditor.SelectIcon(4766),
            // followed by the translated name, the value and the unit, separated by single spaces.
            // A null value or unit is printed as nothing, and both spaces are still kept.
            string result = SampleID + Environment.NewLine + StreamEditor.SelectIcon(4766) +
                Strings.Persistence_DB_Conntectors_Outcome_WBC.Translate() + " " + WBC + " " + WBCUnit + Environment.NewLine;

            // The stored flags are split on commas and each part is trimmed. Example: "x, y"
            // becomes two lines, each starting with the SelectIcon(56350) marker. A trailing comma
            // yields a marker line with no text.
            if (WBCFlags.Length > 0)
                WBCFlags.Split(',').ToList().ForEach(flag => result += StreamEditor.SelectIcon(56350) + flag.Trim() + Environment.NewLine);

            result += StreamEditor.SelectIcon(4766) + Strings.Persistence_DB_Conntectors_Outcome_RBC.Translate() + " " + RBC + " " + RBCUnit + Environment.NewLine;
            if (RBCFlags.Length > 0)
                RBCFlags.Split(',').ToList().ForEach(flag => result += StreamEditor.SelectIcon(56350) + flag.Trim() + Environment.NewLine);
            result += StreamEditor.SelectIcon(4766) + Strings.Persistence_DB_Conntectors_Outcome_PLT.Translate() + " " + PLT + " " + PLTUnit + Environment.NewLine;

            if (PLTFlags.Length > 0)
                PLTFlags.Split(',').ToList().ForEach(flag => result += StreamEditor.SelectIcon(56350) + flag.Trim() + Environment.NewLine);

            // Unlike the other groups, technical flags get no line break. Several of them run
            // together on one line, and the summary then ends without a final newline.
            if (TechnicalFlags.Length > 0)
                TechnicalFlags.Split(',').ToList().ForEach(flag => result += StreamEditor.SelectIcon(56350) + flag.Trim());

            return result;
        }
    }
}
