namespace Braneza.Zenrilin.User_Interface
{
    using Braneza.Hephaestus.Data;
    using Braneza.Thalia.Globalization;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Serialization;

    public partial class OutcomeTSFView : DBView
    {
        private string id;
        private string date;
        private string type;
        private string sampleId;
        private string machineId;
        private string wbcFlags;
        private string rbcFlags;
        private string pltFlags;
        private string technicalFlags;
        private string limitName;
        private string rbc;
        private string hgb;
        private string mcv;
        private string hct;
        private string mch;
        private string mchc;
        private string rdwSd;
        private string rdwCv;
        private string plt;
        private string mpv;
        private string pct;
        private string pdwSd;
        private string pdwCv;
        private string wbc;
        private string lym;
        private string lymP;
        private string mon;
        private string monP;
        private string neu;
        private string neuP;
        private string eos;
        private string eosP;
        private string bas;
        private string basP;
        private string plcr;
        private string plcc;
        private byte[] rbcProbeV;
        private byte[] wbcDcLevel0;
        private byte[] wbcDcLevel1;
        private byte[] wbcDcLevel2;
        private byte[] hgbGreen;
        private string rbcProbeVMin;
        private string rbcProbeVMax;
        private string wbcDcLevel0Min;
        private string wbcDcLevel0Max;
        private string wbcDcLevel1Min;
        private string wbcDcLevel1Max;
        private string wbcDcLevel2Min;
        private string wbcDcLevel2Max;
        private string hgbGreenMin;
        private string hgbGreenMax;
        private string wbcDcLevel0Mean;
        private string wbcDcLevel1Mean;
        private string wbcDcLevel2Mean;
        private string rbcProbeVMean;
        private string hgbGreenMean;
        private byte[] splt;

        /// <summary>
        /// The page count and current page come from configuration and go through the (Outcome,
        /// int, int) overload, which passes a null unit list.
        /// </summary>
        public OutcomeTSFView(Outcome o) : this(o, ProcessManager.PublishConfig(72828), ProcessManager.PublishConfig(72832))
        {
        }

        /// <summary>
        /// Keeps the caller's unit list and takes the page count and current page from
        /// configuration.
        /// </summary>
        public OutcomeTSFView(Outcome o, List<UnitCharacteristicsAttribute> UnitCharacteristicsProperties) : this(o, UnitCharacteristicsProperties, ProcessManager.PublishConfig(72836), ProcessManager.PublishConfig(72840))
        {
        }

        /// <summary>
        /// Passes null for the unit list, so whatever the base constructor does with that list has
        /// to accept its absence.
        /// </summary>
        public OutcomeTSFView(Outcome o, int PageCount, int ActualPage) : this(o, null, PageCount, ActualPage)
        {
        }

        /// <summary>
        /// The first number in TabSeparated sets the column position, not the declaration order.
        /// MachineID at 0 comes before ID at 1, and the gaps (4, 7 to 19, 24 to 29, and others) are
        /// positions no property uses. Changing a number moves that column in every exported file.
        /// </summary>
        [XmlAttribute(typeof(string)), TabSeparated(1, (Strings)184, typeof(string))]
        public string ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        [TabSeparated(2, (Strings)47, typeof(string)), XmlAttribute(typeof(string))]
        public string Date
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }

        [TabSeparated(3, (Strings)423, typeof(string)), XmlAttribute(typeof(string))]
        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        [TabSeparated(5, (Strings)361, typeof(string)), XmlAttribute(typeof(string))]
        public string SampleID
        {
            get
            {
                return this.sampleId;
            }
            set
            {
                this.sampleId = value;
            }
        }

        /// <summary>
        /// Position 0 makes this the first exported column, even though it is declared after ID,
        /// Date and Type.
        /// </summary>
        [TabSeparated(0, (Strings)213, typeof(string)), XmlAttribute(typeof(string))]
        public string MachineID
        {
            get
            {
                return this.machineId;
            }
            set
            {
                this.machineId = value;
            }
        }

