using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;
namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Execution
    {
        private static bool ClonePciture(Outcome outcome)
        {
            // An outcome whose Type differs from the selected kind always gets the constant from
            // the last branch. For a matching kind, the first two checks read currentCalibration.ID and
            // fontInitialized.ID only when the kind equals the matching configured value, because
            // || short-circuits. So either field may be null while any other kind is selected.
            return outcome.Type == Execution.sessionInitialized
                ? (Execution.sessionInitialized != default(OutcomeTypes) && ((int)Execution.sessionInitialized != ProcessManager.PublishConfig(25368) || Execution.currentCalibration.ID != outcome.CalibrationKey) && ((int)Execution.sessionInitialized != ProcessManager.PublishConfig(25372) || Execution.fontInitialized.ID != outcome.QCKey) && (int)Execution.sessionInitialized != ProcessManager.PublishConfig(25376)
                    ? (int)Execution.sessionInitialized == ProcessManager.PublishConfig(25380)
                    : ProcessManager.PublishConfig(25384) != 0)
                : ProcessManager.PublishConfig(25388) != 0;
        }

        private static bool LoadAction(Outcome outcome)
        {
            return Execution.PrintSolution(outcome);
        }

        private static bool GenerateDevice(Outcome outcome)
        {
            // Same rule as ClonePciture with its own set of configured values. Keep the two in
            // step if the kind-to-key rules change.
            return outcome.Type == Execution.sessionInitialized
                ? (Execution.sessionInitialized != default(OutcomeTypes) && ((int)Execution.sessionInitialized != ProcessManager.PublishConfig(25392) || Execution.currentCalibration.ID != outcome.CalibrationKey) && ((int)Execution.sessionInitialized != ProcessManager.PublishConfig(25396) || Execution.fontInitialized.ID != outcome.QCKey) && (int)Execution.sessionInitialized != ProcessManager.PublishConfig(25400)
                    ? (int)Execution.sessionInitialized == ProcessManager.PublishConfig(25404)
                    : ProcessManager.PublishConfig(25408) != 0)
                : ProcessManager.PublishConfig(25412) != 0;
        }

        private static bool BuildStream(Outcome outcome)
        {
            // LastOutcome is dereferenced on every call, so it must be set before this predicate
            // is used to filter a list.
            return SolutionProvider.EnableReference(outcome.Date, Execution.LastOutcome.Date);
        }

        private static bool DisconnectSymbol(Outcome outcome)
        {
            return Execution.PrintSolution(outcome);
        }

        private static bool BuildPackage(Outcome outcome)
        {
            // A third copy of the same kind and key filter, again with separate configured values.
            return outcome.Type == Execution.sessionInitialized
                ? (Execution.sessionInitialized != default(OutcomeTypes) && ((int)Execution.sessionInitialized != ProcessManager.PublishConfig(25416) || Execution.currentCalibration.ID != outcome.CalibrationKey) && ((int)Execution.sessionInitialized != ProcessManager.PublishConfig(25420) || Execution.fontInitialized.ID != outcome.QCKey) && (int)Execution.sessionInitialized != ProcessManager.PublishConfig(25424)
                    ? (int)Execution.sessionInitialized == ProcessManager.PublishConfig(25428)
                    : ProcessManager.PublishConfig(25432) != 0)
                : ProcessManager.PublishConfig(25436) != 0;
        }

        private static bool QuoteClient(Outcome outcome)
        {
            // Same comparison against LastOutcome as BuildStream, but through NetworkInvoker
            // instead of SolutionProvider.
            return NetworkInvoker.EnableReference(outcome.Date, Execution.LastOutcome.Date);
        }

        private static bool FreeView(Outcome outcome)
        {
            return (int)outcome.Type == ProcessManager.PublishConfig(25444);
        }

        private static bool AllocateDatabase(OutcomeView view)
        {
            // Only a value that passes the GroupSet check and does not start with the marker from
            // SelectIcon(36) is judged by its leading marker from SelectIcon(39). Anything else
            // gets the constant. A null WBC throws on StartsWith once the first check passes.
            return GroupSet.EnableReference(view.WBC, StreamEditor.SelectIcon(33)) && !view.WBC.StartsWith(StreamEditor.SelectIcon(36)) ? (view.WBC.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25456) : ProcessManager.PublishConfig(25460) != 0;
        }

        private static bool SplitActivity(OutcomeView view)
        {
            // Same check as AllocateDatabase, applied to RBC.
            return GroupSet.EnableReference(view.RBC, StreamEditor.SelectIcon(33)) && !view.RBC.StartsWith(StreamEditor.SelectIcon(36)) ? (view.RBC.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25464) : ProcessManager.PublishConfig(25468) != 0;
        }

        private static bool ShowBookmark(OutcomeView view)
        {
            // Same check applied to HGB.
            return GroupSet.EnableReference(view.HGB, StreamEditor.SelectIcon(33)) && !view.HGB.StartsWith(StreamEditor.SelectIcon(36)) ? (view.HGB.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25472) : ProcessManager.PublishConfig(25476) != 0;
        }

        private static bool PrintQueue(OutcomeView view)
        {
            // Same check applied to MCV.
            return GroupSet.EnableReference(view.MCV, StreamEditor.SelectIcon(33)) && !view.MCV.StartsWith(StreamEditor.SelectIcon(36)) ? (view.MCV.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25480) : ProcessManager.PublishConfig(25484) != 0;
        }

        private static bool FreeServer(OutcomeView view)
        {
            // Same check applied to PLT.
            return GroupSet.EnableReference(view.PLT, StreamEditor.SelectIcon(33)) && !view.PLT.StartsWith(StreamEditor.SelectIcon(36)) ? (view.PLT.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25488) : ProcessManager.PublishConfig(25492) != 0;
        }

        private static bool DetachDatabase(OutcomeView view)
        {
            // Same check applied to NEUCenterX. Its parse, PublishPlugin, strips nothing, so the
            // value must already be plain numeric.
            return GroupSet.EnableReference(view.NEUCenterX, StreamEditor.SelectIcon(33)) && !view.NEUCenterX.StartsWith(StreamEditor.SelectIcon(36)) ? (view.NEUCenterX.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25496) : ProcessManager.PublishConfig(25500) != 0;
        }

        private static bool ListAspect(OutcomeView view)
        {
            // Same check applied to NEUCenterY, which is also parsed without stripping.
            return GroupSet.EnableReference(view.NEUCenterY, StreamEditor.SelectIcon(33)) && !view.NEUCenterY.StartsWith(StreamEditor.SelectIcon(36)) ? (view.NEUCenterY.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25504) : ProcessManager.PublishConfig(25508) != 0;
        }

        private static double AllocatePane(OutcomeView view)
        {
            // The text from SelectIcon(6040) is removed before parsing. double.Parse uses the
            // current culture and throws on null, non-numeric or out-of-range text, so run the
            // matching check first.
            return double.Parse(view.WBC.Replace(StreamEditor.SelectIcon(6040), ""));
        }

        private static double ClearPartition(OutcomeView view)
        {
            // Strips the same text as AllocatePane, then parses RBC.
            return double.Parse(view.RBC.Replace(StreamEditor.SelectIcon(6040), ""));
        }

        private static double AttachConnection(OutcomeView view)
        {
            // Strips the same text as AllocatePane, then parses HGB.
            return double.Parse(view.HGB.Replace(StreamEditor.SelectIcon(6040), ""));
        }

        private static double FormatBuilder(OutcomeView view)
        {
            // Strips the same text as AllocatePane, then parses MCV.
            return double.Parse(view.MCV.Replace(StreamEditor.SelectIcon(6040), ""));
        }

        private static double FindPane(OutcomeView view)
        {
            // Strips the same text as AllocatePane, then parses PLT.
            return double.Parse(view.PLT.Replace(StreamEditor.SelectIcon(6040), ""));
        }

        private static double PublishPlugin(OutcomeView view)
        {
            // Parsed as is, with no stripping, unlike the count fields above.
            return double.Parse(view.NEUCenterX);
        }

        private static double DisableSelection(OutcomeView view)
        {
            return double.Parse(view.NEUCenterY);
        }

        private static bool PublishGroup(OutcomeView view)
        {
            // Second set of checks with separate configured values, paired with the unstripped
            // parsers below.
            return GroupSet.EnableReference(view.WBC, StreamEditor.SelectIcon(33)) && !view.WBC.StartsWith(StreamEditor.SelectIcon(36)) ? (view.WBC.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25512) : ProcessManager.PublishConfig(25516) != 0;
        }

        private static bool GenerateProcess(OutcomeView view)
        {
            return GroupSet.EnableReference(view.RBC, StreamEditor.SelectIcon(33)) && !view.RBC.StartsWith(StreamEditor.SelectIcon(36)) ? (view.RBC.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25520) : ProcessManager.PublishConfig(25524) != 0;
        }

        private static bool OrderMethod(OutcomeView view)
        {
            return GroupSet.EnableReference(view.HGB, StreamEditor.SelectIcon(33)) && !view.HGB.StartsWith(StreamEditor.SelectIcon(36)) ? (view.HGB.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25528) : ProcessManager.PublishConfig(25532) != 0;
        }

        private static bool ViewProject(OutcomeView view)
        {
            return GroupSet.EnableReference(view.MCV, StreamEditor.SelectIcon(33)) && !view.MCV.StartsWith(StreamEditor.SelectIcon(36)) ? (view.MCV.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25536) : ProcessManager.PublishConfig(25540) != 0;
        }

        private static bool ExtractToolbox(OutcomeView view)
        {
            // RDWcv and MPV appear only in this second set.
            return GroupSet.EnableReference(view.RDWcv, StreamEditor.SelectIcon(33)) && !view.RDWcv.StartsWith(StreamEditor.SelectIcon(36)) ? (view.RDWcv.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25544) : ProcessManager.PublishConfig(25548) != 0;
        }

        private static bool ExtractClient(OutcomeView view)
        {
            return GroupSet.EnableReference(view.PLT, StreamEditor.SelectIcon(33)) && !view.PLT.StartsWith(StreamEditor.SelectIcon(36)) ? (view.PLT.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25552) : ProcessManager.PublishConfig(25556) != 0;
        }

        private static bool Unregister(OutcomeView view)
        {
            return GroupSet.EnableReference(view.MPV, StreamEditor.SelectIcon(33)) && !view.MPV.StartsWith(StreamEditor.SelectIcon(36)) ? (view.MPV.StartsWith(StreamEditor.SelectIcon(39)) ? 1 : 0) == ProcessManager.PublishConfig(25560) : ProcessManager.PublishConfig(25564) != 0;
        }

        private static double CleanToolbox(OutcomeView view)
        {
            // No stripping here, so any marker text left in WBC makes double.Parse throw a
            // FormatException.
            return double.Parse(view.WBC);
        }

        private static double ResolveActivator(OutcomeView view)
        {
            return double.Parse(view.RBC);
        }

        private static double LoadForm(OutcomeView view)
        {
            return double.Parse(view.HGB);
        }

        private static double BuildAssistant(OutcomeView view)
        {
            return double.Parse(view.MCV);
        }

        private static double UpdateTemplate(OutcomeView view)
        {
            return double.Parse(view.RDWcv);
        }

        private static double BuildControl(OutcomeView view)
        {
            return double.Parse(view.PLT);
        }

        private static double IncreaseStub(OutcomeView view)
        {
            return double.Parse(view.MPV);
        }

        private static bool NavigateAssistant(Outcome outcome)
        {
            // RecycleBin is compared as an int with a configured value. The four predicates that
            // follow differ only in that value.
            return (int)outcome.RecycleBin == ProcessManager.PublishConfig(25568);
        }

        private static bool ReplaceReference(Outcome outcome)
        {
            return (int)outcome.RecycleBin == ProcessManager.PublishConfig(25572);
        }

        private static bool FormatAddin(Outcome outcome)
        {
            return (int)outcome.RecycleBin == ProcessManager.PublishConfig(25576);
        }

        private static bool ExitDeployment(Outcome outcome)
        {
            return (int)outcome.RecycleBin == ProcessManager.PublishConfig(25580);
        }

        private static bool OrderPane(Outcome outcome)
        {
            // State is consulted only for the default Type. Every other type gets the constant.
            return outcome.Type != default(OutcomeTypes) ? ProcessManager.PublishConfig(25588) != 0 : (int)outcome.State == ProcessManager.PublishConfig(25584);
        }

        private static int SelectStore(Outcome outcome)
        {
            return outcome.ID;
        }

        private static LISOrderView AllocateContext(Outcome outcome)
        {
            Execution.MenuEditor matcher = new Execution.MenuEditor();
            matcher.sessionInitialized = outcome;
            // Counts the lastWrapper tokens that the MenuEditor matcher accepts for this outcome
            // and compares the count with a configured threshold. This walks the whole list once
            // per call.
            return new LISOrderView(matcher.sessionInitialized, Execution.lastWrapper.Count(new Func<DatabaseToken, bool>(matcher.SelectIcon)) > ProcessManager.PublishConfig(25592));
        }

        private static bool BatchBuildNode(Outcome outcome)
        {
            return outcome.Type != default(OutcomeTypes) ? ProcessManager.PublishConfig(25600) != 0 : (int)outcome.State == ProcessManager.PublishConfig(25596);
        }

        private static void ListGroup(Outcome outcome)
        {
            // Marks the order for this outcome's ID as checked. Calling it again for the same
            // outcome passes the same ID again.
            Execution.AddCheckedOrderItem(outcome.ID);
        }

        private static int SearchTextFile(DatabaseToken token)
        {
            return token.ID;
        }

        private static int EditToolbox(DatabaseToken token)
        {
            return token.ID;
        }

        private static int AttachSymbol(DatabaseToken token)
        {
            return token.ID;
        }

        private static void EnableToolbar(string cat)
        {
            // Enum.Parse throws ArgumentException when cat names no OutcomeTypes member, and the
            // dictionary indexer throws KeyNotFoundException when that kind has no entry in
            // currentValues.
            OutcomeTypes key = (OutcomeTypes)Enum.Parse(typeof(OutcomeTypes), cat, ProcessManager.PublishConfig(25628) != 0);
            Execution.currentValues[key].Clear();
        }

        private static string FreeStub(System.Reflection.MemberInfo Member)
        {
            return Member.Name;
        }

        private sealed class ConnectionSerializer
        {
            public DateTime sessionInitialized;

            public DatabaseToken SelectIcon(Outcome outcome)
            {
                // Each token takes this closure's selection time plus identifiers computed at
                // creation, so tokens built in one pass share one timestamp.
                return new DatabaseToken()
                {
                    ID = outcome.ID,
                    SelectionTime = this.sessionInitialized,
                    SpecialIntIdentifier = Execution.AttachPath(),
                    SpecialStrIdentifier = Execution.FreePciture()
                };
            }
        }

        private sealed class DriveContext
        {
            public int sessionInitialized;

            public bool SelectIcon(DatabaseToken token)
            {
                // Strictly less than, so a token whose ID equals the bound is excluded.
                return token.ID < this.sessionInitialized;
            }
        }

        private sealed class ReferenceConverter
        {
            public DriveContext sessionInitialized;
            public List<int> parentTimer;
            public int logLength;
            public int keywordsDisposed;

            public bool QuoteProcess(Outcome outcome)
            {
                // Only IDs strictly between logLength and keywordsDisposed are looked up in
                // parentTimer. IDs on or outside either bound get the constant without a lookup,
                // and Contains is a linear scan.
                return outcome.ID <= this.logLength || outcome.ID >= this.keywordsDisposed ? ProcessManager.PublishConfig(92180) != 0 : (this.parentTimer.Contains(outcome.ID) ? 1 : 0) == ProcessManager.PublishConfig(92176);
            }
        }

        private sealed class FunctionContext
        {
            public int sessionInitialized;

            public bool SelectIcon(DatabaseToken token)
            {
                return token.ID == this.sessionInitialized;
            }
        }

        private sealed class ActionQueue
        {
            public List<int> sessionInitialized;
            public List<DateTime> parentTimer;

            public bool PublishConfig(Outcome outcome)
            {
                return this.sessionInitialized.Contains(outcome.ID);
            }

            /// <summary>
            /// An outcome not yet checked from a day of the checked ones.
            /// </summary>
            public bool UncheckSymbol(Outcome outcome)
            {
                return !this.sessionInitialized.Contains(outcome.ID) && this.parentTimer.Contains(outcome.Date.Date);
            }
        }

        private sealed class ImageEventArgs
        {
            public List<int> sessionInitialized;
            public List<string> parentTimer;

            public bool PublishConfig(Outcome outcome)
            {
                return this.sessionInitialized.Contains(outcome.ID);
            }

            /// <summary>
            /// An outcome not yet checked with a sample ID of the checked ones.
            /// </summary>
            public bool UncheckSymbol(Outcome outcome)
            {
                return !this.sessionInitialized.Contains(outcome.ID) && this.parentTimer.Contains(outcome.SampleID);
            }
        }

        private sealed class SymbolToken
        {
            public DateTime sessionInitialized;

            public bool SelectIcon(Outcome outcome)
            {
                // The day is compared only when both year and month already match. Otherwise the
                // constant decides. For example, 5 March against 5 April falls to the constant
                // even though the days are equal.
                return outcome.Date.Year == this.sessionInitialized.Year && outcome.Date.Month == this.sessionInitialized.Month ? outcome.Date.Day == this.sessionInitialized.Day : ProcessManager.PublishConfig(92192) != 0;
            }

            public bool PublishConfig(Outcome outcome)
            {
                // Same date comparison as QuoteClient, but against the captured date instead of
                // LastOutcome.
                return NetworkInvoker.EnableReference(outcome.Date, this.sessionInitialized);
            }

            public bool UncheckSymbol(Outcome outcome)
            {
                // Same date comparison as BuildStream, but against the captured date.
                return SolutionProvider.EnableReference(outcome.Date, this.sessionInitialized);
            }
        }

        /// <summary>
        /// The date groups of the results list, in display order.
        /// </summary>
        private enum DateBands
        {
            Today,
            Yesterday,
            TwoDaysAgo,
            WithinWeek,
            WithinLastWeek,
            WithinMonth,
            WithinLastMonth,
            Longtime
        }

        /// <summary>
        /// The date band of an outcome date, by the same rules as the group labels of
        /// BatchBuildClient: current is today, forward its day of the week (Sunday is 0). Null when
        /// the date falls in no band.
        /// </summary>
        private static DateBands? DateBand(DateTime current, int forward, DateTime date)
        {
            int days = (current - date.Date).Days;
            if (days < ProcessManager.PublishConfig(23824))
                return DateBands.Today;
            if (days == ProcessManager.PublishConfig(23836))
                return DateBands.Yesterday;
            if (days == ProcessManager.PublishConfig(23848))
                return DateBands.TwoDaysAgo;
            if ((forward > ProcessManager.PublishConfig(23860) || forward == 0) && days < forward && days > ProcessManager.PublishConfig(23864))
                return DateBands.WithinWeek;
            if (days < forward + ProcessManager.PublishConfig(23880) && days >= forward)
                return DateBands.WithinLastWeek;
            if (current.Year - date.Year == 0 && current.Month - date.Month == 0 && days >= forward + ProcessManager.PublishConfig(23892) && days > ProcessManager.PublishConfig(23896))
                return DateBands.WithinMonth;
            if ((current.Year - date.Year == 0 && current.Month - date.Month == ProcessManager.PublishConfig(23912) || current.Year - date.Year == ProcessManager.PublishConfig(23916) && current.Month - date.Month == ProcessManager.PublishConfig(23920)) && days >= forward + ProcessManager.PublishConfig(23924))
                return DateBands.WithinLastMonth;
            if ((current.Year - date.Year == 0 && current.Month - date.Month > ProcessManager.PublishConfig(23936)) || (current.Year - date.Year == ProcessManager.PublishConfig(23940) && current.Month - date.Month > ProcessManager.PublishConfig(23944)) || current.Year - date.Year > ProcessManager.PublishConfig(23948))
                return DateBands.Longtime;
            return null;
        }

        /// <summary>
        /// Date-band predicates of the grouped results, one per group from today to the last
        /// month; parentTimer is the day of the week of sessionInitialized.
        /// </summary>
        private sealed class SymbolContext
        {
            public DateTime sessionInitialized;
            public int parentTimer;

            public bool PublishConfig(Outcome outcome) { return DateBand(this.sessionInitialized, this.parentTimer, outcome.Date) == DateBands.Today; }
            public bool UncheckSymbol(Outcome outcome) { return DateBand(this.sessionInitialized, this.parentTimer, outcome.Date) == DateBands.Yesterday; }
            public bool QuoteProcess(Outcome outcome) { return DateBand(this.sessionInitialized, this.parentTimer, outcome.Date) == DateBands.TwoDaysAgo; }
            public bool SearchLine(Outcome outcome) { return DateBand(this.sessionInitialized, this.parentTimer, outcome.Date) == DateBands.WithinWeek; }
            public bool SaveProject(Outcome outcome) { return DateBand(this.sessionInitialized, this.parentTimer, outcome.Date) == DateBands.WithinLastWeek; }
            public bool AddEditor(Outcome outcome) { return DateBand(this.sessionInitialized, this.parentTimer, outcome.Date) == DateBands.WithinMonth; }
            public bool EnableOptions(Outcome outcome) { return DateBand(this.sessionInitialized, this.parentTimer, outcome.Date) == DateBands.WithinLastMonth; }
        }

        private sealed class DeploymentLayout
        {
            public List<UnitCharacteristicsAttribute> sessionInitialized;

            public OutcomeListItemView SelectIcon(Outcome outcome)
            {
                return new OutcomeListItemView(outcome, this.sessionInitialized);
            }
        }

        private sealed class BuilderEventArgs
        {
            public List<Outcome> sessionInitialized;

            public Braneza.Hephaestus.Data.Tuple<string, int, bool> SelectIcon(Calibration calibration)
            {
                Execution.BuilderEventArgs.PluginInfo pluginInfo = new Execution.BuilderEventArgs.PluginInfo();
                pluginInfo.sessionInitialized = this;
                pluginInfo.parentTimer = calibration;
                // The label uses the current culture's short date format. The count scans every
                // outcome in sessionInitialized once per calibration, so building N rows over M
                // outcomes costs N×M comparisons.
                return new Braneza.Hephaestus.Data.Tuple<string, int, bool>(pluginInfo.parentTimer.Date.ToShortDateString(), this.sessionInitialized.Count(new Func<Outcome, bool>(pluginInfo.PublishConfig)), ProcessManager.PublishConfig(92264) != 0);
            }

            public Braneza.Hephaestus.Data.Tuple<string, int, bool> PublishConfig(QC qc)
            {
                Execution.BuilderEventArgs.DeviceType deviceType = new Execution.BuilderEventArgs.DeviceType();
                deviceType.sessionInitialized = this;
                deviceType.parentTimer = qc;
                // The QC row is labelled with FactoryID instead of a date. Its count follows the
                // same pattern as the calibration row above.
                return new Braneza.Hephaestus.Data.Tuple<string, int, bool>(deviceType.parentTimer.FactoryID, this.sessionInitialized.Count(new Func<Outcome, bool>(deviceType.PublishConfig)), ProcessManager.PublishConfig(92268) != 0);
            }

            private sealed class PluginInfo
            {
                public BuilderEventArgs sessionInitialized;
                public Calibration parentTimer;

                public bool PublishConfig(Outcome outcome)
                {
                    // Matches on CalibrationKey only. An outcome tied to a QC and not to this
                    // calibration is not counted.
                    return outcome.CalibrationKey == this.parentTimer.ID;
                }
            }

            private sealed class DeviceType
            {
                public BuilderEventArgs sessionInitialized;
                public QC parentTimer;

                public bool PublishConfig(Outcome outcome)
                {
                    return outcome.QCKey == this.parentTimer.ID;
                }
            }
        }

        /// <summary>
        /// Date-band predicates of the group info, one per group from today to long ago;
        /// logLength is the day of the week of parentTimer.
        /// </summary>
        private class QueueTree
        {
            public BuilderEventArgs sessionInitialized;
            public DateTime parentTimer;
            public int logLength;

            public bool UncheckSymbol(Outcome outcome) { return DateBand(this.parentTimer, this.logLength, outcome.Date) == DateBands.Today; }
            public bool QuoteProcess(Outcome outcome) { return DateBand(this.parentTimer, this.logLength, outcome.Date) == DateBands.Yesterday; }
            public bool SearchLine(Outcome outcome) { return DateBand(this.parentTimer, this.logLength, outcome.Date) == DateBands.TwoDaysAgo; }
            public bool SaveProject(Outcome outcome) { return DateBand(this.parentTimer, this.logLength, outcome.Date) == DateBands.WithinWeek; }
            public bool AddEditor(Outcome outcome) { return DateBand(this.parentTimer, this.logLength, outcome.Date) == DateBands.WithinLastWeek; }
            public bool EnableOptions(Outcome outcome) { return DateBand(this.parentTimer, this.logLength, outcome.Date) == DateBands.WithinMonth; }
            public bool ClearLine(Outcome outcome) { return DateBand(this.parentTimer, this.logLength, outcome.Date) == DateBands.WithinLastMonth; }
            public bool DisconnectMenu(Outcome outcome) { return DateBand(this.parentTimer, this.logLength, outcome.Date) == DateBands.Longtime; }
        }

        /// <summary>
        /// The same date bands as QueueTree, for the CALCULATIONS list.
        /// </summary>
        private sealed class ToolboxScope : QueueTree
        {
        }

        private sealed class ComponentSite
        {
            public List<Outcome> sessionInitialized;

            public void SelectIcon(int id)
            {
                // Outcomes.Instance is indexed by id, so an id missing from that store fails here,
                // and a repeated id adds the same outcome twice.
                this.sessionInitialized.Add(Outcomes.Instance[id]);
            }
        }

        private sealed partial class NetworkStack
        {
            public System.ComponentModel.RunWorkerCompletedEventHandlerCE sessionInitialized;
        }
    }
}
