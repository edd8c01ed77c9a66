using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Braneza.Zenrilin.User_Interface;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin;
using System.Windows.Forms;
using System.Reflection;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class QCCalibration
    {
        internal static string CleanMethod()
        {
            string strMessage = string.Empty;
            var currentQC = Braneza.Hephaestus.Data.QCs.Instance.GetItems().SingleOrDefault(qc => IsLot1(qc) == 1);

            if(currentQC != null && SelectedSamplingMode != SamplingModes.Patient.ToString())
            {
                IEnumerable<Outcome> outcomes;

                if (SelectedSamplingMode == SamplingModes.Lot1.ToString())
                    outcomes = Outcomes.Instance.GetItems().Where(o => o.SamplingMode == SamplingModes.Lot1);
                else if (SelectedSamplingMode == SamplingModes.Lot2.ToString())
                    outcomes = Outcomes.Instance.GetItems().Where(o => o.SamplingMode == SamplingModes.Lot2);
                else
                    outcomes = Outcomes.Instance.GetItems().Where(o => o.SamplingMode == SamplingModes.Lot3);

                if (outcomes != null)
                {
                    var outcomeProperties = typeof(Outcome).GetProperties().Where(p => p.Name.StartsWith(Braneza.Zenrilin.Constants.STR_OUTCOME_PREFIX)).ToList();

                    if (Braneza.Hephaestus.Data.Settings.Instance[SettingNames.LJInformation].Value == QCParameters.Target.ToString())
                        outcomeProperties = outcomeProperties.Where(p => p.Name != Braneza.Zenrilin.Constants.STR_OUTCOME_PREFIX + QCParameters.Mean.ToString()).ToList();
                    else
                        outcomeProperties = outcomeProperties.Where(p => p.Name != Braneza.Zenrilin.Constants.STR_OUTCOME_PREFIX + QCParameters.Target.ToString()).ToList();

                    var QClows = outcomeProperties.Select(p => Low(currentQC, (QCParameters)Convert.ToInt32(p.Name.Replace(Zenrilin.Constants.STR_OUTCOME_PREFIX, string.Empty)))).ToArray();
                    var QChighs = outcomeProperties.Select(p => High(currentQC, (QCParameters)Convert.ToInt32(p.Name.Replace(Zenrilin.Constants.STR_OUTCOME_PREFIX, string.Empty)))).ToArray();

                    var strCleanOutcomes = new List<string>();

                    foreach (Outcome outcome in outcomes.Reverse())
                    {
                        var output = new List<string>();

                        for (int i = 0; i < outcomeProperties.Count(); i++)
                            output.Add(Math.Max(0, Math.Min(1, (Math.Round((double)outcomeProperties[i].GetValue(outcome, null), MainPage.GetDefaultUnitCharacteristic(outcomeProperties[i]).Precision) - QClows[i]) / (QChighs[i] - QClows[i]))).ToString("N2"));

                        strCleanOutcomes.Add(output.Aggregate(((a, b) => (a + Zenrilin.Constants.CHR_DELIMITER_OUTCOMES + b))));
                    }

                    if (strCleanOutcomes.Count > Zenrilin.Constants.INT_DEFAULT_ENTRY_COUNT)
                        strMessage = strCleanOutcomes.Aggregate((p, c) => (p + Zenrilin.Constants.CHR_DELIMITER_OUTCOMES + c));
                    #if DEBUG
                        else if (strCleanOutcomes.Count == Zenrilin.Constants.INT_DEFAULT_ENTRY_COUNT)
                            System.Diagnostics.Debug.WriteLine("Zero entries of clean m");
                    #endif
                }
            }

            return strMessage;
        }

        internal static string FreeAssembly(Parameters[] collections)
        {
            string strMessage = string.Empty;
            var currentQC = QCs.Instance.GetItems().SingleOrDefault(qc => IsLot1(qc) == 1);

            if(currentQC != null && SelectedSamplingMode != SamplingModes.Patient.ToString())
            {
                IEnumerable<Outcome> outcomes;

                if (SelectedSamplingMode == SamplingModes.Lot1.ToString())
                    outcomes = Outcomes.Instance.GetItems().Where(o => o.SamplingMode == SamplingModes.Lot1);
                else if (SelectedSamplingMode == SamplingModes.Lot2.ToString())
                    outcomes = Outcomes.Instance.GetItems().Where(o => o.SamplingMode == SamplingModes.Lot2);
                else
                    outcomes = Outcomes.Instance.GetItems().Where(o => o.SamplingMode == SamplingModes.Lot3);

                if (outcomes != null)
                {
                    var unitCharacteristics = MainPage.GetCurrentUnitCharacteristics();
                    var views = outcomes.Select(o => new OutcomeView(o, unitCharacteristics));
                    var listMeans = new List<string>();

                    // Another product's chemistry values (OutcomeView.Cholesterol, TotalBilirubin,
                    // OutcomeObj), which no file holds.
                    #if DEBUG && CHEMISTRY_OUTCOMES
                        if (views.Count() > 0)
                        {
                            System.Diagnostics.Debug.WriteLine(views.First().Cholesterol + " " + views.First().OutcomeObj.Cholesterol);
                            System.Diagnostics.Debug.WriteLine(views.First().TotalBilirubin + " " + views.First().OutcomeObj.TotalBilirubin);
                        }
                    #endif

                    foreach (Parameters parameter in collections)
                        listMeans.Add(CalculateMean(views, parameter));

                    if (listMeans.Count > Zenrilin.Constants.INT_DEFAULT_ENTRY_COUNT)
                        strMessage = listMeans.Aggregate((p, c) => (p + Zenrilin.Constants.CHR_DELIMITER_COLLECTIONS + c));
                    #if DEBUG
                        else
                            System.Diagnostics.Debug.WriteLine("Zero entries of clean m");
                    #endif

                }
            }

            return strMessage;
        }

        internal static LJIndividualView ConnectStub(QC qcObject, Parameters parameter)
        {
            var view = new LJIndividualView();

            var property = typeof(Outcome).GetProperties().Single(v => v.Name.Contains(string.Format("{0}{1}", Zenrilin.Constants.STR_QC_PREFIX, parameter)));
            var englishRange = (double)typeof(QC).GetProperty(property.Name.Replace(Zenrilin.Constants.STR_QC_PREFIX, Zenrilin.Constants.STR_EMPTY)).GetValue(qcObject, null) * MainPage.GetDefaultUnitCharacteristic(property).ChangeRatio;

            view.Target = englishRange.ToString(Format(MainPage.GetDefaultUnitCharacteristic(property).Precision));

            view.Unit = MainPage.GetDefaultUnitCharacteristic(property).Unit.GetTranslateAttribute().Translate();
            view.Mean = FreeAssembly(new[] { parameter });
            view.LJPoints = RegisterView(new[] { parameter });
            view.Name = parameter.GetTranslateAttribute().Translate();

            var checkInterval = ProcessComponent(new[] { parameter }, ",");
            var t = checkInterval.Split(',');

            view.CV = t.Length > 0 ? t[0] : Braneza.Zenrilin.Constants.STR_NO_DATA;
            return view;
        }

        internal static System.Tuple<bool, Braneza.Thalia.Globalization.Strings, string> SortTemplate(string blob)
        {
            try
            {
                var qcObject = ExtractNode(blob);
                bool blResult = QCs.Instance.GetItems().SingleOrDefault(qc => IsLot1(qc) == 1) == null;
                //edit loaded QC Lot
                if (blResult)
                {
                    var storedQCObject = QCs.Instance.Save(qcObject);

                    if (storedQCObject.ID > 0 && qcObject.NeuX > 0 && qcObject.NeuY > 0)
                    {
                        //update the localized image size
                        var setting = Braneza.Hephaestus.Data.Settings.Instance[SettingNames.TemplateImageWidth];
                        setting.Value = qcObject.NeuX.ToString();

                        Braneza.Hephaestus.Data.Settings.Instance.Modify(setting);

                        setting = Braneza.Hephaestus.Data.Settings.Instance[SettingNames.TemplateImageHeight];
                        setting.Value = qcObject.NeuY.ToString();

                        Braneza.Hephaestus.Data.Settings.Instance.Modify(setting);
                        
                        //update current FACTORY ID
                        var message = new System.Text.StringBuilder(Constants.CHR_DELIMITER_AUTO.ToString());

                        var newItemA = new UIData()
                        {
                            ID = UIDataIDs.QC,
                            DataMain = SettingNames.FactoryName.ToString(),
                            DataSub = BindingPropertyTypes.Value.ToString(),
                            DataDetail = Settings.Instance[SettingNames.FactoryName].Value
                        };

                        CyclopsInterface.PostMessage<UIData>(message, newItemA);

                        var message1 = new System.Text.StringBuilder(Constants.CHR_DELIMITER_AUTO.ToString());

                        var newItemB = new UIData()
                        {
                            ID = UIDataIDs.QC,
                            DataMain = SettingNames.FactoryName2.ToString(),
                            DataSub = BindingPropertyTypes.Value.ToString(),
                            DataDetail = Settings.Instance[SettingNames.FactoryName2].Value
                        };

                        CyclopsInterface.PostMessage<UIData>(message1, newItemB);

                    }

                    return new System.Tuple<bool, Braneza.Thalia.Globalization.Strings, string>(blResult, Braneza.Thalia.Globalization.Strings.s257_wordSuccess, qcObject.FactoryID);
                }

                return new System.Tuple<bool, Braneza.Thalia.Globalization.Strings, string>(blResult, Braneza.Thalia.Globalization.Strings.s258_wordFailure, qcObject.FactoryID);
            }
            catch (Exception)
            {
                return new System.Tuple<bool, Braneza.Thalia.Globalization.Strings, string>(false, Braneza.Thalia.Globalization.Strings.s258_wordFailure, string.Empty);
            }
        }

        /// <summary>
        /// Reads a QC lot from the text of its QR code (SortTemplate, EditAssistant). The layout of
        /// that text is shown nowhere in the code, so it is a hidden value: the call throws, and
        /// both callers answer with their failure result.
        /// </summary>
        private static QC ExtractNode(string blob)
        {
            throw new InvalidOperationException("The QC QR code layout is a hidden value; it is not in this build.");
        }

        internal static System.Tuple<QC, Braneza.Thalia.Globalization.Strings, string> EditAssistant(string blob)
        {
            try
            {
                var qcObject = ExtractNode(blob);
                return new System.Tuple<QC, Braneza.Thalia.Globalization.Strings, string>(qcObject, Braneza.Thalia.Globalization.Strings.s257_wordSuccess, qcObject.FactoryID);
            }
            catch (Exception)
            {
                return new System.Tuple<QC, Braneza.Thalia.Globalization.Strings, string>(null, Braneza.Thalia.Globalization.Strings.s258_wordFailure, string.Empty);
            }
        }
    }
}
