using System;
using System.Collections.Generic;
using System.Linq;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.MainPanels;
using OutcomesDB = Braneza.Hephaestus.Data.Outcomes;
using Braneza.Athene;
using System.Text;
using Braneza.Thalia;
using System.Reflection;

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// The names of the two halves of a sample's results, as Execution.Closures's completion handlers pass
    /// them to CleanAssistant (hidden texts of StreamEditor).
    /// </summary>
    internal static class StateManager
    {
        internal static string parentTimer { get { return StreamEditor.SelectIcon(6892); } }
        internal static string logLength { get { return StreamEditor.SelectIcon(6927); } }
    }

    public static partial class Execution
    {
        /// <summary>
        /// Sorts the stored outcomes into four groups by the predicates below and moves each group
        /// to the recycle bin under its own status. One outcome matching several predicates is
        /// submitted once per match.
        /// </summary>
        internal static void OpenConfig()
        {
            List<Braneza.Hephaestus.Data.Outcome> outcomes = RebuildStore();
            List<Braneza.Hephaestus.Data.Outcome> workingOutcomes =
                outcomes.Where(NavigateAssistant)
                .ToList();
            List<Braneza.Hephaestus.Data.Outcome> calibrationOutcomes = outcomes.Where(ReplaceReference)
                .ToList();
            List<Braneza.Hephaestus.Data.Outcome> qcOutcomes = outcomes.Where(FormatAddin)
                .ToList();
            List<Braneza.Hephaestus.Data.Outcome> cbcOutcomes = outcomes.Where(ExitDeployment)
                .ToList();


            var analysisEnabled = OutcomesDB.Instance.ModifyRecycleBin(workingOutcomes, RecycleBinStatuses.Analysis);
            var calibrationEnabled = OutcomesDB.Instance.ModifyRecycleBin(calibrationOutcomes, RecycleBinStatuses.Calibration);
            var qcEnabled = OutcomesDB.Instance.ModifyRecycleBin(qcOutcomes, RecycleBinStatuses.QualityControl);
            var cbcEnabled = OutcomesDB.Instance.ModifyRecycleBin(cbcOutcomes, RecycleBinStatuses.CBCData);

            currentValues[sessionInitialized].Clear();
        }
        /// <summary>
        /// Unknown IDs are ignored. A found outcome is moved to the recycle bin under Full and
        /// dropped from the current session's list.
        /// </summary>
        internal static void PublishProject(Int32 id)
        {
            Braneza.Hephaestus.Data.Outcome oc = OutcomesDB.Instance[id];
            if (oc != null)
            {
                var outcomeDone = OutcomesDB.Instance.ModifyRecycleBin(
                    new Braneza.Hephaestus.Data.Outcome[] { oc }.ToList(), RecycleBinStatuses.Full);

                var removed = currentValues[sessionInitialized].RemoveAll(c => c.ID == id);
            }
        }
        internal static void UncheckBitmap()
        {
            var done = OutcomesDB.Instance.ModifyRecycleBin(RebuildStore(), RecycleBinStatuses.Full);

            currentValues[sessionInitialized].Clear();
        }
        /// <summary>
        /// Same as PublishProject but with the All recycle-bin status.
        /// </summary>
        internal static void QuoteEditor(Int32 id)
        {
            Braneza.Hephaestus.Data.Outcome oc = OutcomesDB.Instance[id];
            if (oc != null)
            {
                var outcomeDone = OutcomesDB.Instance.ModifyRecycleBin(
                    new Braneza.Hephaestus.Data.Outcome[] { oc }.ToList(), RecycleBinStatuses.All);
                currentValues[sessionInitialized].RemoveAll(c => c.ID == id);
            }
        }
        /// <summary>
        /// Deletes outright rather than recycling, then empties the session list whatever Delete
        /// returned.
        /// </summary>
        internal static void TogglePane()
        {
            var done = OutcomesDB.Instance.Delete(RebuildStore());

            currentValues[sessionInitialized].Clear();
        }
        /// <summary>
        /// Permanent deletion of one outcome. Unknown IDs leave both the store and the session list
        /// unchanged.
        /// </summary>
        internal static void EditPciture(Int32 id)
        {
            Braneza.Hephaestus.Data.Outcome oc = OutcomesDB.Instance[id];
            if (oc != null)
            {
                var deleted = OutcomesDB.Instance.Delete(oc);
                var removed = currentValues[sessionInitialized].RemoveAll(c => c.ID == id);
            }
        }
        /// <summary>
        /// Merges the two partial parameter sets that arrive separately for one sample into
        /// windowCount. Each arm sets its own arrival flag even when its evaluation is null, so a
        /// failed half still counts as arrived and its error text is appended to syncObjectEnabled.
        /// </summary>
        private static void CleanAssistant(string dataType, Braneza.Athene.EvaluationOutcome evaluation,
            System.ComponentModel.RunWorkerCompletedEventHandlerCE completed)
        {
            // Unknown dataType values change nothing, but the completion check below still runs.
            // So a repeated call after both flags are set invokes completed again.
            switch (dataType)
            {
                // The two halves' names are hidden texts (the callers of Execution.Closures pass them), so
                // they are matched by guards.
                case string half when half == StateManager.parentTimer:
                    parentFilter = true;
                    if (evaluation == null)
                        syncObjectEnabled = String.Concat(syncObjectEnabled, StringTable.MenuParameterSettingError);
                    else
                    {
                        // Only P13 to P19 come from this half. The other half supplies P0 to P12,
                        // the histograms and the discriminator.
                        windowCount.P13 = evaluation.P13;
                        windowCount.P14 = evaluation.P14;
                        windowCount.P15 = evaluation.P15;
                        windowCount.P16 = evaluation.P16;
                        windowCount.P17 = evaluation.P17;
                        windowCount.P18 = evaluation.P18;
                        windowCount.P19 = evaluation.P19;                            
                    }                        
                    break;
                case string half when half == StateManager.logLength:
                    addressList = true;
                    if (evaluation == null)
                        syncObjectEnabled = String.Concat(syncObjectEnabled, StringTable.MenuParameterSettingError);
                    else
                    {
                        windowCount.P0 = evaluation.P0;
                        windowCount.P1 = evaluation.P1;
                        windowCount.P2 = evaluation.P2;
                        windowCount.P3 = evaluation.P3;
                        windowCount.P4 = evaluation.P4;
                        windowCount.P5 = evaluation.P5;
                        windowCount.P6 = evaluation.P6;
                        windowCount.P7 = evaluation.P7;
                        windowCount.P8 = evaluation.P8;
                        windowCount.P9 = evaluation.P9;
                        windowCount.P10 = evaluation.P10;
                        windowCount.P11 = evaluation.P11;
                        windowCount.P12 = evaluation.P12;
                        windowCount.RBCHisto = evaluation.RBCHisto;
                        windowCount.PLTHisto = evaluation.PLTHisto;
                        windowCount.RBCDiscriminator = evaluation.RBCDiscriminator;
                    }
                    break;
                default:
                    break;
            }

            // The callback fires only after both halves have arrived, in either order. A null
            // evaluation for either half turns the collected error text into the callback's
            // Exception; with no errors the Error argument is null and windowCount is the Result.
            if (parentFilter && addressList && completed != null)
            {
                completed(null, new System.ComponentModel.RunWorkerCompletedEventArgsCE(
                    windowCount, String.IsNullOrEmpty(syncObjectEnabled) ? null : new System.Exception(syncObjectEnabled),
                    false));
            }
        }
        /// <summary>
        /// Another version kept a flag and a status on each outcome; here an outcome in the recycle
        /// bin keeps its former type in RecycleBin (Outcomes.ModifyRecycleBin), a removed one is
        /// Deleted, and there is no modified status.
        /// </summary>
        private static bool IsInRecycleBin(Braneza.Hephaestus.Data.Outcome outcome)
        {
            return outcome.RecycleBin != (Braneza.Hephaestus.Data.OutcomeTypes)Braneza.Hephaestus.Data.MyConstants.None;
        }

        internal static Braneza.Zenrilin.User_Interface.LISOrderListView LoadClient() => LoadClient(false);
        internal static Braneza.Zenrilin.User_Interface.LISOrderListView LoadClient(bool quiet)
        {
            List<Braneza.Hephaestus.Data.Outcome> outcomes = OutcomesDB.Instance.GetItems();
            IEnumerable<Braneza.Hephaestus.Data.Outcome> final =
                outcomes.Where(c => (c.Type == OutcomeType && !IsInRecycleBin(c) && c.State != OutComeStates.Deleted));
            // In quiet mode the list-state message was posted only when another app was current;
            // this program is the only app, so quiet mode posts nothing.
            if (!quiet)
            {
                StringBuilder sb = new StringBuilder("YAM");
                Braneza.Zenrilin.User_Interface.UIData uiData = new Braneza.Zenrilin.User_Interface.UIData();
                uiData.ID = Braneza.Zenrilin.User_Interface.UIDataIDs.OutcomeListItemCount;
                uiData.DataMain = final.Count() > 0 ? "Загружены" : "Пуст";
                CyclopsInterface.PostMessage(sb, uiData);
            }
            {
                // Drops checks for orders no longer listed, such as removed, modified or recycled
                // ones, so the checked count passed to the view counts only visible orders.
                var removed = lastWrapper.RemoveAll(c => !final.Any(e => e.ID == c.ID));
            }
            Braneza.Zenrilin.User_Interface.LISOrderView[] rlov = final.Select(c =>
            {
                Braneza.Zenrilin.User_Interface.LISOrderView theView = new Braneza.Zenrilin.User_Interface.LISOrderView(c);
                DatabaseToken token = lastWrapper.Find(d => d.ID == c.ID);
                if (token != null)
                    theView.IsChecked = true;
                return theView;
            }).ToArray();
            // Clamps the page index to the last page that exists. For example, 25 orders with
            // logMap 10 give (25 - 1) / 10 = 2, the third page. Zero orders give (0 - 1) / 10 = 0,
            // because integer division truncates toward zero, and the Max below then keeps the
            // index at or above 0.
            valuesID = Math.Min(valuesID, (rlov.Length - 1) / logMap);
            valuesID = Math.Max(valuesID, 0);
            return new Braneza.Zenrilin.User_Interface.LISOrderListView(rlov,
                valuesID, lastWrapper.Count);
        }
        internal static Braneza.Zenrilin.User_Interface.LISOrderListView CloneAddin()
        {
            // CloneAddin and JoinQueue may move valuesID past either end; LoadClient clamps it
            // back into range before building the view.
            valuesID = valuesID - 1;
            return LoadClient();
        }
        internal static Braneza.Zenrilin.User_Interface.LISOrderListView JoinQueue()
        {
            valuesID = valuesID + 1;
            return LoadClient();
        }
        /// <summary>
        /// Returns false and keeps the original SelectionTime when the ID is already checked.
        /// SingleOrDefault throws if lastWrapper ever holds the same ID twice; Add is kept from
        /// creating duplicates by the guard below.
        /// </summary>
        public static bool AddCheckedOrderItem(int id)
        {
            DatabaseToken tok = lastWrapper.SingleOrDefault(c => c.ID == id);
            if (tok == null)
            {
                lastWrapper.Add(new DatabaseToken()
                {
                    ID = id,
                    SelectionTime = DateTime.Now
                });
                return true;
            }
            return false;
        }
        public static bool RemoveCheckedOrderItem(int id)
        {
            DatabaseToken tok = lastWrapper.SingleOrDefault(c => c.ID == id);
            if (tok != null)
            {
                var removed = lastWrapper.Remove(tok);
                return true;
            }
            return false;
        }
        public static bool RemoveAllCheckedOrderItem()
        {
            lastWrapper.Clear();
            return true;
        }
        /// <summary>
        /// Filters by recycle-bin flag and status only, with no OutcomeType test, unlike
        /// LoadClient. Every such outcome is passed to ListGroup.
        /// </summary>
        public static bool AddAllOrderItem()
        {
            List<Braneza.Hephaestus.Data.Outcome> outcomes = OutcomesDB.Instance.GetItems();
            List<Braneza.Hephaestus.Data.Outcome> toBeDone = outcomes.Where(d =>
                    !IsInRecycleBin(d) && d.State != OutComeStates.Deleted).ToList();
            toBeDone.ForEach(ListGroup);
            return true;
        }
        public static bool DropCheckedOrderItems(bool dropAnyway)
        {
            List<Braneza.Hephaestus.Data.Outcome> outcomes = OutcomesDB.Instance.GetItems();
            // Only checked IDs that still exist in the store are handed to the LIS. Stale IDs are
            // ignored here and cleared below.
            Braneza.Hephaestus.Data.Outcome[] done = outcomes.Where(c => lastWrapper.Any(d => d.ID == c.ID)).ToArray();
            if (done != null && done.Length > 0)
                global::Braneza.Zenrilin.External_Interfaces.LIS.ResolveOutline(done);
            // When dropAnyway is false the dropped orders are also deleted locally. The store is
            // read again after ResolveOutline, so deletions apply only to orders that are still
            // present.
            if (dropAnyway == false)
            {
                try
                {
                    var any = OutcomesDB.Instance.GetItems();
                    done = any.Where(c => lastWrapper.Any(d => d.ID == c.ID)).ToArray();
                    foreach (Braneza.Hephaestus.Data.Outcome c in done)
                    {
                        {
                            var deleted = OutcomesDB.Instance.Delete(c);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // The checked list is always emptied, whether or not anything was sent or deleted.
            lastWrapper.Clear();
            return true;
        }
        /// <summary>
        /// Unlike DropCheckedOrderItems, this leaves the checked list and the stored outcomes
        /// unchanged.
        /// </summary>
        public static bool SendCheckedOrderRequestItems()
        {
            List<Braneza.Hephaestus.Data.Outcome> outcomes = OutcomesDB.Instance.GetItems();
            Braneza.Hephaestus.Data.Outcome[] done = outcomes.Where(c => lastWrapper.Any(d => d.ID == c.ID)).ToArray();
            if (done != null && done.Length > 0)
                global::Braneza.Zenrilin.External_Interfaces.LIS.ConnectConfig(done);
            return true;
        }
#if EVALUATION_VALIDATORS
        // Another version's EvaluationValidatorFactory, which no file holds; nothing calls this.
        /// <summary>
        /// Applies EnableToolbar to the name that FreeStub produces for each public static member
        /// of EvaluationValidatorFactory. Fields and properties are included, not just methods.
        /// </summary>
        internal static void DeployPane()
        {
            List<MemberInfo> methods = typeof(Braneza.Athene.EvaluationValidatorFactory).GetMembers(BindingFlags.Static | BindingFlags.Public).ToList();
            List<String> methodNames = methods.Select(FreeStub).ToList();
            methodNames.ForEach(EnableToolbar);
        }
#endif

        private static string ListOutline(Braneza.Hephaestus.Data.LimitTypes limitType) => limitType.ToString();
        private static string RemoveMenuItem(string name, string value) => String.Concat(name, @"                                                                   (", value);
        private static string ReducePackage(string name, string value) => String.Concat(name, @"                                                                   (", value);
        private static DateTime NavigateMethod(DatabaseToken token) => token.SelectionTime;
        private static Int32 DeletePlugin(DatabaseToken token) => token.ID;
        private static Int32 SaveCommand(DatabaseToken token) => token.ID;
        /// <summary>
        /// SelectionTime records when the token is built, not the outcome's own date.
        /// </summary>
        private static DatabaseToken UnregisterEmulator(Braneza.Hephaestus.Data.Outcome outcome)
            => new DatabaseToken()
            {
                ID = outcome.ID,
                SelectionTime = DateTime.Now,
                SpecialIntIdentifier = AttachPath(),
                SpecialStrIdentifier = FreePciture()
            };
        private static bool DeployTreeNode(DatabaseToken token) => token.SpecialIntIdentifier == currentCalibration.ID;
        private static bool UncheckView(DatabaseToken token) => token.SpecialIntIdentifier == fontInitialized.ID;
        private static bool SortRegistry(DatabaseToken token) => false;
        private static Int32 UnregisterDeployment(DatabaseToken token) => token.ID;
        /// <summary>
        /// Drops the time of day, so outcomes from the same calendar day share one grouping key.
        /// </summary>
        private static DateTime ClearAssembly(Braneza.Hephaestus.Data.Outcome outcome) => outcome.Date.Date;
        private static DateTime DetachPciture(IGrouping<DateTime, Braneza.Hephaestus.Data.Outcome> group) => group.Key;
        private static void CloneReference(Braneza.Hephaestus.Data.Outcome outcome)
        {
            currentValues[sessionInitialized].Add(
                 new DatabaseToken()
                 {
                     ID = outcome.ID,
                     SelectionTime = DateTime.Now,
                     SpecialIntIdentifier = AttachPath(),
                     SpecialStrIdentifier = FreePciture()
                 }
                );
        }
        private static Int32 CheckPackage(DatabaseToken token) => token.ID;
        private static String FreeBitmap(Braneza.Hephaestus.Data.Outcome outcome) => outcome.SampleID;
        private static string ReduceNetwork(IGrouping<string, Braneza.Hephaestus.Data.Outcome> group) => group.Key;
        private static void DeleteAssembly(Braneza.Hephaestus.Data.Outcome outcome)
        {
            currentValues[sessionInitialized].Add(
                 new DatabaseToken()
                 {
                     ID = outcome.ID,
                     SelectionTime = DateTime.Now,
                     SpecialIntIdentifier = AttachPath(),
                     SpecialStrIdentifier = FreePciture()
                 }
                );
        }
        private static DateTime GenerateConfig(Braneza.Hephaestus.Data.Outcome outcome)
           => outcome.Date;
        private static DateTime PublishLine(Braneza.Hephaestus.Data.Outcome outcome)
           => outcome.Date;
        private static Int32 EditView(Braneza.Hephaestus.Data.Outcome outcome) => outcome.ID;
        private static Int32 DetachPath(DatabaseToken token) => token.ID;
        private static Braneza.Zenrilin.User_Interface.OutcomeListItemView DetachBuilder(Braneza.Hephaestus.Data.Outcome outcome) => new Braneza.Zenrilin.User_Interface.OutcomeListItemView(outcome);
        private static int SortVector(DatabaseToken token) => token.ID;
        /// <summary>
        /// Matches only outcomes of OutcomeType tied to the current calibration through
        /// CalibrationKey.
        /// </summary>
        private static bool ClearPage(Braneza.Hephaestus.Data.Outcome outcome) => outcome.Type == OutcomeType && outcome.CalibrationKey == currentCalibration.ID;
        private static bool TestSymbol(Outcome outcome) => outcome.Type == OutcomeType && outcome.QCKey == fontInitialized.ID;
        private static int ClearPlugin(DatabaseToken token) => token.ID;
        private static DateTime UpdateAspect(Braneza.Hephaestus.Data.Outcome outcome) => outcome.Date;
        private static bool TestGroup(Braneza.Hephaestus.Data.Outcome outcome) => PrintSolution(outcome);
    }
}
