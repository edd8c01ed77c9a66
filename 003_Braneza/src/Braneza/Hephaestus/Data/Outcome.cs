using System;
using System.Xml.Serialization;

namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// One analyzer result, persisted through DBEntity. Each DatabaseField attribute names the
    /// column a property maps to, and each XmlAttribute marks it for XML binding. The Pn properties
    /// map to columns On with the same number, and the ParameterName attribute on each says which
    /// measured value it holds.
    /// </summary>
    public class Outcome : DBEntity<Outcome>
    {
        /// <summary>
        /// The creation time defaults to the local clock at construction.
        /// </summary>
        public Outcome() : this(DateTime.Now) { }
        /// <summary>
        /// Every string column starts empty rather than null, so a new outcome can be saved and
        /// serialized without null checks. The three dates take DBDateMinValue based on dt rather
        /// than DateTime.MinValue, so they hold a "not set" value the database date column can
        /// store.
        /// </summary>
        public Outcome(DateTime dt) : base(dt)
        {
            SampleID = string.Empty;
            Comment1 = string.Empty;
            Comment2 = string.Empty;
            Comment3 = string.Empty;
            Barcode = string.Empty;
            WBCFlags = string.Empty;
            RBCFlags = string.Empty;
            PLTFlags = string.Empty;
            TechnicalFlags = string.Empty;
            OperatorID = string.Empty;
            // One chained assignment gives all three dates the same placeholder. Code that tests
            // for an unset date should compare against this value, not against DateTime.MinValue.
            LISQueryDate = OrderedDate = BirthDate = dt.DBDateMinValue();
            MachineID = string.Empty;
        }

        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("OutcomeID")]
        public override int ID { get; set; }

        [XmlAttribute(typeof(OutcomeTypes))] // bind_xml
        [DatabaseField("Type")]
        public OutcomeTypes Type { get; set; }

        [XmlAttribute(typeof(SamplingModes))] // bind_xml
        [DatabaseField("SamplingMode")]
        public SamplingModes SamplingMode { get; set; }

        [XmlAttribute(typeof(string))] // bind_xml
        [DatabaseField("SampleID")]
        public string SampleID { get; set; }

        [XmlAttribute(typeof(string))] // bind_xml
        [DatabaseField("Comment1")]
        public string Comment1 { get; set; }

        [XmlAttribute(typeof(string))] // bind_xml
        [DatabaseField("Comment2")]
        public string Comment2 { get; set; }

        [XmlAttribute(typeof(string))] // bind_xml
        [DatabaseField("Comment3")]
        public string Comment3 { get; set; }

        [XmlAttribute(typeof(string))] // bind_xml
        [DatabaseField("WBCFlags")]
        public string WBCFlags { get; set; }

        [XmlAttribute(typeof(string))] // bind_xml
        [DatabaseField("RBCFlags")]
        public string RBCFlags { get; set; }

        [XmlAttribute(typeof(string))] // bind_xml
        [DatabaseField("PLTFlags")]
        public string PLTFlags { get; set; }

        [XmlAttribute(typeof(string))] // bind_xml
        [DatabaseField("TechnicalFlags")]
        public string TechnicalFlags { get; set; }

        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("LimitKey")]
        public int LimitKey { get; set; }

        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("QCKey")]
        public int QCKey { get; set; }

        [XmlAttribute(typeof(string))] // bind_xml
        [DatabaseField("Barcode")]
        public string Barcode { get; set; }

        [XmlAttribute(typeof(OutComeStates))] // bind_xml
        [DatabaseField("State")]
        public OutComeStates State { get; set; }

        byte[] histoOfRBC = new byte[0];

        [XmlAttribute(typeof(byte[]))] // bind_xml
        [DatabaseField("RBCHisto")]
        public byte[] RBCHisto
        {
            get
            {
                // Lazy load. The field starts as an empty array, so FromRow runs only after
                // something has set it to null and the outcome already has a database ID. An
                // unsaved outcome (ID 0) whose field is null returns null.
                if (histoOfRBC == null && ID != 0)
                {
                    this.FromRow();
                }

                return histoOfRBC;
            }
            set
            {
                histoOfRBC = value;
            }
        }

        byte[] histoOfPLT = new byte[0];

        [XmlAttribute(typeof(byte[]))] // bind_xml
        [DatabaseField("PLTHisto")]
        public byte[] PLTHisto
        {
            get
            {
                // Same lazy-load rule as RBCHisto: reload from the row only when the field is null
                // and ID is non-zero.
                if (histoOfPLT == null && ID != 0) this.FromRow();
                return histoOfPLT;
            }
            set
            {
                histoOfPLT = value;
            }
        }

        [XmlAttribute(typeof(bool))] // bind_xml
        [DatabaseField("XBUsable")]
        public bool XBUsable { get; set; }

        /// <summary>
        /// Each UnitCharacteristics entry is one selectable unit for this value. The entry marked
        /// Type Default is the default unit. ChangeRatio scales the stored value into that unit;
        /// here both entries use 1, so only the label differs. Precision is the number of display
        /// decimals, and QRCodePrecision is set only on the entry that carries it.
        /// </summary>
        [ParameterName(Parameters.RBC)]
        [UnitCharacteristics(Priority = 1, Unit = Units.MegapuL, DisplayMin = 0.00, DisplayMax = 18.00, CalibrationMin = 3.00, CalibrationMax = 6.00, Precision = 2, QRCodePrecision = 2, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 18.00, SettingName = SettingNames.UnitRBC, Type = UnitCharacteristicTypes.Default)]
        [UnitCharacteristics(Priority = 2, Unit = Units.TerrapL, DisplayMin = 0.00, DisplayMax = 18.00, CalibrationMin = 3.00, CalibrationMax = 6.00, Precision = 2, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 18.00, SettingName = SettingNames.UnitRBC)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O0")]
        public double P0 { get; set; }

        /// <summary>
        /// The g/L entry uses ratio 1. g/dL uses 0.1, so 150 g/L shows as 15.0. mmol/L uses
        /// 0.06206, so 150 g/L shows as 9.31. The limits of each entry are the g/L limits scaled
        /// the same way: 500 × 0.06206 = 31.03 for DisplayMax, and 300 × 0.06206 = 18.618 for
        /// LinearityHigh.
        /// </summary>
        [ParameterName(Parameters.HGB)]
        [UnitCharacteristics(Priority = 1, Unit = Units.GpL, DisplayMin = 0.00, DisplayMax = 500.00, CalibrationMin = 100.00, CalibrationMax = 200.00, Precision = 0, QRCodePrecision = 0, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 300.00, SettingName = SettingNames.UnitHGB, Type = UnitCharacteristicTypes.Default)]
        [UnitCharacteristics(Priority = 2, Unit = Units.GpDL, DisplayMin = 0.00, DisplayMax = 50.00, CalibrationMin = 10.00, CalibrationMax = 20.00, Precision = 1, ChangeRatio = 0.1, LinearityLow = 0, LinearityHigh = 30.00, SettingName = SettingNames.UnitHGB)]
        [UnitCharacteristics(Priority = 3, Unit = Units.MMolpL, DisplayMin = 0.00, DisplayMax = 31.030, CalibrationMin = 6.206, CalibrationMax = 12.412, Precision = 2, ChangeRatio = 0.06206, LinearityLow = 0, LinearityHigh = 18.618, SettingName = SettingNames.UnitHGB)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O1")]
        public double P1 { get; set; }


        [ParameterName(Parameters.MCV)]
        [UnitCharacteristics(Priority = 1, Unit = Units.FL, DisplayMin = 20.00, DisplayMax = 180.00, CalibrationMin = 75.00, CalibrationMax = 105.00, Precision = 0, QRCodePrecision = 0, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 150.00, SettingName = SettingNames.None, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O2")]
        public double P2 { get; set; }


        /// <summary>
        /// The default here is the absolute fraction (priority 2), not percent. With ratio 0.01, a
        /// value of 45 shows as 0.45, and the 80 and 78 limits become 0.800 and 0.780.
        /// </summary>
        [ParameterName(Parameters.HCT)]
        [UnitCharacteristics(Priority = 1, Unit = Units.Percent, DisplayMin = 0.00, DisplayMax = 80.00, Precision = 0, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 78.00, SettingName = SettingNames.UnitHCT)]
        [UnitCharacteristics(Priority = 2, Unit = Units.Abs, DisplayMin = 0.00, DisplayMax = 0.800, Precision = 2, QRCodePrecision = 1, ChangeRatio = 0.01, LinearityLow = 0, LinearityHigh = 0.780, SettingName = SettingNames.UnitHCT, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O3")]
        public double P3 { get; set; }


        /// <summary>
        /// The fmol entry scales picograms by 0.06206: 30 pg shows as about 1.86 fmol, and
        /// LinearityHigh 49 becomes 49 × 0.06206 = 3.04094.
        /// </summary>
        [ParameterName(Parameters.MCH)]
        [UnitCharacteristics(Priority = 1, Unit = Units.PG, DisplayMin = 0.00, DisplayMax = 100.00, Precision = 2, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 49.00, SettingName = SettingNames.UnitMCH, Type = UnitCharacteristicTypes.Default)]
        [UnitCharacteristics(Priority = 2, Unit = Units.FMol, DisplayMin = 0.00, DisplayMax = 6.206, Precision = 2, ChangeRatio = 0.06206, LinearityLow = 0, LinearityHigh = 3.04094, SettingName = SettingNames.UnitMCH)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O4")]
        public double P4 { get; set; }


        /// <summary>
        /// Shares the UnitHGB setting, so changing the hemoglobin unit also switches this value's
        /// unit. The g/dL entry uses 0.1, so 330 shows as 33.0.
        /// </summary>
        [ParameterName(Parameters.MCHC)]
        [UnitCharacteristics(Priority = 1, Unit = Units.GpL, DisplayMin = 0.00, DisplayMax = 1000.00, Precision = 0, QRCodePrecision = 0, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 1000.00, SettingName = SettingNames.UnitHGB, Type = UnitCharacteristicTypes.Default)]
        [UnitCharacteristics(Priority = 2, Unit = Units.GpDL, DisplayMin = 0.00, DisplayMax = 100.00, Precision = 1, ChangeRatio = 0.1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.UnitHGB)]
        [UnitCharacteristics(Priority = 3, Unit = Units.MMolpL, DisplayMin = 0.00, DisplayMax = 62.060, Precision = 2, ChangeRatio = 0.06206, LinearityLow = 0, LinearityHigh = 30.4094, SettingName = SettingNames.UnitHGB)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O5")]
        public double P5 { get; set; }

        [ParameterName(Parameters.RDWsd)]
        [UnitCharacteristics(Priority = 1, Unit = Units.FL, DisplayMin = 1.00, DisplayMax = 100.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 2.00, LinearityHigh = 99.00, SettingName = SettingNames.None, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O6")]
        public double P6 { get; set; }


        [ParameterName(Parameters.RDWcv)]
        [UnitCharacteristics(Priority = 1, Unit = Units.Percent, DisplayMin = 1.00, DisplayMax = 50.00, CalibrationMin = 10.00, CalibrationMax = 25.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 2.00, LinearityHigh = 100.00, SettingName = SettingNames.None, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O7")]
        public double P7 { get; set; }


        /// <summary>
        /// Both entries use ratio 1 with identical limits; the two units are numerically equal, so
        /// only the label changes.
        /// </summary>
        [ParameterName(Parameters.PLT)]
        [UnitCharacteristics(Priority = 1, Unit = Units.KilopuL, DisplayMin = 0.00, DisplayMax = 1500.00, CalibrationMin = 150.00, CalibrationMax = 500.00, Precision = 0, QRCodePrecision = 0, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 1490.00, SettingName = SettingNames.UnitPLT, Type = UnitCharacteristicTypes.Default)]
        [UnitCharacteristics(Priority = 2, Unit = Units.GigapL, DisplayMin = 0.00, DisplayMax = 1500.00, CalibrationMin = 150.00, CalibrationMax = 500.00, Precision = 0, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 1490.00, SettingName = SettingNames.UnitPLT)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O8")]
        public double P8 { get; set; }


        [ParameterName(Parameters.MPV)]
        [UnitCharacteristics(Priority = 1, Unit = Units.FL, DisplayMin = 0.00, DisplayMax = 50.00, CalibrationMin = 5.00, CalibrationMax = 15.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 49.00, SettingName = SettingNames.None, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O9")]
        public double P9 { get; set; }


        /// <summary>
        /// The default is the absolute entry. Ratio 0.01 turns 0.25 into 0.0025, which is why it
        /// uses three display decimals against two for percent.
        /// </summary>
        [ParameterName(Parameters.PCT)]
        [UnitCharacteristics(Priority = 1, Unit = Units.Percent, DisplayMin = 0.00, DisplayMax = 10.00, Precision = 2, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 9.90, SettingName = SettingNames.UnitPCT)]
        [UnitCharacteristics(Priority = 2, Unit = Units.Abs, DisplayMin = 0.00, DisplayMax = 0.1000, Precision = 3, QRCodePrecision = 2, ChangeRatio = 0.01, LinearityLow = 0, LinearityHigh = 0.0990, SettingName = SettingNames.UnitPCT, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O10")]
        public double P10 { get; set; }


        [ParameterName(Parameters.PDWsd)]
        [UnitCharacteristics(Priority = 1, Unit = Units.FL, DisplayMin = 1.00, DisplayMax = 20.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 2.00, LinearityHigh = 100.00, SettingName = SettingNames.None, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O11")]
        public double P11 { get; set; }


        [ParameterName(Parameters.PDWcv)]
        [UnitCharacteristics(Priority = 1, Unit = Units.Percent, DisplayMin = 1.00, DisplayMax = 100.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 2.00, LinearityHigh = 99.00, SettingName = SettingNames.None, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O12")]
        public double P12 { get; set; }

        /// <summary>
        /// The five-part count values below reuse the UnitWBC setting, so one unit choice applies
        /// to the total and to every absolute count.
        /// </summary>
        [ParameterName(Parameters.WBC)]
        [UnitCharacteristics(Priority = 1, Unit = Units.KilopuL, DisplayMin = 0.00, DisplayMax = 250.00, CalibrationMin = 3.00, CalibrationMax = 12.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.UnitWBC, Type = UnitCharacteristicTypes.Default)]
        [UnitCharacteristics(Priority = 2, Unit = Units.GigapL, DisplayMin = 0.00, DisplayMax = 250.00, CalibrationMin = 3.00, CalibrationMax = 12.00, Precision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.UnitWBC)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O13")]
        public double P13 { get; set; }

        [ParameterName(Parameters.LYM)]
        [UnitCharacteristics(Priority = 1, Unit = Units.KilopuL, DisplayMin = 0.00, DisplayMax = 200.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.UnitWBC, Type = UnitCharacteristicTypes.Default)]
        [UnitCharacteristics(Priority = 2, Unit = Units.GigapL, DisplayMin = 0.00, DisplayMax = 200.00, Precision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.UnitWBC)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O14")]
        public double P14 { get; set; }


        /// <summary>
        /// Percentage companions to the absolute counts carry a single percent unit, so no unit
        /// setting applies (SettingName None).
        /// </summary>
        [ParameterName(Parameters.LYMP)]
        [UnitCharacteristics(Priority = 1, Unit = Units.Percent, DisplayMin = 0.00, DisplayMax = 0.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.None, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O15")]
        public double P15 { get; set; }


        [ParameterName(Parameters.MON)]
        [UnitCharacteristics(Priority = 1, Unit = Units.KilopuL, DisplayMin = 0.00, DisplayMax = 200.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.UnitWBC, Type = UnitCharacteristicTypes.Default)]
        [UnitCharacteristics(Priority = 2, Unit = Units.GigapL, DisplayMin = 0.00, DisplayMax = 200.00, Precision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.UnitWBC)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O16")]
        public double P16 { get; set; }


        [ParameterName(Parameters.MONP)]
        [UnitCharacteristics(Priority = 1, Unit = Units.Percent, DisplayMin = 0.00, DisplayMax = 0.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.None, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O17")]
        public double P17 { get; set; }


        [ParameterName(Parameters.NEU)]
        [UnitCharacteristics(Priority = 1, Unit = Units.KilopuL, DisplayMin = 0.00, DisplayMax = 200.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.UnitWBC, Type = UnitCharacteristicTypes.Default)]
        [UnitCharacteristics(Priority = 2, Unit = Units.GigapL, DisplayMin = 0.00, DisplayMax = 200.00, Precision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.UnitWBC)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O18")]
        public double P18 { get; set; }


        [ParameterName(Parameters.NEUP)]
        [UnitCharacteristics(Priority = 1, Unit = Units.Percent, DisplayMin = 0.00, DisplayMax = 0.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.None, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O19")]
        public double P19 { get; set; }


        [ParameterName(Parameters.PLCR)]
        [UnitCharacteristics(Priority = 1, Unit = Units.Percent, DisplayMin = 0.00, DisplayMax = 0.00, Precision = 0, QRCodePrecision = 0, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.None, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O20")]
        public double P20 { get; set; }


        /// <summary>
        /// Follows the UnitPLT setting together with the platelet count.
        /// </summary>
        [ParameterName(Parameters.PLCC)]
        [UnitCharacteristics(Priority = 1, Unit = Units.KilopuL, DisplayMin = 0.00, DisplayMax = 0.00, Precision = 0, QRCodePrecision = 0, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 1000.00, SettingName = SettingNames.UnitPLT, Type = UnitCharacteristicTypes.Default)]
        [UnitCharacteristics(Priority = 2, Unit = Units.GigapL, DisplayMin = 0.00, DisplayMax = 0.00, Precision = 0, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 1000.00, SettingName = SettingNames.UnitPLT)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O21")]
        public double P21 { get; set; }

        [ParameterName(Parameters.EOS)]
        [UnitCharacteristics(Priority = 1, Unit = Units.KilopuL, DisplayMin = 0.00, DisplayMax = 200.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.UnitWBC, Type = UnitCharacteristicTypes.Default)]
        [UnitCharacteristics(Priority = 2, Unit = Units.GigapL, DisplayMin = 0.00, DisplayMax = 200.00, Precision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.UnitWBC)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O22")]
        public double P22 { get; set; }

        [ParameterName(Parameters.EOSP)]
        [UnitCharacteristics(Priority = 1, Unit = Units.Percent, DisplayMin = 0.00, DisplayMax = 0.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.None, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O23")]
        public double P23 { get; set; }


        [ParameterName(Parameters.BAS)]
        [UnitCharacteristics(Priority = 1, Unit = Units.KilopuL, DisplayMin = 0.00, DisplayMax = 200.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.UnitWBC, Type = UnitCharacteristicTypes.Default)]
        [UnitCharacteristics(Priority = 2, Unit = Units.GigapL, DisplayMin = 0.00, DisplayMax = 200.00, Precision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.UnitWBC)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O24")]
        public double P24 { get; set; }


        [ParameterName(Parameters.BASP)]
        [UnitCharacteristics(Priority = 1, Unit = Units.Percent, DisplayMin = 0.00, DisplayMax = 0.00, Precision = 1, QRCodePrecision = 1, ChangeRatio = 1, LinearityLow = 0, LinearityHigh = 100.00, SettingName = SettingNames.None, Type = UnitCharacteristicTypes.Default)]
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O25")]
        public double P25 { get; set; }


        /// <summary>
        /// From here on the Pn properties have no ParameterName or unit attributes. They are stored
        /// and serialized but carry no display-unit metadata.
        /// </summary>
        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O26")]
        public double P26 { get; set; }


        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O27")]
        public double P27 { get; set; }


        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O28")]
        public double P28 { get; set; }


        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O29")]
        public double P29 { get; set; }


        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O30")]
        public double P30 { get; set; }


        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O31")]
        public double P31 { get; set; }


        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O32")]
        public double P32 { get; set; }


        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O33")]
        public double P33 { get; set; }


        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O34")]
        public double P34 { get; set; }


        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O35")]
        public double P35 { get; set; }


        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O36")]
        public double P36 { get; set; }


        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O37")]
        public double P37 { get; set; }


        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O38")]
        public double P38 { get; set; }


        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("O39")]
        public double P39 { get; set; }


        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("RBCDiscriminator")]
        public int RBCDiscriminator { get; set; }

        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("CalibrationKey")]
        public int CalibrationKey { get; set; }

        /// <summary>
        /// Like the other curve arrays, it starts empty rather than null, so the getter returns it
        /// directly until something sets it to null.
        /// </summary>
        byte[] rBCProbeV = new byte[0];

        [XmlAttribute(typeof(byte[]))] // bind_xml
        [DatabaseField("RBCProbeV")]
        public byte[] RBCProbeV
        {
            get
            {
                // Same lazy-load rule as RBCHisto: FromRow fills the field only when it is null on
                // a stored outcome.
                if (rBCProbeV == null && ID != 0)
                {
                    this.FromRow();
                }

                return rBCProbeV;
            }
            set
            {
                rBCProbeV = value;
            }
        }

        byte[] hGBGreen = new byte[0];

        [XmlAttribute(typeof(byte[]))] // bind_xml
        [DatabaseField("HGBGreen")]
        public byte[] HGBGreen
        {
            get
            {
                // Reloaded through FromRow only when null and ID is non-zero; otherwise the
                // current bytes are returned as they are.
                if (hGBGreen == null && ID != 0) this.FromRow();
                return hGBGreen;
            }
            set
            {
                hGBGreen = value;
            }
        }

        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("NiceCellCount")]
        public int NiceCellCount { get; set; }

        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("UglyCellCount")]
        public int UglyCellCount { get; set; }

        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("LiminalCellCount")]
        public int LiminalCellCount { get; set; }

        /// <summary>
        /// The property name and the column name differ; the column name in the attribute decides
        /// which stored value this maps to.
        /// </summary>
        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("ReagentKey_Detergent")]
        public int ReagentKey_Diluent { get; set; }

        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("ReagentKey_Cleaner")]
        public int ReagentKey_Cleaner { get; set; }

        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("ReagentKey_Lyse")]
        public int ReagentKey_Lyse { get; set; }

        byte[] histoOfHGBGreenBase = new byte[0];

        [XmlAttribute(typeof(byte[]))] // bind_xml
        [DatabaseField("HGBGreenBase")]
        public byte[] HGBGreenBase
        {
            get
            {
                // Same lazy-load rule as the other curve arrays.
                if (histoOfHGBGreenBase == null && ID != 0) this.FromRow();
                return histoOfHGBGreenBase;
            }
            set
            {
                histoOfHGBGreenBase = value;
            }
        }

        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("BloodSensorSteps")]
        public int BloodSensorSteps { get; set; }

        byte[] hisoSPLT = new byte[0];

        [XmlAttribute(typeof(byte[]))] // bind_xml
        [DatabaseField("SPLT")]
        public byte[] SPLT
        {
            get
            {
                // Same lazy-load rule as the other curve arrays.
                if (hisoSPLT == null && ID != 0) this.FromRow();
                return hisoSPLT;
            }
            set
            {
                hisoSPLT = value;
            }
        }

        [XmlAttribute(typeof(string))] // bind_xml
        [DatabaseField("OperatorID")]
        public string OperatorID { get; set; }

        byte[] histoOfWbcScatter = new byte[0];

        [XmlAttribute(typeof(byte[]))] // bind_xml
        [DatabaseField("WbcScatter")]
        public byte[] WbcScatter
        {
            get
            {
                // Same lazy-load rule as the other curve arrays; a non-empty value may be the
                // compressed form after Save.
                if (histoOfWbcScatter == null && ID != 0) this.FromRow();
                return histoOfWbcScatter;
            }
            set
            {
                histoOfWbcScatter = value;
            }
        }

        byte[] histoOfWbcDCLevel0 = new byte[0];

        [XmlAttribute(typeof(byte[]))] // bind_xml
        [DatabaseField("WbcDCLevel0")]
        public byte[] WbcDCLevel0
        {
            get
            {
                if (histoOfWbcDCLevel0 == null && ID != 0) this.FromRow();
                return histoOfWbcDCLevel0;
            }
            set
            {
                histoOfWbcDCLevel0 = value;
            }
        }

        byte[] histoOfWbcDCLevel1 = new byte[0];

        [XmlAttribute(typeof(byte[]))] // bind_xml
        [DatabaseField("WbcDCLevel1")]
        public byte[] WbcDCLevel1
        {
            get
            {
                if (histoOfWbcDCLevel1 == null && ID != 0) this.FromRow();
                return histoOfWbcDCLevel1;
            }
            set
            {
                histoOfWbcDCLevel1 = value;
            }
        }

        byte[] histoOfWbcDCLevel2 = new byte[0];

        [XmlAttribute(typeof(byte[]))] // bind_xml
        [DatabaseField("WbcDCLevel2")]
        public byte[] WbcDCLevel2
        {
            get
            {
                if (histoOfWbcDCLevel2 == null && ID != 0) this.FromRow();
                return histoOfWbcDCLevel2;
            }
            set
            {
                histoOfWbcDCLevel2 = value;
            }
        }

        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("LowAngleCenter")]
        public int LowAngleCenter { get; set; }

        [XmlAttribute(typeof(int))] // bind_xml
        [DatabaseField("HighAngleCenter")]
        public int HighAngleCenter { get; set; }



        /// <summary>
        /// Starts at the DBDateMinValue placeholder set in the constructor until a query date is
        /// recorded.
        /// </summary>
        [XmlAttribute(typeof(DateTime))] // bind_xml
        [DatabaseField("LISQueryDate")]
        public DateTime LISQueryDate { get; set; }

        byte[] histoIOfWbcWhale = new byte[0];

        [XmlAttribute(typeof(byte[]))] // bind_xml
        [DatabaseField("WbcWhale")]
        public byte[] WbcWhale
        {
            get
            {
                if (histoIOfWbcWhale == null && ID != 0) this.FromRow();
                return histoIOfWbcWhale;
            }
            set
            {
                histoIOfWbcWhale = value;
            }
        }

        byte[] histoOfWbcPressure = new byte[0];

        [XmlAttribute(typeof(byte[]))] // bind_xml
        [DatabaseField("WbcPressure")]
        public byte[] WbcPressure
        {
            get
            {
                if (histoOfWbcPressure == null && ID != 0) this.FromRow();
                return histoOfWbcPressure;
            }
            set
            {
                histoOfWbcPressure = value;
            }
        }

        [XmlAttribute(typeof(DateTime))] // bind_xml
        [DatabaseField("BirthDate")]
        public DateTime BirthDate { get; set; }

        [XmlAttribute(typeof(GenderTypes))] // bind_xml
        [DatabaseField("Gender")]
        public GenderTypes Gender { get; set; }

        [XmlAttribute(typeof(DateTime))] // bind_xml
        [DatabaseField("OrderedDate")]
        public DateTime OrderedDate { get; set; }

        [XmlAttribute(typeof(double))] // bind_xml
        [DatabaseField("HGBArrival")]
        public double HGBArrival { get; set; }

        [XmlAttribute(typeof(string))] // bind_xml
        [DatabaseField("MachineID")]
        public string MachineID { get; set; }

        [XmlAttribute(typeof(bool))] // bind_xml
        [DatabaseField("CommentIsEdited")]
        public bool CommentIsEdited { get; set; }

        /// <summary>
        /// Uses the same enum as Type. Keep the two consistent when moving an outcome into or out
        /// of the recycle bin.
        /// </summary>
        [XmlAttribute(typeof(OutcomeTypes))] // bind_xml
        [DatabaseField("RecycleBin")]
        public OutcomeTypes RecycleBin { get; set; }


        /// <summary>
        /// Saving without a state records the outcome as OK.
        /// </summary>
        public Outcome Save()
        {
            return Save(OutComeStates.OK);
        }

        /// <summary>
        /// Sets State first so the stored row carries the state passed in. It then compresses every
        /// curve and scatter array in place before handing the object to Outcomes. After this call
        /// the properties hold the compressed bytes, not the raw ones.
        /// </summary>
        public Outcome Save( OutComeStates state )
        {
            State = state;

            // Reading each property here goes through its getter. For a stored outcome whose
            // backing field is null, that getter calls FromRow first, so the compressed value
            // comes from the reloaded data. A null that stays null is skipped, and its column is
            // passed on as null.
            if (RBCHisto != null)  RBCHisto = RBCHisto.Compress();
            if (PLTHisto != null)  PLTHisto = PLTHisto.Compress();
            if (RBCProbeV != null) RBCProbeV = RBCProbeV.Compress();
            if (HGBGreen != null)  HGBGreen = HGBGreen.Compress();
            if (HGBGreenBase != null) HGBGreenBase = HGBGreenBase.Compress();
            if (SPLT != null)    SPLT = SPLT.Compress();
            if (WbcScatter != null) WbcScatter = WbcScatter.Compress();
            if (WbcDCLevel0 != null) WbcDCLevel0 = WbcDCLevel0.Compress();
            if (WbcDCLevel1 != null) WbcDCLevel1 = WbcDCLevel1.Compress();
            if (WbcDCLevel2 != null) WbcDCLevel2 = WbcDCLevel2.Compress();
            if (WbcWhale != null) WbcWhale = WbcWhale.Compress();
            if (WbcPressure != null) WbcPressure = WbcPressure.Compress();

            // An ID of 0 marks an outcome that has no row yet, so it is inserted. Any other ID
            // updates the existing row in place. The same object is returned either way, so calls
            // can be chained.
            if (ID != 0)
            {
                Outcomes.Instance.Modify(this);
            }
            else
            {
                Outcomes.Instance.Save(this);
            }
            return this;
        }


        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// Loads the curves of the stored row (DeviceLayout.Outcomes UnregisterPath).
        /// </summary>
        internal bool FromRow()
        {
            return global::Hephaestus.DeviceLayout.UnregisterPath(this);
        }

        /// <summary>
        /// Releases every curve and scatter array, as the USB backup does after writing outcomes.
        /// Because the fields are then null, a stored outcome reloads them through FromRow on
        /// its next read.
        /// </summary>
        public void Reset()
        {
            RBCHisto = null;
            PLTHisto = null;
            RBCProbeV = null;
            HGBGreen = null;
            HGBGreenBase = null;
            SPLT = null;
            WbcScatter = null;
            WbcDCLevel0 = null;
            WbcDCLevel1 = null;
            WbcDCLevel2 = null;
            WbcWhale = null;
            WbcPressure = null;
        }

    } // Outcome class




} // namespace 
