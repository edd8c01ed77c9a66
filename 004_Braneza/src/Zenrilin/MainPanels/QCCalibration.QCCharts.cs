using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Braneza.Zenrilin.User_Interface;
using Braneza.Thalia.Globalization;
using Strings = Braneza.Thalia.Globalization.Strings;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class QCCalibration
    {
        // Predicates cached on first use.
        private static Func<QC, bool> lastWrapper;
        private static Func<QC, bool> captionID;
        private static Func<Outcome, bool> logAvailable;

        /// <summary>
        /// Start offset of the QC lot page; it starts at the first lot and moves by whole pages.
        /// </summary>
        private static int pageOffset;

        /// <summary>
        /// Takes the single selected QC and the outcomes that match it. It enforces the warning and
        /// measure counts, builds a calibration from the QC's values, and checks the base factor
        /// and the range of each factor. It then asks the user to accept. Returns the accepted
        /// text, or null when the user declines. Any failed check throws a calibration exception.
        /// </summary>
        public static string CalibrateByQC(SamplingModes samplingmode)
        {
            List<CalibrationDataView> newFactors;
            string detailedMessage;
            var service = new AssistantCollection();
            service.parentTimer = samplingmode;
            Calibration newCalibration;

            // The predicate delegate is created once and then reused on later calls.
            if (lastWrapper == null)
                lastWrapper = ListToolbox;
            // SingleOrDefault throws when more than one QC matches, and yields null when none
            // does. The calibration below reads its T fields directly.
            service.sessionInitialized = QCs.Instance.GetItems().SingleOrDefault(lastWrapper);

            // The outcome list is kept in static state. It is both counted here and used for the
            // warning and measure checks below.
            calibrationOutcomes = Outcomes.Instance.GetItems().Where(service.PublishConfig).ToList();
            if (logAvailable == null)
                logAvailable = JoinMenu;
            int runningText = calibrationOutcomes.Count(logAvailable);

            // The limit is inclusive: exactly QC_MAX_WARNINGS warnings still passes.
            if (!(runningText <= CalibrationConsts.QC_MAX_WARNINGS))
                throw new CalibrationWarningsException(Strings.Calibration_ExceedMaximumWarnings.Translate());

            // The minimum is inclusive: exactly QC_MIN_MEASURES outcomes is enough.
            if (!(calibrationOutcomes.Count >= CalibrationConsts.QC_MIN_MEASURES))
                throw new CalibrationMeasuresException(Strings.Calibration_NoEnoughMeasures.Translate());

            // Count with an always-true predicate equals the plain list count.
            CalibrationRunningIndex = calibrationOutcomes.Count(i => true);

            // Each C value is copied from the T value of the same number on the selected QC.
            newCalibration = new Calibration
            {
                C13 = service.sessionInitialized.T13,
                C0 = service.sessionInitialized.T0,
                C1 = service.sessionInitialized.T1,
                C2 = service.sessionInitialized.T2,
                C7 = service.sessionInitialized.T7,
                C8 = service.sessionInitialized.T8,
                C9 = service.sessionInitialized.T9
            };
            // The new calibration and the sampling mode are stored before GetCalibrationData runs,
            // and the factors are computed after these assignments.
            calibrationDemand = newCalibration;
            samplingMode = service.parentTimer;
            newFactors = GetCalibrationData();
            // The base factor must be within 0.001 of 1.00, inclusive. For example, 1.0008 passes
            // and 1.0012 throws. The threshold is passed to the message as text, so keep it in
            // step with the literal used in the comparison.
            if (!(Math.Abs(Double.Parse(newFactors[0].NewFactor) -
                           1.00) <=
                  0.001))
            {
                throw new CalibrationException(string.Format(Strings.Calibration_ErrorBaseFactor.Translate(),
                                                newFactors[0].NewFactor, "0.001"));
            }

            // The summary reads newFactors[1] to [7], so GetCalibrationData must return at least
            // eight entries. Otherwise the indexing throws ArgumentOutOfRangeException. Each line
            // pairs a WhiteCell label with its factor, in a fixed order that the range check below
            // follows by index.
            detailedMessage = string.Format("{0}:{1}\n{2}:{3}\n{4}:{5}\n{6}:{7}\n{8}:{9}\n{10}:{11}\n{12}:{13}",
                                   Strings.WhiteCell_Temperature.Translate(), newFactors[1].NewFactor,
                                   Strings.WhiteCell_Humidity.Translate(), newFactors[2].NewFactor,
                                   Strings.WhiteCell_Pressure.Translate(), newFactors[3].NewFactor,
                                   Strings.WhiteCell_AirFlow.Translate(), newFactors[4].NewFactor,
                                   Strings.WhiteCell_Vocamplitude.Translate(), newFactors[5].NewFactor,
                                   Strings.WhiteCell_NO2amplitude.Translate(), newFactors[6].NewFactor,
                                   Strings.WhiteCell_Temperature2.Translate(), newFactors[7].NewFactor);

            // Factors 1 to 7 are checked against inclusive bounds, and the set of bounds depends
            // on ExtendedCalibration. Factors 3 and 4 have the same limits in both modes. The
            // extended set widens factors 1, 2, 5, 6 and 7. For example, a factor 1 of 10.0 fails
            // the standard limit of 9.148 but passes the extended limit of 11.646. Factors 1 and 7
            // always share the same limits. Factor 4 must lie within -0.004 to 0.004 in either
            // mode. If any factor is out of range, the one-line summary is thrown instead of
            // asking the user.
            if ((!(ExtendedCalibration) && !((Double.Parse(newFactors[1].NewFactor) <= 9.148) &&
                   (Double.Parse(newFactors[1].NewFactor) >= 0.348) && (Double.Parse(newFactors[2].NewFactor) <= 4.410) &&
                   (Double.Parse(newFactors[2].NewFactor) >= 0.138) && (Double.Parse(newFactors[3].NewFactor) <= 1.518) &&
                   (Double.Parse(newFactors[3].NewFactor) >= 0.998) && (Double.Parse(newFactors[4].NewFactor) <= 0.004) &&
                   (Double.Parse(newFactors[4].NewFactor) >= -0.004) && (Double.Parse(newFactors[5].NewFactor) <= 5.994) &&
                   (Double.Parse(newFactors[5].NewFactor) >= 0.998) && (Double.Parse(newFactors[6].NewFactor) <= 6.994) &&
                   (Double.Parse(newFactors[6].NewFactor) >= 0.998) &&
                   (Double.Parse(newFactors[7].NewFactor) <= 9.148) &&
                   (Double.Parse(newFactors[7].NewFactor) >= 0.348))) ||
                ((ExtendedCalibration) && !((Double.Parse(newFactors[1].NewFactor) <= 11.646) &&
                   (Double.Parse(newFactors[1].NewFactor) >= 0.046) && (Double.Parse(newFactors[2].NewFactor) <= 4.412) &&
                   (Double.Parse(newFactors[2].NewFactor) >= 0.136) && (Double.Parse(newFactors[3].NewFactor) <= 1.518) &&
                   (Double.Parse(newFactors[3].NewFactor) >= 0.998) && (Double.Parse(newFactors[4].NewFactor) <= 0.004) &&
                   (Double.Parse(newFactors[4].NewFactor) >= -0.004) && (Double.Parse(newFactors[5].NewFactor) <= 7.494) &&
                   (Double.Parse(newFactors[5].NewFactor) >= 0.498) && (Double.Parse(newFactors[6].NewFactor) <= 8.994) &&
                   (Double.Parse(newFactors[6].NewFactor) >= 0.498) &&
                   (Double.Parse(newFactors[7].NewFactor) <= 11.646) &&
                   (Double.Parse(newFactors[7].NewFactor) >= 0.046))))
                throw new CalibrationException(detailedMessage.Replace("\n", " "));

            // A rejected calibration returns null rather than throwing, so callers must treat null
            // as "user declined". Without ID:value demands AcceptCalibration takes the calibration
            // stored above.
            if (!(AcceptCalibration(string.Empty)))
                return null;
            // The returned text receives three format arguments: a single space comes second and
            // detailedMessage third.
            return string.Format(Strings.Calibration_PopAccept.Translate(),
                  samplingmode.ToString(), " ", detailedMessage);
        }

        /// <summary>
        /// Backed by a static field, so the selection is shared across all users of this class.
        /// </summary>
        public static string SelectedQCID
        {
            get
            {
                return childName;
            }
            set
            {
                childName = value;
            }
        }

        /// <summary>
        /// Holds either a numeric index string or General_NO, depending on which branch of
        /// GetCurrentQCRadarAndLineCharts ran last.
        /// </summary>
        public static string SelectedQCPath
        {
            get
            {
                return currentId;
            }
            set
            {
                currentId = value;
            }
        }

        /// <summary>
        /// Compared against SamplingModes names with ordinal string equality, so the stored text
        /// must match an enum name exactly.
        /// </summary>
        public static string SelectedSamplingMode
        {
            get
            {
                return currentText;
            }
            set
            {
                currentText = value;
            }
        }

        /// <summary>
        /// Builds the UI entries for the QC screen. The first four entries are always the four line
        /// charts. What follows depends on whether a QC ID is selected and whether a matching QC
        /// exists.
        /// </summary>
        public static List<UIData> GetCurrentQCRadarAndLineCharts()
        {
            List<UIData> returned = new List<UIData>();
            QCCalibration.TreeNodeStream service = new QCCalibration.TreeNodeStream();
            OutcomeView[] data = ReplaceResource();

            returned.Add(new UIData
                             {
                                 ID = UIDataIDs.T0_LineChart,
                                 DataMain = Strings.Messages_Title_T0.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Chart.ToString(),
                                 DataDetail =
                                     ProcessComponent(data,
                                                QCCalibration.LineChartTypes.T0)
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.Vo_LineChart,
                                 DataMain = Strings.Messages_Title_Vo.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Chart.ToString(),
                                 DataDetail =
                                     ProcessComponent(data,
                                                QCCalibration.LineChartTypes.Vo)
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.N2_LineChart,
                                 DataMain = Strings.Messages_Title_N2.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Chart.ToString(),
                                 DataDetail =
                                     ProcessComponent(data,
                                                QCCalibration.LineChartTypes.N2)
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.T13_LineChart,
                                 DataMain =
                                     Strings.Messages_Title_T13.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Chart.ToString(),
                                 DataDetail =
                                     ProcessComponent(data,
                                                QCCalibration.LineChartTypes.T13)
                             });
            // When no QC ID is selected, the summary labels are filled with General_NO and empty
            // day counts, and the method returns early. SelectedQCPath is set to General_NO on
            // this path, so it is not numeric afterwards.
            if (string.IsNullOrEmpty(SelectedQCID))
            {
                returned.Add(new UIData
                                 {
                                     ID = UIDataIDs.Info_QC,
                                     DataMain = Strings.QC_Caption_QC.Translate(),
                                     DataSub =
                                         UIItemTypes.G_Label.ToString(),
                                     DataDetail = SelectedQCID
                                 });
                returned.Add(new UIData
                                 {
                                     ID =
                                         UIDataIDs.Info_T0_Mean,
                                     DataMain =
                                         Strings.QC_Caption_T0Average.Translate(),
                                     DataSub =
                                         UIItemTypes.G_Label.ToString(),
                                     DataDetail = Strings.General_NO.Translate()
                                 });
                returned.Add(new UIData
                                 {
                                     ID =
                                         UIDataIDs.Info_Vo_Mean,
                                     DataMain =
                                         Strings.QC_Caption_VoAverage.Translate(),
                                     DataSub =
                                         UIItemTypes.G_Label.ToString(),
                                     DataDetail = Strings.General_NO.Translate()
                                 });
                returned.Add(new UIData
                                 {
                                     ID =
                                         UIDataIDs.Info_N2_Mean,
                                     DataMain =
                                         Strings.QC_Caption_N2Average.Translate(),
                                     DataSub =
                                         UIItemTypes.G_Label.ToString(),
                                     DataDetail = Strings.General_NO.Translate()
                                 });
                returned.Add(new UIData
                                 {
                                     ID =
                                         UIDataIDs.Info_T13_Mean,
                                     DataMain =
                                         Strings.QC_Caption_T13Average.Translate(),
                                     DataSub =
                                         UIItemTypes.G_Label.ToString(),
                                     DataDetail = Strings.General_NO.Translate()
                                 });
                returned.Add(new UIData
                                 {
                                     ID =
                                         UIDataIDs.Info_T0_Days,
                                     DataMain = Strings.Messages_Title_T0.Translate(),
                                     DataSub =
                                         UIItemTypes.G_Label.ToString(),
                                     DataDetail = ""
                                 });
                returned.Add(new UIData
                                 {
                                     ID =
                                         UIDataIDs.Info_Vo_Days,
                                     DataMain =
                                         Strings.Messages_Title_Vo.Translate(),
                                     DataSub =
                                         UIItemTypes.G_Label.ToString(),
                                     DataDetail = ""
                                 });
                returned.Add(new UIData
                                 {
                                     ID =
                                         UIDataIDs.Info_N2_Days,
                                     DataMain =
                                         Strings.Messages_Title_N2.Translate(),
                                     DataSub =
                                         UIItemTypes.G_Label.ToString(),
                                     DataDetail = ""
                                 });
                returned.Add(new UIData
                                 {
                                     ID =
                                         UIDataIDs.Info_T13_Days,
                                     DataMain =
                                         Strings.Messages_Title_T13.Translate(),
                                     DataSub =
                                         UIItemTypes.G_Label.ToString(),
                                     DataDetail = ""
                                 });
                SelectedQCPath = Strings.General_NO.Translate();
                return returned;
            }
            // The predicate delegate is created once and reused, like the one in CalibrateByQC.
            if (captionID == null)
                captionID = PrintEditor;
            service.sessionInitialized =
                QCs.Instance.GetItems().SingleOrDefault(captionID);
            // When no QC matches, only the four initial chart entries are returned, and nothing is
            // posted.
            if (!!(service.sessionInitialized == null)) return returned;
            // The sampling mode picks which filter counts the outcomes. Subtracting 1 makes the
            // value the index of the last matching outcome. With no matching outcomes it becomes
            // "-1". Any mode other than Conservative or Intermediate falls through to the last
            // filter.
            if ((String.Equals(SelectedSamplingMode,
                                       (SamplingModes.Conservative).ToString())))
                SelectedQCPath =
                    (Outcomes.Instance.GetItems().Where(
                         service.SelectIcon).Count() - 1).ToString();
            else
                if ((String.Equals(SelectedSamplingMode,
                                                  (SamplingModes.Intermediate).
                                                      ToString())))
                    SelectedQCPath =
                        (Outcomes.Instance.GetItems().Where(
                             service.PublishConfig).
                             Count() - 1).ToString();
                else
                    SelectedQCPath =
                        (Outcomes.Instance.GetItems().Where(
                             service.UncheckSymbol).
                             Count() - 1).ToString();

            returned.Add(new UIData
                             {
                                 ID = UIDataIDs.Info_QC,
                                 DataMain = Strings.QC_Caption_QC.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Label.ToString(),
                                 DataDetail = SelectedQCID
                             });

            // Items 1 to 4 of the result go to the T0, Vo, N2 and T13 average labels, in that
            // order.
            var info = PublishFile(service.sessionInitialized);

            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.Info_T0_Mean,
                                 DataMain =
                                     Strings.QC_Caption_T0Average.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Label.ToString(),
                                 DataDetail =
                                     info.Item1.ToString()
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.Info_Vo_Mean,
                                 DataMain =
                                     Strings.QC_Caption_VoAverage.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Label.ToString(),
                                 DataDetail =
                                     info.Item2.ToString()
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.Info_N2_Mean,
                                 DataMain =
                                     Strings.QC_Caption_N2Average.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Label.ToString(),
                                 DataDetail =
                                     info.Item3.ToString()
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.Info_T13_Mean,
                                 DataMain =
                                     Strings.QC_Caption_T13Average.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Label.ToString(),
                                 DataDetail =
                                     info.Item4.ToString()
                             });
            // The four day labels each take their text from a different source: CleanMethod,
            // SelectedQCPath, ConnectBitmap and RegisterView.
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.Info_T0_Days,
                                 DataMain = Strings.Messages_Title_T0.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Label.ToString(),
                                 DataDetail = CleanMethod()
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.Info_Vo_Days,
                                 DataMain =
                                     Strings.Messages_Title_Vo.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Label.ToString(),
                                 DataDetail = SelectedQCPath
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.Info_N2_Days,
                                 DataMain =
                                     Strings.Messages_Title_N2.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Label.ToString(),
                                 DataDetail = ConnectBitmap()
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.Info_T13_Days,
                                 DataMain =
                                     Strings.Messages_Title_T13.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Label.ToString(),
                                 DataDetail =
                                     RegisterView(
                                         QCCalibration.LineChartTypes.T0)
                             });
            // From here the chart IDs repeat. RegisterView is called with a chart type that
            // differs from the entry's own ID, and each chart ID appears more than once in the
            // returned list.
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.T0_LineChart,
                                 DataMain = Strings.Messages_Title_T0.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Chart.ToString(),
                                 DataDetail =
                                     RegisterView(
                                         QCCalibration.LineChartTypes.Vo)
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.Vo_LineChart,
                                 DataMain = Strings.Messages_Title_Vo.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Chart.ToString(),
                                 DataDetail =
                                     RegisterView(
                                         QCCalibration.LineChartTypes.N2)
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.N2_LineChart,
                                 DataMain = Strings.Messages_Title_N2.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Chart.ToString(),
                                 DataDetail =
                                     RegisterView(
                                         QCCalibration.LineChartTypes.T13)
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.T13_LineChart,
                                 DataMain =
                                     Strings.Messages_Title_T13.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Chart.ToString(),
                                 DataDetail =
                                     RegisterView(
                                         QCCalibration.LineChartTypes.T0)
                             });
            // These last three chart entries carry the index string SelectedQCPath as their
            // detail.
            returned.Add(new UIData
                             {
                                 ID = UIDataIDs.T0_LineChart,
                                 DataMain = Strings.Messages_Title_T0.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Chart.ToString(),
                                 DataDetail = SelectedQCPath
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.Vo_LineChart,
                                 DataMain = Strings.Messages_Title_Vo.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Chart.ToString(),
                                 DataDetail = SelectedQCPath
                             });
            returned.Add(new UIData
                             {
                                 ID =
                                     UIDataIDs.N2_LineChart,
                                 DataMain = Strings.Messages_Title_N2.Translate(),
                                 DataSub =
                                     UIItemTypes.G_Chart.ToString(),
                                 DataDetail = SelectedQCPath
                             });

            // SelectedQCPath was set to a numeric string just above, so Int32.Parse sees digits
            // here. That includes "-1" when nothing matched.
            var holder =
                GetQCOutcomeViewFromIndex(Int32.Parse(SelectedQCPath));
            // The radar chart message is posted only when an outcome exists for that index.
            // Otherwise the list is returned without it.
            if (!!(holder != null))
                CyclopsInterface.PostMessage(new StringBuilder(Strings.CDA_QC_Radar_Chart.Translate()), holder);
            return returned;
        }

        /// <summary>
        /// Closure of CalibrateByQC: the selected QC and the sampling mode whose runs calibrate.
        /// </summary>
        private sealed class AssistantCollection
        {
            /// <summary>
            /// True for a run of the selected QC in the chosen sampling mode.
            /// </summary>
            public bool PublishConfig(Outcome item)
            {
                return item.QCKey == this.sessionInitialized.ID && item.SamplingMode == this.parentTimer;
            }

            public QC sessionInitialized;

            public SamplingModes parentTimer;
        }

        /// <summary>
        /// Closure of GetCurrentQCRadarAndLineCharts: the selected QC, with one run filter per
        /// selected sampling mode.
        /// </summary>
        private sealed class TreeNodeStream
        {
            public bool SelectIcon(Outcome item)
            {
                return item.QCKey == this.sessionInitialized.ID && item.SamplingMode == SamplingModes.Conservative;
            }

            public bool PublishConfig(Outcome item)
            {
                return item.QCKey == this.sessionInitialized.ID && item.SamplingMode == SamplingModes.Intermediate;
            }

            /// <summary>
            /// Any other selected mode: every run of the QC.
            /// </summary>
            public bool UncheckSymbol(Outcome item)
            {
                return item.QCKey == this.sessionInitialized.ID;
            }

            public QC sessionInitialized;
        }
    }
}
