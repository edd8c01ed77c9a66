using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Execution
    {
        /// <summary>
        /// Builds a text summary of the stored calibration runs. Each parameter row shows its mean,
        /// unit and deviation, and the summary is shown as a confirm hint under the calibration log
        /// header.
        /// </summary>
        internal static void TestMenu()
        {
            string sHint = "";

            TreeNodeOptions outcomeFilter = new TreeNodeOptions();
            // The filter's session must be set before the Where query runs. The query is lazy and
            // evaluates SelectIcon only when Outcomes is enumerated, first at Count().
            outcomeFilter.sessionInitialized = RebuildStore();
            IEnumerable<Outcome> Outcomes = BatchBuildActivator().Where(outcomeFilter.SelectIcon);

            if (Outcomes.Count() > 0)
            {
                ToolboxResolver toolboxResolver = new ToolboxResolver();
                toolboxResolver.ResolveActivator = outcomeFilter;
                // One snapshot of the current units supplies both the conversion and the display
                // precision of every row.
                toolboxResolver.Units = MainPage.GetCurrentUnitCharacteristics();
                // ToList materializes the converted views once. The per-parameter Where queries
                // then re-filter this list on each Count or Average without repeating the
                // conversion.
                List<OutcomeView> calculatingResults = Outcomes.Select(toolboxResolver.DumpSplitter).ToList();

                IEnumerable<OutcomeView> moreOutcomeA = calculatingResults.Where(AllocateDatabase);
                IEnumerable<OutcomeView> moreOutcomeB = calculatingResults.Where(SplitActivity);
                IEnumerable<OutcomeView> moreOutcomeC = calculatingResults.Where(ShowBookmark);
                IEnumerable<OutcomeView> moreOutcomeD = calculatingResults.Where(PrintQueue);
                IEnumerable<OutcomeView> moreOutcomeE = calculatingResults.Where(FreeServer);
                IEnumerable<OutcomeView> moreOutcomeF = calculatingResults.Where(DetachDatabase);
                IEnumerable<OutcomeView> moreOutcomeG = calculatingResults.Where(ListAspect);
                // Mean and deviation fall back to Static.UnsetETC when a group is empty, because
                // Average throws on an empty sequence. calculatingResults[0] is safe here because
                // the outer check guarantees at least one run.
                string[] row1 = new string[]
                {
                    Strings.WBC.Translate() + " (SD) (%)(CV)\r\n",
                    Static.UnsetETC,
                    moreOutcomeA.Count() == 0 ?
                    Static.UnsetETC : moreOutcomeA.Average(AllocatePane).ToString(QCCalibration.Format(toolboxResolver.Units[(int)Parameters.WBC].Precision)),
                    Static.MinusCt,
                    calculatingResults[0].WBCUnit,
                    Static.UnderCircumflex,
                    moreOutcomeA.Count() == 0 ? Static.UnsetETC : QCCalibration.CalculateDeviation(calculatingResults, Parameters.WBC.ToString()),
                    Static.UpperLowerDigraph
                };
                string row1Result = string.Concat(row1);

                string[] row2 = new string[]
                {
                    Strings.RBC.Translate() + " (SD) (%)(CV)\r\n",
                    Static.UnsetETC,
                    moreOutcomeB.Count() == 0 ?
                    Static.UnsetETC : moreOutcomeB.Average(ClearPartition).ToString(QCCalibration.Format(toolboxResolver.Units[(int)Parameters.RBC].Precision)),
                    Static.MinusCt,
                    calculatingResults[0].RBCUnit,
                    Static.UnderCircumflex,
                    moreOutcomeB.Count() == 0 ? Static.UnsetETC : QCCalibration.CalculateDeviation(calculatingResults, Parameters.RBC.ToString()),
                    Static.UpperLowerDigraph
                };
                string row2Result = string.Concat(row2);

                string[] row3 = new string[]
                {
                    Strings.HGB.Translate() + " (SD) (%)(CV)\r\n",
                    Static.UnsetETC,
                    moreOutcomeC.Count() == 0 ?
                    Static.UnsetETC : moreOutcomeC.Average(AttachConnection).ToString(QCCalibration.Format(toolboxResolver.Units[(int)Parameters.HGB].Precision)),
                    Static.MinusCt,
                    calculatingResults[0].HGBUnit,
                    Static.UnderCircumflex,
                    moreOutcomeC.Count() == 0 ? Static.UnsetETC : QCCalibration.CalculateDeviation(calculatingResults, Parameters.HGB.ToString()),
                    Static.UpperLowerDigraph
                };
                string row3Result = string.Concat(row3);

                string[] row4 = new string[]
                {
                    Strings.MCV.Translate() + " (SD) (%)(CV)\r\n",
                    Static.UnsetETC,
                    moreOutcomeD.Count() == 0 ?
                    Static.UnsetETC : moreOutcomeD.Average(FormatBuilder).ToString(QCCalibration.Format(toolboxResolver.Units[(int)Parameters.MCV].Precision)),
                    Static.MinusCt,
                    calculatingResults[0].MCVUnit,
                    Static.UnderCircumflex,
                    moreOutcomeD.Count() == 0 ? Static.UnsetETC : QCCalibration.CalculateDeviation(calculatingResults, Parameters.MCV.ToString()),
                    Static.UpperLowerDigraph
                };
                string row4Result = string.Concat(row4);

                string[] row5 = new string[]
                {
                    Strings.PLT.Translate() + " (SD) (%)(CV)\r\n",
                    Static.UnsetETC,
                    moreOutcomeE.Count() == 0 ?
                    Static.UnsetETC : moreOutcomeE.Average(FindPane).ToString(QCCalibration.Format(toolboxResolver.Units[(int)Parameters.PLT].Precision)),
                    Static.MinusCt,
                    calculatingResults[0].PLTUnit,
                    Static.UnderCircumflex,
                    moreOutcomeE.Count() == 0 ? Static.UnsetETC : QCCalibration.CalculateDeviation(calculatingResults, Parameters.PLT.ToString()),
                    Static.UpperLowerDigraph
                };
                string row5Result = string.Concat(row5);

                // Rows are joined in fixed order, with a newline between them.
                sHint = ContextLoader.EnableReference(sHint, row1Result, Environment.NewLine);
                sHint = ContextLoader.EnableReference(sHint, row2Result, Environment.NewLine);
                sHint = ContextLoader.EnableReference(sHint, row3Result, Environment.NewLine);
                sHint = ContextLoader.EnableReference(sHint, row4Result, Environment.NewLine);
                sHint = ContextLoader.EnableReference(sHint, row5Result, Environment.NewLine);

                // The two extra rows are appended only when logging is enabled. They use fixed
                // unit strings and format strings instead of the unit table's precision.
                if (Supervision.LogLevel != Static.LogLevelNone)
                {
                    string[] row6 = new string[]
                    {
                        Static.ChBasophils + " (SD) (%)(CV)\r\n",
                        Static.UnsetETC,
                        moreOutcomeF.Count() == 0 ?
                        Static.UnsetETC : moreOutcomeF.Average(PublishPlugin).ToString(Strings.SmallStartParenthesis.Translate()),
                        Static.MinusCt,
                        Static.uL,
                        Static.UnderCircumflex,
                        moreOutcomeF.Count() == 0 ? Static.UnsetETC : QCCalibration.CalculateDeviation(calculatingResults, Parameters.BAS.ToString()),
                        Static.UpperLowerDigraph
                    };
                    string row6Result = string.Concat(row6);

                    string[] row7 = new string[]
                    {
                        Static.ChRbc + " (SD) (%)(CV)\r\n",
                        Static.UnsetETC,
                        moreOutcomeG.Count() == 0 ?
                        Static.UnsetETC : moreOutcomeG.Average(DisableSelection).ToString(Strings.Nucleararization.Translate()),
                        Static.MinusCt,
                        Static.AddP1Cm3,
                        Static.UnderCircumflex,
                        moreOutcomeG.Count() == 0 ? Static.UnsetETC : QCCalibration.CalculateDeviation(calculatingResults, Strings.NRBC.Translate()),
                        Static.UpperLowerDigraph
                    };
                    string row7Result = string.Concat(row7);

                    sHint = ContextLoader.EnableReference(sHint, row6Result, Environment.NewLine);
                    sHint = ContextLoader.EnableReference(sHint, row7Result, Environment.NewLine);
                }
            }
            else
            {
                // With no matching runs, the hint carries only the no-results text. It is still
                // sent below, so the user always gets a response.
                sHint = Strings.NoResults.Translate();
            }

            HintView calHintand = new HintView();
            calHintand.Type = HintType.Confirm;
            calHintand.Header = LogTypes.Calibration;
            calHintand.DataToTranslate = Strings.CalibrationResult;
            calHintand.Data = sHint;
            calHintand.IsTechnocratic = true;
            // The hint is sent whether or not any runs were found.
            MainPage.SendHint(calHintand);
        }
        /// <summary>
        /// Computes new calibration values from the stored runs, converted and rounded to the
        /// current units. Throws StreamManager when the run count differs from
        /// Static.CalibrationNumber.
        /// </summary>
        internal static Calibration SortBookmark()
        {
            Calibration refVersion = new Calibration();

            ServerSite outcomeSite = new ServerSite();
            // As in TestMenu, sessionInitialized must be set before Outcomes is enumerated. The
            // Where query reads it lazily.
            outcomeSite.sessionInitialized = RebuildStore();
            IEnumerable<Outcome> Outcomes = BatchBuildActivator().Where(outcomeSite.PublishConfig);

            // Calibration needs exactly Static.CalibrationNumber runs. Fewer (including zero) or
            // more runs throw before anything is computed, so a partial run set never yields
            // values.
            if (Outcomes.Count() != Static.CalibrationNumber) throw new StreamManager(string.Empty);

            // The unit table is read once, after the count check. Every converted value in this
            // call therefore uses the same units.
            outcomeSite.parentTimer = MainPage.GetCurrentUnitCharacteristics();
            List<OutcomeView> calculatingResults = Outcomes.Select(outcomeSite.UncheckSymbol).ToList();

            IEnumerable<OutcomeView> levelAOutcomes = calculatingResults.Where(PublishGroup);
            IEnumerable<OutcomeView> levelBOutcomes = calculatingResults.Where(GenerateProcess);
            IEnumerable<OutcomeView> levelCOutcomes = calculatingResults.Where(OrderMethod);

            IEnumerable<OutcomeView> highOutcomes = calculatingResults.Where(ViewProject);
            IEnumerable<OutcomeView> moreOutcomeA = calculatingResults.Where(ExtractToolbox);
            IEnumerable<OutcomeView> moreOutcomeB = calculatingResults.Where(ExtractClient);
            IEnumerable<OutcomeView> lowOutcomes = calculatingResults.Where(Unregister);

            // Each field is assigned only when its group has runs. An empty group leaves the value
            // the Calibration constructor gave it, because Average would throw on an empty
            // sequence.
            if (levelAOutcomes.Count() > 0)
            {
                // Each field is the group's average converted back by dividing by the unit's
                // ChangeRatio, then rounded to that unit's Precision. For example, an average of
                // 10.5 with ratio 2 and precision 1 gives 5.3. Math.Round rounds midpoints to
                // even, so 0.125 at precision 2 gives 0.12, not 0.13.
                refVersion.C13 = Math.Round(levelAOutcomes.Average(CleanToolbox) / outcomeSite.parentTimer[(int)Parameters.WBC].ChangeRatio, outcomeSite.parentTimer[(int)Parameters.WBC].Precision);
            }
            if (levelBOutcomes.Count() > 0)
            {
                refVersion.C0 = Math.Round(levelBOutcomes.Average(ResolveActivator) / outcomeSite.parentTimer[(int)Parameters.BASP].ChangeRatio, outcomeSite.parentTimer[(int)Parameters.BASP].Precision);
            }
            if (levelCOutcomes.Count() > 0)
            {
                refVersion.C1 = Math.Round(levelCOutcomes.Average(LoadForm) / outcomeSite.parentTimer[(int)Parameters.RBC].ChangeRatio, outcomeSite.parentTimer[(int)Parameters.RBC].Precision);
            }
            if (highOutcomes.Count() > 0)
            {
                refVersion.C2 = Math.Round(highOutcomes.Average(BuildAssistant) / outcomeSite.parentTimer[(int)Parameters.HGB].ChangeRatio, outcomeSite.parentTimer[(int)Parameters.HGB].Precision);
            }
            if (moreOutcomeA.Count() > 0)
            {
                refVersion.C7 = Math.Round(moreOutcomeA.Average(UpdateTemplate) / outcomeSite.parentTimer[(int)Parameters.MCV].ChangeRatio, outcomeSite.parentTimer[(int)Parameters.MCV].Precision);
            }
            if (moreOutcomeB.Count() > 0)
            {
                refVersion.C8 = Math.Round(moreOutcomeB.Average(BuildControl) / outcomeSite.parentTimer[(int)Parameters.RDWsd].ChangeRatio, outcomeSite.parentTimer[(int)Parameters.RDWsd].Precision);
            }
            if (lowOutcomes.Count() > 0)
            {
                refVersion.C9 = Math.Round(lowOutcomes.Average(IncreaseStub) / outcomeSite.parentTimer[(int)Parameters.PLT].ChangeRatio, outcomeSite.parentTimer[(int)Parameters.PLT].Precision);
            }

            return refVersion;
        }
    }
}
