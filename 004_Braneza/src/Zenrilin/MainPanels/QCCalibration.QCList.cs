using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class QCCalibration
    {
        static QCListView RemoveSolution()
        {
            List<QC> list = LoadNode();
            var items = new List<System.Tuple<QC, Point, Point, bool>>();
            // The first row is a header entry built only from the translated FactoryID label. The
            // real lots follow it, so the lot rows start at position 1 in the list view.
            items.Add(new System.Tuple<QC, Point, Point, bool>(new QC { FactoryID = Strings.FactoryID.Translate() }, new Point(50, 50), new Point(150, 50), true));

            foreach (var qc in list)
            {
                System.Tuple<int, int, int, int> info = PublishFile(qc);
                items.Add(new System.Tuple<QC, Point, Point, bool>(qc, new Point(info.Item1, info.Item2), new Point(info.Item3, info.Item4), SelectedQCID == qc.FactoryID));
            }
            int count = Hephaestus.Data.QCs.Instance.GetItems().Count;
            // Total page count is a ceiling division of the lot count by the page size. For
            // example, 23 lots with a page size of 10 gives 2 + 1 = 3 pages, and 20 lots gives
            // exactly 2 pages. No lots gives 0.
            int unsuccessfulCount = count / pageSize + (count % pageSize == 0 ? 0 : 1);
            // This is the one-based number of the current page, derived from the start offset
            // pageOffset. An offset of 20 with a page size of 10 gives page 3.
            int successfulCount = pageOffset / pageSize + 1;
            return new QCListView(items, successfulCount, unsuccessfulCount);
        }

        internal static System.Tuple<int, int, int, int> PublishFile(QC value)
        {
            var parameters = new List<Parameters> { };
            parameters.AddRange(Hephaestus.Data.Settings.Instance[SettingNames.QCRBCTestParameters].Value == QCParameters.Short.ToString() ? RBCParameters : RBCAllParameters);
            parameters.AddRange(Hephaestus.Data.Settings.Instance[SettingNames.QCWBCTestParameters].Value == QCParameters.Short.ToString() ? WBCParameters : WBCAllParameters);
            parameters.AddRange(Hephaestus.Data.Settings.Instance[SettingNames.QCPLTTestParameters].Value == QCParameters.Short.ToString() ? PLTParameters : PLTAllParameters);

#if QC_INFO
            // Another product's QCInfo, which no file holds; nothing below reads this list.
            var propertyInfoList = typeof(Charon.Braneza.Zenrilin.CommonObjects.QCInfo).GetProperties().Where(v => v.PropertyType == typeof(double)).ToList();
            // Only double properties are kept, and the RBC, HGB, WBC, PLT and CRP entries are
            // dropped from that list.
            propertyInfoList = propertyInfoList.Where(v => v.Name != "RBC" && v.Name != "HGB" && v.Name != "WBC" && v.Name != "PLT" && v.Name != "CRP").ToList();
#endif

            // Ordinary measurements are those whose Type differs from ListExtension.type, and
            // files are those whose Type equals it. Both are limited to this lot and to the
            // currently selected sampling mode, QC and path.
            var allParameters = Outcomes.Instance.GetItems().Where(v => v.Type != ListExtension.type && v.QCKey == value.ID && v.SamplingMode.ToString() == SelectedSamplingMode && value.FactoryID == SelectedQCID && QCPath(v) == SelectedQCPath && QCMeasurement(v));
            // The second number counts only measurements with a nonzero RBC + WBC + PLT sum. Rows
            // where all three are zero appear in the first count but not in this one.
            int totalCount = allParameters.ToList().Count(v => (v.P0 + v.P13 + v.P8) > 0);
            var files = Outcomes.Instance.GetItems().Where(v => v.Type == ListExtension.type && v.QCKey == value.ID && v.SamplingMode.ToString() == SelectedSamplingMode && value.FactoryID == SelectedQCID && QCPath(v) == SelectedQCPath && QCMeasurement(v));
            int filesCount = files.ToList().Count(v => (v.P0 + v.P13 + v.P8) > 0);
            // The four returned numbers feed the two Points of the list row: the first two go to
            // one point and the last two to the other.
            return new System.Tuple<int, int, int, int>(allParameters.Count(), totalCount, files.Count(), filesCount);
        }

        /// <summary>
        /// Gets the QC factor IDS.
        /// </summary>
        /// <returns></returns>
        public static QCListView GetCurrentQCFactoryIDs()
        {
            return RemoveSolution();
        }

        /// <summary>
        /// Gets the QC factor IDS previous.
        /// </summary>
        /// <returns></returns>
        internal static QCListView ExitAddin()
        {
            // This steps back one page. The offset is only reduced when a full page lies before
            // it, so it never goes below zero. An offset between 1 and pageSize - 1 is
            // left as it is.
            if (pageOffset >= pageSize) pageOffset -= pageSize;
            else if (pageOffset <= 0) pageOffset = 0;
            return RemoveSolution();
        }

        /// <summary>
        /// Gets the QC factor IDS next.
        /// </summary>
        /// <returns></returns>
        internal static QCListView ViewDirectory()
        {
            // This moves forward one page only while more lots remain past the current page. With
            // 23 lots and a page size of 10, the offset goes 0, 10, 20 and then stops.
            if (pageOffset < Hephaestus.Data.QCs.Instance.GetItems().Count - pageSize) pageOffset += pageSize;
            return RemoveSolution();
        }

        static List<QC> LoadNode()
        {
            var data = new List<QC>();
            List<QC> list = Hephaestus.Data.QCs.Instance.GetItems();
            if (pageOffset >= 0 && pageOffset < list.Count)
            {
                // Taking the smaller of the page size and the remaining count keeps GetRange
                // inside the list on the last, partial page. An offset outside the list yields an
                // empty page.
                if (list.Count > 0) data = list.GetRange(pageOffset, Math.Min(pageSize, list.Count - pageOffset));
            }
            return data;
        }

#if QC_PATHS
        // Another product's QC paths, QC-measurement flag and exception kinds (Outcome.QCPath,
        // QC.QCPath, Outcome.QCMeasurement, Outcome.ExceptionKind), which no file holds; nothing
        // calls these three.
        /// <summary>
        /// Deletes the CQ.
        /// </summary>
        public static void DeleteQC()
        {
            const string topic = "QCINFO";
            var sb = new StringBuilder(topic);
            CyclopsInterface.PostMessage(sb, new UIData { ID = UIDataIDs.ShowProcessPane, DataMain = Strings.Deleting.Translate(), DataSub = 1.ToString() });
            try
            {
                QC item = Hephaestus.Data.QCs.Instance.GetItems().SingleOrDefault(v => v.FactoryID == SelectedQCID);
                if (item != null)
                {
                    System.Collections.Generic.IEnumerable<Outcome> measurements = Outcomes.Instance.GetItems().Where(v => v.QCPath == item.QCPath && v.QC.FactoryID == item.FactoryID && v.QCMeasurement == true);
                    if (measurements != null)
                    {
                        // The lot's measurements are deleted before the lot itself, so no
                        // measurement is left pointing at a removed lot.
                        bool flag = Hephaestus.Data.Outcomes.Instance.Delete(measurements.ToList());
                    }
                    bool flag2 = Hephaestus.Data.QCs.Instance.Delete(item);
                    // The selection is cleared before the chart and list messages are built, so
                    // those views are rebuilt without the deleted lot.
                    SelectedQCID = "";
                    var sb2 = new StringBuilder("QCItemsChange");
                    CyclopsInterface.PostMessage(sb2, new UIData
                    {
                        ID = UIDataIDs.RemindWindow,
                        DataMain = "Qmeasurement.Remove.Success",
                        DataSub = UIItemTypes.Infomation.ToString(),
                        DataDetail = "OK"
                    });
                    CyclopsInterface.PostMessage<UIData>(new StringBuilder("HistTrend"), GetCurrentQCRadarAndLineCharts());
                    CyclopsInterface.PostMessage<QCListView>(new StringBuilder("HistTrend"), GetCurrentQCFactoryIDs());
                }
            }
            finally { CyclopsInterface.PostMessage(new StringBuilder(topic), new UIData { ID = UIDataIDs.CloseProcessPane }); }
        }

        /// <summary>
        /// Deletes the QC measurement.
        /// </summary>
        /// <param name="index"></param>
        public static void DeleteQCMeasurement(int index)
        {
            var item = Hephaestus.Data.QCs.Instance.GetItems().SingleOrDefault(v => v.FactoryID == SelectedQCID);
            if (item != null)
            {
                var measurements = Outcomes.Instance.GetItems().Where(v => v.QCPath == item.QCPath && v.QC.FactoryID == item.FactoryID && v.QCMeasurement == true);
                if (measurements != null && measurements.Count() > index && index >= 0)
                {
                    // The index counts from the newest measurement, because the sequence is
                    // reversed before indexing. Index 0 is the last stored measurement. An index
                    // outside the range deletes nothing, but the messages below are still posted.
                    bool flag = Hephaestus.Data.Outcomes.Instance.Delete(measurements.Reverse().ToArray()[index]);
                }
                CyclopsInterface.PostMessage<UIData>(new StringBuilder("HistTrend"), GetCurrentQCRadarAndLineCharts());
                var sb = new StringBuilder("QCItemsChange");
                CyclopsInterface.PostMessage(sb, new UIData
                {
                    ID = UIDataIDs.RemindWindow,
                    DataMain = "Qmeasurement.Remove.Success",
                    DataSub = UIItemTypes.Infomation.ToString(),
                    DataDetail = SelectedQCPath == "QC" ? "OK" : "Yes"
                });
            }
        }

        /// <summary>
        /// Deletes the flagged QC measurement.
        /// </summary>
        public static void DeleteFlaggedQCMeasurement()
        {
            var item = Hephaestus.Data.QCs.Instance.GetItems().SingleOrDefault(v => v.FactoryID == SelectedQCID);
            if (item != null)
            {
                IEnumerable<Outcome> measurements = null;
                if (SelectedSamplingMode.Equals(SamplingModes.CBC.ToString()))
                    measurements = Outcomes.Instance.GetItems().Where(v => Enumerable.Intersect(new[] { v.ExceptionKind }, new[] { ExceptionKinds.FFlagged.ToString(), ExceptionKinds.QFlagged.ToString(), ExceptionKinds.TITFlagged.ToString() }).Any() && v.QCPath == item.QCPath && v.QC.FactoryID == item.FactoryID && v.QCMeasurement == true);
                else if (SelectedSamplingMode.Equals(SamplingModes.MD.ToString()))
                    measurements = Outcomes.Instance.GetItems().Where(v => Enumerable.Intersect(new[] { v.ExceptionKind }, new[] { ExceptionKinds.FFlagged.ToString(), ExceptionKinds.QFlagged.ToString(), ExceptionKinds.TITFlagged.ToString(), ExceptionKinds.TurbidityFlagged.ToString() }).Any() && v.QCPath == item.QCPath && v.QC.FactoryID == item.FactoryID && v.QCMeasurement == true);
                else
                    measurements = Outcomes.Instance.GetItems().Where(v => v.QCPath == item.QCPath && v.QC.FactoryID == item.FactoryID && v.QCMeasurement == true);
                if (measurements != null)
                {
                    // The selected measurements of the lot are deleted. For the CBC and MD
                    // modes they are the flagged ones, and MD also includes the turbidity flag.
                    // Any other mode matches all measurements of the lot.
                    bool flag = Outcomes.Instance.Delete(measurements.ToList());
                }
                CyclopsInterface.PostMessage<UIData>(new StringBuilder("HistTrend"), GetCurrentQCRadarAndLineCharts());
                var sb = new StringBuilder("QCItemsChange");
                CyclopsInterface.PostMessage(sb, new UIData
                {
                    ID = UIDataIDs.RemindWindow,
                    DataMain = "Qmeasurement.Remove.Success",
                    DataSub = UIItemTypes.Infomation.ToString(),
                    DataDetail = SelectedQCPath == "QC" ? "OK" : "Yes"
                });
            }
        }
#endif

        /// <summary>
        /// Gets the QC outcome view from index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static OutcomeQCView GetQCOutcomeViewFromIndex(int index)
        {
            List<Outcome> outcomeList = IncreaseControl();
            // This returns null when no lot is selected or the index falls outside the list.
            if (outcomeList == null || outcomeList.Count <= index || index < 0) return null;

            // The list is reversed so that index 0 means the newest outcome, the same ordering
            // DeleteQCMeasurement uses. IncreaseControl returns a new list, so the reversal does
            // not touch the stored items.
            outcomeList.Reverse();
            return new OutcomeQCView(outcomeList[index]);
        }

        static OutcomeView[] ReplaceResource()
        {
            List<Outcome> outcomeList = IncreaseControl();
            // An empty result gives null rather than an empty array, so callers have to handle
            // null.
            if (outcomeList != null && outcomeList.Count() > 0)
            {
                var stateSystemConnections = new StateSystemConnection { currentUnit = MainPage.GetCurrentUnitCharacteristics() };
                return outcomeList.Select(stateSystemConnections.Convert).ToArray();
            }
            return null;
        }

        static List<Outcome> IncreaseControl()
        {
            var qc = new XMLParser { value = Hephaestus.Data.QCs.Instance.GetItems().SingleOrDefault(v => v.FactoryID == SelectedQCID) };
            List<Outcome> list;
            // If the selected lot is not found, the method returns null instead of an empty list.
            if (qc.value == null) return null;

            // The outcome filter depends on the sampling mode. CBC and CBCDIFF each use their own
            // predicate, and every other mode uses the third one.
            if (SelectedSamplingMode.Equals(SamplingModes.CBC.ToString())) return Hephaestus.Data.Outcomes.Instance.GetItems().Where(qc.SelectIcon).ToList();
            else if (SelectedSamplingMode.Equals(SamplingModes.CBC_DIFF.ToString())) list = Hephaestus.Data.Outcomes.Instance.GetItems().Where(qc.PublishConfig).ToList();
            else list = Hephaestus.Data.Outcomes.Instance.GetItems().Where(qc.UncheckSymbol).ToList();
            return list;
        }

        internal static string ProcessComponent(LineChartTypes chartType)
        {
            return ProcessComponent(ReplaceResource(), chartType);
        }

        internal static string ProcessComponent(OutcomeView[] UnitCharacteristicsForQCs, LineChartTypes parameterType)
        {
            var parameters = new List<Parameters>();
            string lineIconEntryUpTheRuneTree = Environment.NewLine;
            // The parameter set, standard or all, is taken from the summary setting. This is
            // separate from the per-group test settings that PublishFile reads.
            bool isStandard = Hephaestus.Data.Settings.Instance[SettingNames.QCParameters].Value == QCParameters.Short.ToString();
            switch (parameterType)
            {
                case LineChartTypes.RBC:
                    parameters.AddRange(isStandard ? RBCParameters : RBCAllParameters);
                    break;
                case LineChartTypes.PLT:
                    parameters.AddRange(isStandard ? PLTParameters : PLTAllParameters);
                    break;
                case LineChartTypes.WBC:
                    parameters.AddRange(isStandard ? WBCParameters : WBCAllParameters);
                    break;
                // Any other chart type combines all three groups in PLT, WBC, RBC order.
                default:
                    parameters.AddRange(isStandard ? PLTParameters : PLTAllParameters);
                    parameters.AddRange(isStandard ? WBCParameters : WBCAllParameters);
                    parameters.AddRange(isStandard ? RBCParameters : RBCAllParameters);
                    lineIconEntryUpTheRuneTree = Environment.NewLine;
                    break;
            }
            return ProcessComponent(UnitCharacteristicsForQCs, parameters.ToArray(), lineIconEntryUpTheRuneTree);
        }

        internal static string ProcessComponent(Parameters[] parameters, string qcOutcomeView)
        {
            return ProcessComponent(ReplaceResource(), parameters, qcOutcomeView);
        }

        /// <summary>
        /// The page size of the QC lot list. Its value is not shown in the code, so it is a hidden
        /// value: a read throws, and no value is guessed.
        /// </summary>
        private static int pageSize
        {
            get { throw new InvalidOperationException("QCCalibration.pageSize is a hidden value; it is not in this build."); }
        }

        /// <summary>
        /// The outcome type PublishFile counts as files; outcomes of any other type are its
        /// measurements. Its value is not shown in the code, so it is a hidden value.
        /// </summary>
        private static class ListExtension
        {
            internal static OutcomeTypes type
            {
                get { throw new InvalidOperationException("ListExtension.type is a hidden value; it is not in this build."); }
            }
        }

        /// <summary>
        /// Closure of ReplaceResource: the units the outcome views are shown in.
        /// </summary>
        private sealed class StateSystemConnection
        {
            public OutcomeView Convert(Outcome outcome)
            {
                return new OutcomeView(outcome, this.currentUnit);
            }

            public List<UnitCharacteristicsAttribute> currentUnit;
        }

        /// <summary>
        /// Closure of IncreaseControl: the selected QC lot, with one run filter per selected
        /// sampling mode.
        /// </summary>
        private sealed class XMLParser
        {
            public bool SelectIcon(Outcome item)
            {
                return item.QCKey == this.value.ID && item.SamplingMode == SamplingModes.CBC;
            }

            public bool PublishConfig(Outcome item)
            {
                return item.QCKey == this.value.ID && item.SamplingMode == SamplingModes.CBC_DIFF;
            }

            /// <summary>
            /// Any other selected mode: every run of the lot.
            /// </summary>
            public bool UncheckSymbol(Outcome item)
            {
                return item.QCKey == this.value.ID;
            }

            public QC value;
        }
    }
}
