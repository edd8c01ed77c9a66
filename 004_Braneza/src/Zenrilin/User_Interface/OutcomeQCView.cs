using System;
using System.Collections.Generic;
using System.Linq;
using Braneza.Hephaestus.Data;
using System.Xml;
using System.Xml.Serialization;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// XML view of one stored QC outcome: every property is a string attribute so the screen gets
    /// values already formatted with the current units.
    /// </summary>
    public class OutcomeQCView : DBView
    {
        private string m_ID;
        private string m_Date;
        private string m_SampleID;
        private string m_QCKey;
        private string m_WBC;
        private string m_RBC;
        private string m_HGB;
        private string m_MCV;
        private string m_PLT;
        private string m_RBCL;
        private string m_RBCH;
        private string m_HGBL;
        private string m_HGBH;
        private string m_MCVL;
        private string m_MCVH;
        private string m_PLTL;
        private string m_PLTH;
        private string m_WBCL;
        private string m_WBCH;
        private string m_RBCUnit;
        private string m_HGBUnit;
        private string m_MCVUnit;
        private string m_PLTUnit;
        private string m_WBCUnit;
        private string m_WBCFlags;
        private string m_RBCFlags;
        private string m_PLTFlags;
        private string m_TechnicalFlags;
        private string m_FlagIndicationsWBC;
        private string m_FlagIndicationsPLT;

        private OutcomeQCView() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="o">Outcome</param>
        public OutcomeQCView(Braneza.Hephaestus.Data.Outcome o)
            : this(o, Braneza.Zenrilin.MainPanels.MainPage.GetCurrentUnitCharacteristics())
        {
        }

        /// <summary>
        /// A null unit list falls back to the current unit characteristics, so both constructors
        /// end up with the same five-entry list.
        /// </summary>
        public OutcomeQCView(Outcome o, List<UnitCharacteristicsAttribute> UnitCharacteristicsProperties)
        {
            // A null outcome gives an object whose public properties are all empty strings, so it
            // can still be serialized instead of failing.
            if (o == null)
            {
                // 失敗した時などはインスタンスが作れないので
                // Nullオブジェクトを作る
                typeof(OutcomeQCView).GetProperties().ToList().ForEach(p => p.SetValue(this, string.Empty, null));
            }
            else
            {

                // The list is indexed 0 to 4 below and must hold at least five entries, or the
                // indexing throws.
                List<UnitCharacteristicsAttribute> unitCharacteristicsProperties
                    = UnitCharacteristicsProperties != null
                    ? UnitCharacteristicsProperties
                    : Braneza.Zenrilin.MainPanels.MainPage.GetCurrentUnitCharacteristics();


                ID = o.ID.ToString();
                // The date and time are formatted by the date and time format settings, as the
                // other views format theirs.
                Date = Braneza.Zenrilin.MainPanels.MainPage.QuoteEditor(o.Date);
                SampleID = o.SampleID;
                WBCFlags = o.WBCFlags;
                RBCFlags = o.RBCFlags;
                PLTFlags = o.PLTFlags;
                TechnicalFlags = o.TechnicalFlags;

                // フラグの文字列からインデックス情報を
                // 削除した文字列を作っておく。
                string wbcFlags = o.WBCFlags.Contains(FlagsWBC.INDEX.ToString())
                    ? o.WBCFlags.Remove(o.WBCFlags.IndexOf(FlagsWBC.INDEX.ToString()), 1)
                    : o.WBCFlags;
                // Each marker is removed only at its first occurrence and with a fixed length (1,
                // 3, 5 and 5 characters), so the lengths must match the marker strings or
                // neighbouring flags get cut.
                wbcFlags = wbcFlags.Contains(FlagsWBC.NRBC.ToString())
                    ? wbcFlags.Remove(wbcFlags.IndexOf(FlagsWBC.NRBC.ToString()), 3)
                    : wbcFlags;
                wbcFlags = wbcFlags.Contains(FlagsWBC.AbN.ToString())
                    ? wbcFlags.Remove(wbcFlags.IndexOf(FlagsWBC.AbN.ToString()), 5)
                    : wbcFlags;
                wbcFlags = wbcFlags.Contains(FlagsWBC.Blast.ToString())
                    ? wbcFlags.Remove(wbcFlags.IndexOf(FlagsWBC.Blast.ToString()), 5)
                    : wbcFlags;
                string pltFlags = o.PLTFlags.Contains(FlagsPLT.INDEX.ToString())
                    ? o.PLTFlags.Remove(o.PLTFlags.IndexOf(FlagsPLT.INDEX.ToString()), 1)
                    : o.PLTFlags;

                // Value is 0 or 1 for any of the four markers in the original flags, plus
                // WBCFlagStart when anything else is left after stripping; for example markers and
                // other flags both present give 1 + WBCFlagStart.
                FlagIndicationsWBC = ((
                    (!o.WBCFlags.Contains(FlagsWBC.INDEX.ToString())
                    && !o.WBCFlags.Contains(FlagsWBC.NRBC.ToString())
                    && !o.WBCFlags.Contains(FlagsWBC.AbN.ToString())
                    && !o.WBCFlags.Contains(FlagsWBC.Blast.ToString()))
                    ? 0
                    : 1
                    ) + ((wbcFlags.Length > 0) ? TechnicalFlagRange.WBCFlagStart : 0)
                    ).ToString();

                // Both terms add PLTFlagStart, so INDEX alone gives PLTFlagStart, INDEX with other
                // flags gives twice that, and no flags give 0.
                FlagIndicationsPLT = (
                    (o.PLTFlags.Contains(FlagsPLT.INDEX.ToString()) ? TechnicalFlagRange.PLTFlagStart : 0) +
                    ((pltFlags.Length > 0) ? TechnicalFlagRange.PLTFlagStart : 0)
                    ).ToString();

                // The QC entry may be missing; the measured values below still fill, only the
                // limits go empty.
                QC qc = QCs.Instance[o.QCKey];
                QCKey = o.QCKey.ToString();
                // Measured values, limits and units all take the list entries in the order RBC,
                // HGB, MCV, PLT, WBC.
                RBC = GetPropertyValue(unitCharacteristicsProperties[0], o, typeof(Outcome).GetProperty("RBC"));
                MCV = GetPropertyValue(unitCharacteristicsProperties[2], o, typeof(Outcome).GetProperty("MCV"));
                PLT = GetPropertyValue(unitCharacteristicsProperties[3], o, typeof(Outcome).GetProperty("PLT"));
                HGB = GetPropertyValue(unitCharacteristicsProperties[1], o, typeof(Outcome).GetProperty("HGB"));
                WBC = GetPropertyValue(unitCharacteristicsProperties[4], o, typeof(Outcome).GetProperty("WBC"));

                if (qc != null)
                {
                    // Low limit is built from the mean and SD properties with subtraction; the
                    // property names are looked up by string and must match QC exactly.
                    RBCL = GetPropertyValueOfSubstraction(unitCharacteristicsProperties[0], qc, typeof(QC).GetProperty("RBC_Mean"), typeof(QC).GetProperty("RBC_SD"), isCaution: false);
                    HGBL = GetPropertyValueOfSubstraction(unitCharacteristicsProperties[1], qc, typeof(QC).GetProperty("HGB_Mean"), typeof(QC).GetProperty("HGB_SD"), isCaution: false);
                    MCVL = GetPropertyValueOfSubstraction(unitCharacteristicsProperties[2], qc, typeof(QC).GetProperty("MCV_Mean"), typeof(QC).GetProperty("MCV_SD"), isCaution: false);
                    PLTL = GetPropertyValueOfSubstraction(unitCharacteristicsProperties[3], qc, typeof(QC).GetProperty("PLT_Mean"), typeof(QC).GetProperty("PLT_SD"), isCaution: false);
                    WBCL = GetPropertyValueOfSubstraction(unitCharacteristicsProperties[4], qc, typeof(QC).GetProperty("WBC_Mean"), typeof(QC).GetProperty("WBC_SD"), isCaution: false);
                }
                else
                {
                    // Without a QC entry the limits are empty strings rather than null, so they
                    // are still written as attributes.
                    WBCL = PLTL = MCVL = HGBL = RBCL = string.Empty;
                }

                if (qc != null)
                {
                    // High limit uses the same mean and SD pair as the low limit, by addition.
                    RBCH = GetPropertyValueOfAddition(unitCharacteristicsProperties[0], qc, typeof(QC).GetProperty("RBC_Mean"), typeof(QC).GetProperty("RBC_SD"), isCaution: false);
                    HGBH = GetPropertyValueOfAddition(unitCharacteristicsProperties[1], qc, typeof(QC).GetProperty("HGB_Mean"), typeof(QC).GetProperty("HGB_SD"), isCaution: false);
                    MCVH = GetPropertyValueOfAddition(unitCharacteristicsProperties[2], qc, typeof(QC).GetProperty("MCV_Mean"), typeof(QC).GetProperty("MCV_SD"), isCaution: false);
                    PLTH = GetPropertyValueOfAddition(unitCharacteristicsProperties[3], qc, typeof(QC).GetProperty("PLT_Mean"), typeof(QC).GetProperty("PLT_SD"), isCaution: false);
                    WBCH = GetPropertyValueOfAddition(unitCharacteristicsProperties[4], qc, typeof(QC).GetProperty("WBC_Mean"), typeof(QC).GetProperty("WBC_SD"), isCaution: false);
                }
                else
                {
                    WBCH = PLTH = MCVH = HGBH = RBCH = string.Empty;
                }

                // Units come from the same list indexes as the values and limits.
                RBCUnit = GetUnitTranslated(unitCharacteristicsProperties[0]);
                HGBUnit = GetUnitTranslated(unitCharacteristicsProperties[1]);
                MCVUnit = GetUnitTranslated(unitCharacteristicsProperties[2]);
                PLTUnit = GetUnitTranslated(unitCharacteristicsProperties[3]);
                WBCUnit = GetUnitTranslated(unitCharacteristicsProperties[4]);
            }
        }

        #region プロパティ
        [XmlAttribute]
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        [XmlAttribute]
        public string Date
        {
            get { return m_Date; }
            set { m_Date = value; }
        }

        [XmlAttribute]
        public string SampleID
        {
            get { return m_SampleID; }
            set { m_SampleID = value; }
        }

        [XmlAttribute]
        public string QCKey
        {
            get { return m_QCKey; }
            set { m_QCKey = value; }
        }

        [XmlAttribute]
        public string WBC
        {
            get { return m_WBC; }
            set { m_WBC = value; }
        }

        [XmlAttribute]
        public string RBC
        {
            get { return m_RBC; }
            set { m_RBC = value; }
        }

        [XmlAttribute]
        public string HGB
        {
            get { return m_HGB; }
            set { m_HGB = value; }
        }

        [XmlAttribute]
        public string MCV
        {
            get { return m_MCV; }
            set { m_MCV = value; }
        }

        [XmlAttribute]
        public string PLT
        {
            get { return m_PLT; }
            set { m_PLT = value; }
        }

        [XmlAttribute]
        public string RBCL
        {
            get { return m_RBCL; }
            set { m_RBCL = value; }
        }

        [XmlAttribute]
        public string RBCH
        {
            get { return m_RBCH; }
            set { m_RBCH = value; }
        }

        [XmlAttribute]
        public string HGBL
        {
            get { return m_HGBL; }
            set { m_HGBL = value; }
        }

        [XmlAttribute]
        public string HGBH
        {
            get { return m_HGBH; }
            set { m_HGBH = value; }
        }

        [XmlAttribute]
        public string MCVL
        {
            get { return m_MCVL; }
            set { m_MCVL = value; }
        }

        [XmlAttribute]
        public string MCVH
        {
            get { return m_MCVH; }
            set { m_MCVH = value; }
        }

        [XmlAttribute]
        public string PLTL
        {
            get { return m_PLTL; }
            set { m_PLTL = value; }
        }

        [XmlAttribute]
        public string PLTH
        {
            get { return m_PLTH; }
            set { m_PLTH = value; }
        }

        [XmlAttribute]
        public string WBCL
        {
            get { return m_WBCL; }
            set { m_WBCL = value; }
        }

        [XmlAttribute]
        public string WBCH
        {
            get { return m_WBCH; }
            set { m_WBCH = value; }
        }

        [XmlAttribute]
        public string RBCUnit
        {
            get { return m_RBCUnit; }
            set { m_RBCUnit = value; }
        }

        [XmlAttribute]
        public string HGBUnit
        {
            get { return m_HGBUnit; }
            set { m_HGBUnit = value; }
        }

        [XmlAttribute]
        public string MCVUnit
        {
            get { return m_MCVUnit; }
            set { m_MCVUnit = value; }
        }

        [XmlAttribute]
        public string PLTUnit
        {
            get { return m_PLTUnit; }
            set { m_PLTUnit = value; }
        }

        [XmlAttribute]
        public string WBCUnit
        {
            get { return m_WBCUnit; }
            set { m_WBCUnit = value; }
        }

        [XmlAttribute]
        public string WBCFlags
        {
            get { return m_WBCFlags; }
            set { m_WBCFlags = value; }
        }

        [XmlAttribute]
        public string RBCFlags
        {
            get { return m_RBCFlags; }
            set { m_RBCFlags = value; }
        }

        [XmlAttribute]
        public string PLTFlags
        {
            get { return m_PLTFlags; }
            set { m_PLTFlags = value; }
        }

        [XmlAttribute]
        public string TechnicalFlags
        {
            get { return m_TechnicalFlags; }
            set { m_TechnicalFlags = value; }
        }

        [XmlAttribute]
        public string FlagIndicationsWBC
        {
            get { return m_FlagIndicationsWBC; }
            set { m_FlagIndicationsWBC = value; }
        }

        [XmlAttribute]
        public string FlagIndicationsPLT
        {
            get { return m_FlagIndicationsPLT; }
            set { m_FlagIndicationsPLT = value; }
        }
        #endregion

        public override void WriteXml(XmlWriter writer)
        {
            // Writes all public properties through the shared serializer; reading is not
            // overridden here.
            Serialization<OutcomeQCView>.Write(writer, this);
        }
    }
}