        /// <summary>
        /// The four flag columns sit at 20 to 23, between the sample details (0 to 6) and the
        /// white-cell counts (30 to 40).
        /// </summary>
        [XmlAttribute(typeof(string)), TabSeparated(20, (Strings)446, typeof(string))]
        public string WBCFlags
        {
            get
            {
                return this.wbcFlags;
            }
            set
            {
                this.wbcFlags = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(21, (Strings)318, typeof(string))]
        public string RBCFlags
        {
            get
            {
                return this.rbcFlags;
            }
            set
            {
                this.rbcFlags = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(22, (Strings)282, typeof(string))]
        public string PLTFlags
        {
            get
            {
                return this.pltFlags;
            }
            set
            {
                this.pltFlags = value;
            }
        }

        [TabSeparated(23, (Strings)416, typeof(string)), XmlAttribute(typeof(string))]
        public string TechnicalFlags
        {
            get
            {
                return this.technicalFlags;
            }
            set
            {
                this.technicalFlags = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(6, (Strings)473, typeof(string))]
        public string LimitName
        {
            get
            {
                return this.limitName;
            }
            set
            {
                this.limitName = value;
            }
        }

        /// <summary>
        /// Red-cell and platelet values use positions 50 to 64. They are exported after the
        /// white-cell block at 30 to 40, even though they are declared first.
        /// </summary>
        [XmlAttribute(typeof(string)), TabSeparated(50, (Strings)316, typeof(string))]
        public string RBC
        {
            get
            {
                return this.rbc;
            }
            set
            {
                this.rbc = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(51, (Strings)177, typeof(string))]
        public string HGB
        {
            get
            {
                return this.hgb;
            }
            set
            {
                this.hgb = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(52, (Strings)224, typeof(string))]
        public string MCV
        {
            get
            {
                return this.mcv;
            }
            set
            {
                this.mcv = value;
            }
        }

        [TabSeparated(53, (Strings)175, typeof(string)), XmlAttribute(typeof(string))]
        public string HCT
        {
            get
            {
                return this.hct;
            }
            set
            {
                this.hct = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(54, (Strings)222, typeof(string))]
        public string MCH
        {
            get
            {
                return this.mch;
            }
            set
            {
                this.mch = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(55, (Strings)223, typeof(string))]
        public string MCHC
        {
            get
            {
                return this.mchc;
            }
            set
            {
                this.mchc = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(56, (Strings)324, typeof(string))]
        public string RDWsd
        {
            get
            {
                return this.rdwSd;
            }
            set
            {
                this.rdwSd = value;
            }
        }

        [TabSeparated(57, (Strings)323, typeof(string)), XmlAttribute(typeof(string))]
        public string RDWcv
        {
            get
            {
                return this.rdwCv;
            }
            set
            {
                this.rdwCv = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(58, (Strings)281, typeof(string))]
        public string PLT
        {
            get
            {
                return this.plt;
            }
            set
            {
                this.plt = value;
            }
        }

        [TabSeparated(59, (Strings)233, typeof(string)), XmlAttribute(typeof(string))]
        public string MPV
        {
            get
            {
                return this.mpv;
            }
            set
            {
                this.mpv = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(60, (Strings)271, typeof(string))]
        public string PCT
        {
            get
            {
                return this.pct;
            }
            set
            {
                this.pct = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(61, (Strings)273, typeof(string))]
        public string PDWsd
        {
            get
            {
                return this.pdwSd;
            }
            set
            {
                this.pdwSd = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(62, (Strings)272, typeof(string))]
        public string PDWcv
        {
            get
            {
                return this.pdwCv;
            }
            set
            {
                this.pdwCv = value;
            }
        }

        /// <summary>
        /// White-cell count and differential use positions 30 to 40. Each absolute count is
        /// followed directly by its percentage (LYM 31, LYMP 32, and so on).
        /// </summary>
        [XmlAttribute(typeof(string)), TabSeparated(30, (Strings)443, typeof(string))]
        public string WBC
        {
            get
            {
                return this.wbc;
            }
            set
            {
                this.wbc = value;
            }
        }

        [TabSeparated(31, (Strings)208, typeof(string)), XmlAttribute(typeof(string))]
        public string LYM
        {
            get
            {
                return this.lym;
            }
            set
            {
                this.lym = value;
            }
        }

        /// <summary>
        /// This column holds the percentage partner of LYM. The same pairing applies to MONP, NEUP,
        /// EOSP and BASP.
        /// </summary>
        [TabSeparated(32, (Strings)209, typeof(string)), XmlAttribute(typeof(string))]
        public string LYMP
        {
            get
            {
                return this.lymP;
            }
            set
            {
                this.lymP = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(33, (Strings)229, typeof(string))]
        public string MON
        {
            get
            {
                return this.mon;
            }
            set
            {
                this.mon = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(34, (Strings)230, typeof(string))]
        public string MONP
        {
            get
            {
                return this.monP;
            }
            set
            {
                this.monP = value;
            }
        }

        [TabSeparated(35, (Strings)164, typeof(string)), XmlAttribute(typeof(string))]
        public string NEU
        {
            get
            {
                return this.neu;
            }
            set
            {
                this.neu = value;
            }
        }

        [TabSeparated(36, (Strings)165, typeof(string)), XmlAttribute(typeof(string))]
        public string NEUP
        {
            get
            {
                return this.neuP;
            }
            set
            {
                this.neuP = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(37, (Strings)79, typeof(string))]
        public string EOS
        {
            get
            {
                return this.eos;
            }
            set
            {
                this.eos = value;
            }
        }

        [TabSeparated(38, (Strings)80, typeof(string)), XmlAttribute(typeof(string))]
        public string EOSP
        {
            get
            {
                return this.eosP;
            }
            set
            {
                this.eosP = value;
            }
        }

        [TabSeparated(39, (Strings)14, typeof(string)), XmlAttribute(typeof(string))]
        public string BAS
        {
            get
            {
                return this.bas;
            }
            set
            {
                this.bas = value;
            }
        }

        [TabSeparated(40, (Strings)15, typeof(string)), XmlAttribute(typeof(string))]
        public string BASP
        {
            get
            {
                return this.basP;
            }
            set
            {
                this.basP = value;
            }
        }

        /// <summary>
        /// PLCR and PLCC continue the platelet block at 63 and 64, after PDWcv at 62.
        /// </summary>
        [XmlAttribute(typeof(string)), TabSeparated(63, (Strings)280, typeof(string))]
        public string PLCR
        {
            get
            {
                return this.plcr;
            }
            set
            {
                this.plcr = value;
            }
        }

        [TabSeparated(64, (Strings)279, typeof(string)), XmlAttribute(typeof(string))]
        public string PLCC
        {
            get
            {
                return this.plcc;
            }
            set
            {
                this.plcc = value;
            }
        }

        /// <summary>
        /// The curve arrays are marked XmlIgnore, so they appear only in the tab-separated export,
        /// never in XML; only their min, max and mean strings are written as XML attributes. They
        /// are declared with typeof(byte[]) rather than string, so the export has to handle them as
        /// raw data.
        /// </summary>
        [XmlIgnore, TabSeparated(160, (Strings)320, typeof(byte[]))]
        public byte[] RBCProbeV
        {
            get
            {
                return this.rbcProbeV;
            }
            set
            {
                this.rbcProbeV = value;
            }
        }

        /// <summary>
        /// Each curve takes a block of ten positions (160, 170, 180, 190, 200), but its summary
        /// values are not always stored next to it. RBCProbeV keeps its min, max and mean at 161 to
        /// 163, while the summaries for the other curves are spread across 171 to 186.
        /// </summary>
        [TabSeparated(170, (Strings)673, typeof(byte[])), XmlIgnore]
        public byte[] WBCDCLevel0
        {
            get
            {
                return this.wbcDcLevel0;
            }
            set
            {
                this.wbcDcLevel0 = value;
            }
        }

        [XmlIgnore, TabSeparated(180, (Strings)674, typeof(byte[]))]
        public byte[] WBCDCLevel1
        {
            get
            {
                return this.wbcDcLevel1;
            }
            set
            {
                this.wbcDcLevel1 = value;
            }
        }

        [XmlIgnore, TabSeparated(190, (Strings)675, typeof(byte[]))]
        public byte[] WBCDCLevel2
        {
            get
            {
                return this.wbcDcLevel2;
            }
            set
            {
                this.wbcDcLevel2 = value;
            }
        }

        /// <summary>
        /// HGBGreen sits at 200, after its min, max and mean at 181, 182 and 186, so in the export
        /// its summaries come before the curve itself.
        /// </summary>
        [XmlIgnore, TabSeparated(200, (Strings)179, typeof(byte[]))]
        public byte[] HGBGreen
        {
            get
            {
                return this.hgbGreen;
            }
            set
            {
                this.hgbGreen = value;
            }
        }

        /// <summary>
        /// Min, max and mean are kept as strings set separately from the curve array; nothing here
        /// derives them from RBCProbeV, so they can disagree with it.
        /// </summary>
        [XmlAttribute(typeof(string)), TabSeparated(161, (Strings)322, typeof(string))]
        public string RBCProbeVMin
        {
            get
            {
                return this.rbcProbeVMin;
            }
            set
            {
                this.rbcProbeVMin = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(162, (Strings)321, typeof(string))]
        public string RBCProbeVMax
        {
            get
            {
                return this.rbcProbeVMax;
            }
            set
            {
                this.rbcProbeVMax = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(171, (Strings)676, typeof(string))]
        public string WBCDCLevel0Min
        {
            get
            {
                return this.wbcDcLevel0Min;
            }
            set
            {
                this.wbcDcLevel0Min = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(172, (Strings)677, typeof(string))]
        public string WBCDCLevel0Max
        {
            get
            {
                return this.wbcDcLevel0Max;
            }
            set
            {
                this.wbcDcLevel0Max = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(173, (Strings)678, typeof(string))]
        public string WBCDCLevel1Min
        {
            get
            {
                return this.wbcDcLevel1Min;
            }
            set
            {
                this.wbcDcLevel1Min = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(174, (Strings)679, typeof(string))]
        public string WBCDCLevel1Max
        {
            get
            {
                return this.wbcDcLevel1Max;
            }
            set
            {
                this.wbcDcLevel1Max = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(175, (Strings)680, typeof(string))]
        public string WBCDCLevel2Min
        {
            get
            {
                return this.wbcDcLevel2Min;
            }
            set
            {
                this.wbcDcLevel2Min = value;
            }
        }

        [TabSeparated(176, (Strings)681, typeof(string)), XmlAttribute(typeof(string))]
        public string WBCDCLevel2Max
        {
            get
            {
                return this.wbcDcLevel2Max;
            }
            set
            {
                this.wbcDcLevel2Max = value;
            }
        }

        /// <summary>
        /// Position 181 comes directly after WBCDCLevel1 at 180, so HGBGreen's min and max are
        /// exported between the WBCDCLevel1 curve and the WBC mean values.
        /// </summary>
        [TabSeparated(181, (Strings)571, typeof(string)), XmlAttribute(typeof(string))]
        public string HGBGreenMin
        {
            get
            {
                return this.hgbGreenMin;
            }
            set
            {
                this.hgbGreenMin = value;
            }
        }

        [TabSeparated(182, (Strings)572, typeof(string)), XmlAttribute(typeof(string))]
        public string HGBGreenMax
        {
            get
            {
                return this.hgbGreenMax;
            }
            set
            {
                this.hgbGreenMax = value;
            }
        }

        /// <summary>
        /// The three WBC means take 183 to 185 and HGBGreenMean takes 186, after all the min and
        /// max columns of those curves.
        /// </summary>
        [TabSeparated(183, (Strings)682, typeof(string)), XmlAttribute(typeof(string))]
        public string WBCDCLevel0Mean
        {
            get
            {
                return this.wbcDcLevel0Mean;
            }
            set
            {
                this.wbcDcLevel0Mean = value;
            }
        }

        [XmlAttribute(typeof(string)), TabSeparated(184, (Strings)683, typeof(string))]
        public string WBCDCLevel1Mean
        {
            get
            {
                return this.wbcDcLevel1Mean;
            }
            set
            {
                this.wbcDcLevel1Mean = value;
            }
        }

        [TabSeparated(185, (Strings)684, typeof(string)), XmlAttribute(typeof(string))]
        public string WBCDCLevel2Mean
        {
            get
            {
                return this.wbcDcLevel2Mean;
            }
            set
            {
                this.wbcDcLevel2Mean = value;
            }
        }

        /// <summary>
        /// Position 163 puts this mean right after RBCProbeVMin and RBCProbeVMax, unlike the other
        /// curves, whose means are grouped at 183 to 186.
        /// </summary>
        [TabSeparated(163, (Strings)575, typeof(string)), XmlAttribute(typeof(string))]
        public string RBCProbeVMean
        {
            get
            {
                return this.rbcProbeVMean;
            }
            set
            {
                this.rbcProbeVMean = value;
            }
        }

        [TabSeparated(186, (Strings)576, typeof(string)), XmlAttribute(typeof(string))]
        public string HGBGreenMean
        {
            get
            {
                return this.hgbGreenMean;
            }
            set
            {
                this.hgbGreenMean = value;
            }
        }

        /// <summary>
        /// SPLT is the only byte array marked as an XML attribute instead of XmlIgnore, and its
        /// position of 300 makes it the last exported column.
        /// </summary>
        [TabSeparated(300, (Strings)608, typeof(byte[])), XmlAttribute(typeof(byte[]))]
        public byte[] SPLT
        {
            get
            {
                return this.splt;
            }
            set
            {
                this.splt = value;
            }
        }

        /// <summary>
        /// The whole view goes through the generic serializer, so the XmlAttribute and XmlIgnore
        /// markings above decide what appears in the XML.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            Serialization<OutcomeTSFView>.Write(writer, this);
        }

        /// <summary>
        /// Writes string.Empty through reflection, so it only suits the string properties. Passing
        /// one of the byte[] curve properties makes SetValue throw because the types do not match.
        /// </summary>
        private void ClearProperty(PropertyInfo property)
        {
            property.SetValue(this, string.Empty, ToolbarFactory.sessionInitialized);
        }

        /// <summary>
        /// The equality test is turned into 0 or 1 and then compared with a configured value. The
        /// method is true when the value equals the first setting and the second setting is 1, or
        /// when the value differs from the first setting and the second setting is 0. Any other
        /// second setting makes it always false. The value is cast to int first, so inputs above
        /// int.MaxValue are compared as negative numbers.
        /// </summary>
        private static bool MatchesCodeA(uint value)
        {
            return ((int)value == ProcessManager.PublishConfig(72764) ? 1 : 0) == ProcessManager.PublishConfig(72768);
        }

        /// <summary>
        /// In an unchecked context, values above int.MaxValue wrap to negative. For example,
        /// 4294967295 becomes -1 and 2147483648 becomes int.MinValue.
        /// </summary>
        private static int ToInt32A(uint value)
        {
            return (int)value;
        }

        /// <summary>
        /// Same 0/1 comparison as MatchesCodeA, using its own pair of settings.
        /// </summary>
        private static bool MatchesCodeB(uint value)
        {
            return ((int)value == ProcessManager.PublishConfig(72772) ? 1 : 0) == ProcessManager.PublishConfig(72776);
        }

        /// <summary>
        /// Wraps the same way as ToInt32A for values above int.MaxValue.
        /// </summary>
        private static int ToInt32B(uint value)
        {
            return (int)value;
        }

        /// <summary>
        /// Same 0/1 comparison as MatchesCodeA, using its own pair of settings.
        /// </summary>
        private static bool MatchesCodeC(uint value)
        {
            return ((int)value == ProcessManager.PublishConfig(72780) ? 1 : 0) == ProcessManager.PublishConfig(72784);
        }

        /// <summary>
        /// Wraps the same way as ToInt32A for values above int.MaxValue.
        /// </summary>
        private static int ToInt32C(uint value)
        {
            return (int)value;
        }

        /// <summary>
        /// Same 0/1 comparison as MatchesCodeA, using its own pair of settings.
        /// </summary>
        private static bool MatchesCodeD(uint value)
        {
            return ((int)value == ProcessManager.PublishConfig(72788) ? 1 : 0) == ProcessManager.PublishConfig(72792);
        }

        /// <summary>
        /// Wraps the same way as ToInt32A for values above int.MaxValue.
        /// </summary>
        private static int ToInt32D(uint value)
        {
            return (int)value;
        }

        /// <summary>
        /// Same 0/1 comparison as the uint variants, but ushort widens to int without a sign
        /// change, so every input compares by its true value.
        /// </summary>
        private static bool MatchesShortCodeA(ushort value)
        {
            return (value == ProcessManager.PublishConfig(72796) ? 1 : 0) == ProcessManager.PublishConfig(72800);
        }

        /// <summary>
        /// Returns the absolute value of an offset plus a factor times the natural log of the
        /// input, both read from configuration, truncated toward zero to ushort. With an offset of
        /// 10 and a factor of 2, an input of 1 gives 10 (ln 1 = 0) and an input of 100 gives 19 (10
        /// + 2 × 4.605 = 19.21). An input of 0 makes the log negative infinity, so the cast has no
        /// meaningful result; callers should keep the input at 1 or above. Results above 65535 are
        /// also outside the ushort range.
        /// </summary>
        private static ushort ScaleShortCode(ushort value)
        {
            return (ushort)Math.Abs(ProcessManager.SearchLine(72804) + ProcessManager.SearchLine(72812) * Math.Log((double)value));
        }

        /// <summary>
        /// Same 0/1 comparison as MatchesShortCodeA, using its own pair of settings.
        /// </summary>
        private static bool MatchesShortCodeB(ushort value)
        {
            return (value == ProcessManager.PublishConfig(72820) ? 1 : 0) == ProcessManager.PublishConfig(72824);
        }

        /// <summary>
        /// Widening from ushort to int, so the result is always between 0 and 65535.
        /// </summary>
        private static int ToInt32E(ushort value)
        {
            return value;
        }
    }
}
