using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.MainPanels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Braneza.Zenrilin.User_Interface
{
    public partial class OutcomeView
    {
        /// <summary>
        /// For the writer, which needs a parameterless constructor to build its serializer.
        /// </summary>
        private OutcomeView() { }

        /// <summary>
        /// Maps an outcome to the view's texts. The unit list is indexed by Parameters (RBC = 0 …
        /// BASP = 25), as MainPage.GetCurrentUnitCharacteristics gives it; a null list takes that
        /// current list, as OutcomeQCView does. Each of the 26 parameters gives its value, its
        /// limits from the outcome's limit (Ln/Hn of parameter n) and its unit text, in the unit's
        /// ratio and precision; the view's property names are the Parameters names.
        /// </summary>
        public OutcomeView(Outcome o, List<UnitCharacteristicsAttribute> UnitCharacteristicsProperties, int PageCount, int ActualPage)
        {
            List<UnitCharacteristicsAttribute> unitCharacteristicsProperties
                = UnitCharacteristicsProperties != null
                ? UnitCharacteristicsProperties
                : MainPage.GetCurrentUnitCharacteristics();
            Limit limit = Limits.Instance[o.LimitKey];

            ID = o.ID.ToString();
            Date = MainPage.PublishProject(o.Date);
            Type = o.Type.ToString();
            SamplingMode = o.SamplingMode.ToString();
            SampleID = o.SampleID;
            Comment1 = o.Comment1;
            Comment2 = o.Comment2;
            Comment3 = o.Comment3;
            OperatorID = o.OperatorID;
            Barcode = o.Barcode;
            State = o.State.ToString();
            LimitKey = o.LimitKey.ToString();
            QCKey = o.QCKey.ToString();
            // As LISOrderView shows it: the translated limit type, or the limit's own name.
            LimitName = limit.Type.GetTranslateAttribute() == TranslateAttribute.None ? limit.Name : limit.Type.GetTranslateAttribute().Translate();
            CalibrationKey = o.CalibrationKey.ToString();
            RBCDiscriminator = o.RBCDiscriminator.ToString();
            XBUsable = o.XBUsable.ToString();
            CommentIsEdited = o.CommentIsEdited.ToString();
            HgbArrival = o.HGBArrival.ToString();
            BloodSensorSteps = o.BloodSensorSteps.ToString();
            NiceCellCount = o.NiceCellCount.ToString();
            UglyCellCount = o.UglyCellCount.ToString();
            LiminalCellCount = o.LiminalCellCount.ToString();
            NEUCenterX = o.LowAngleCenter.ToString();
            NEUCenterY = o.HighAngleCenter.ToString();
            this.PageCount = PageCount.ToString();
            this.ActualPage = ActualPage.ToString();

            // The raw codes are kept; the shown flags are their translated messages.
            WBCFlagsOriginal = o.WBCFlags;
            RBCFlagsOriginal = o.RBCFlags;
            PLTFlagsOriginal = o.PLTFlags;
            TechnicalFlagsOriginal = o.TechnicalFlags;
            WBCFlags = GetFlagString<FlagsWBC>(o.WBCFlags);
            RBCFlags = GetFlagString<FlagsRBC>(o.RBCFlags);
            PLTFlags = GetFlagString<FlagsPLT>(o.PLTFlags);
            TechnicalFlags = GetFlagString<FlagsTechnical>(o.TechnicalFlags);

            foreach (PropertyInfo value in typeof(Outcome).GetProperties())
            {
                var parameterNames = (ParameterNameAttribute[])value.GetCustomAttributes(typeof(ParameterNameAttribute), false);
                if (parameterNames.Length == 0)
                    continue;
                Parameters parameter = parameterNames[0].Parameter;
                UnitCharacteristicsAttribute unit = unitCharacteristicsProperties[(int)parameter];
                string name = parameter.ToString();

                typeof(OutcomeView).GetProperty(name).SetValue(this, GetPropertyValue(unit, o, value), null);
                typeof(OutcomeView).GetProperty(name + "L").SetValue(this, GetPropertyValue(unit, limit, typeof(Limit).GetProperty("L" + (int)parameter)), null);
                typeof(OutcomeView).GetProperty(name + "H").SetValue(this, GetPropertyValue(unit, limit, typeof(Limit).GetProperty("H" + (int)parameter)), null);
                typeof(OutcomeView).GetProperty(name + "Unit").SetValue(this, GetUnitTranslated(unit), null);
            }

            // Curves and scatter as stored; the text columns give each curve's lowest, highest and
            // mean point.
            WBCScatter = o.WbcScatter;
            RBCHisto = o.RBCHisto;
            PLTHisto = o.PLTHisto;
            SPLT = o.SPLT;
            RBCProbeV = o.RBCProbeV;
            WBCDCLevel0 = o.WbcDCLevel0;
            WBCDCLevel1 = o.WbcDCLevel1;
            WBCDCLevel2 = o.WbcDCLevel2;
            HGBGreen = o.HGBGreen;
            RBCProbeVMin = Min(o.RBCProbeV); RBCProbeVMax = Max(o.RBCProbeV); RBCProbeVMean = Mean(o.RBCProbeV);
            WBCDCLevel0Min = Min(o.WbcDCLevel0); WBCDCLevel0Max = Max(o.WbcDCLevel0); WBCDCLevel0Mean = Mean(o.WbcDCLevel0);
            WBCDCLevel1Min = Min(o.WbcDCLevel1); WBCDCLevel1Max = Max(o.WbcDCLevel1); WBCDCLevel1Mean = Mean(o.WbcDCLevel1);
            WBCDCLevel2Min = Min(o.WbcDCLevel2); WBCDCLevel2Max = Max(o.WbcDCLevel2);
            HGBGreenMin = Min(o.HGBGreen); HGBGreenMax = Max(o.HGBGreen); HGBGreenMean = Mean(o.HGBGreen);
            WBCWhaleMin = Min(o.WbcWhale); WBCWhaleMax = Max(o.WbcWhale); WBCWhaleMean = Mean(o.WbcWhale);
            WBCPressureMin = Min(o.WbcPressure); WBCPressureMax = Max(o.WbcPressure); WBCPressureMean = Mean(o.WbcPressure);

            // No rule for these is shown in this version: the graph texts and their ranges, the
            // flag indications, the group, the reagent and the HGB peak stay empty.
            FlagIndicationsWBC = FlagIndicationsPLT = GroupInfo = ReagentKey = HGBMaxPlace = Interpretted = string.Empty;
            RBCProbeVGraph = WBCDCLevel0Graph = WBCDCLevel1Graph = HGBGreenGraph = HGBGreenReferenceGraph = HGBGreenReferenceGraph2 = string.Empty;
            WBCDCLevel0GraphMin = WBCDCLevel0GraphMax = WBCDCLevel1GraphMin = WBCDCLevel1GraphMax = string.Empty;
            RBCProbeVGraphMin = RBCProbeVGraphMax = HGBGreenGraphMin = HGBGreenGraphMax = string.Empty;
            WBCWhaleGraph = WBCWhaleGraphMin = WBCWhaleGraphMax = WBCPressureGraph = WBCPressureGraphMin = WBCPressureGraphMax = string.Empty;
        }

        /// <summary>
        /// The lowest point of a curve, or an empty string for an empty curve.
        /// </summary>
        private static string Min(byte[] curve)
        {
            return curve.Length > 0 ? curve.Min().ToString() : string.Empty;
        }

        private static string Max(byte[] curve)
        {
            return curve.Length > 0 ? curve.Max().ToString() : string.Empty;
        }

        private static string Mean(byte[] curve)
        {
            return curve.Length > 0 ? curve.Average(b => (double)b).ToString("F1") : string.Empty;
        }
    }
}
