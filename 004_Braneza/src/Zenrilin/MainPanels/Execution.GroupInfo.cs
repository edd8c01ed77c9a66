namespace Braneza.Zenrilin.MainPanels {
    using Braneza.Hephaestus.Data;
    using Braneza.Thalia.Globalization;
    using Braneza.Zenrilin.User_Interface;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using InfoRow = Braneza.Hephaestus.Data.Tuple<string, int, bool>;

    public static partial class Execution {
        /// <summary>
        /// Builds the summary rows for the current outcome type, plus the page count and current
        /// page shown with them. Types not listed in the switch keep the configured defaults and an
        /// empty row list.
        /// </summary>
        public static GroupInfoView GetGroupInfo() {
            var rows = new List<InfoRow>();
            int pageCount, currentPage, count, total;
            var builder = new BuilderEventArgs();
            // The outcome list is materialised once, so every group count and the final total
            // check read the same snapshot.
            builder.sessionInitialized = Outcomes.Instance.GetItems().Where(BatchBuildAssistant).ToList();
            currentPage = ProcessManager.PublishConfig(24036);
            pageCount = ProcessManager.PublishConfig(24040);
            count = ProcessManager.PublishConfig(24044);
            switch (OutcomeType) {
                case OutcomeTypes.TEXT:
                case OutcomeTypes.GANTT:
                    var filter = new QueueTree();
                    filter.sessionInitialized = builder;
                    // The date is read once, so every filter sees the same day even if midnight
                    // passes during the counts.
                    filter.parentTimer = DateTime.Now.Date;
                    // DayOfWeek is Sunday = 0 through Saturday = 6, and this number is what the
                    // day check further down tests.
                    filter.logLength = (int)filter.parentTimer.DayOfWeek;
                    count = builder.sessionInitialized.Where(filter.UncheckSymbol).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24048)), count, (count == ProcessManager.PublishConfig(24052) ? 1 : 0) == ProcessManager.PublishConfig(24056)));
                    count = builder.sessionInitialized.Where(filter.QuoteProcess).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24060)), count, (count == ProcessManager.PublishConfig(24064) ? 1 : 0) == ProcessManager.PublishConfig(24068)));
                    count = builder.sessionInitialized.Where(filter.SearchLine).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24072)), count, (count == ProcessManager.PublishConfig(24076) ? 1 : 0) == ProcessManager.PublishConfig(24080)));
                    // On days that pass the weekday check, this group gets a configured value
                    // instead of a filtered count. The != 0 test keeps Sunday out of that branch.
                    count = !(filter.logLength <= ProcessManager.PublishConfig(24084) && filter.logLength != 0) ? builder.sessionInitialized.Where(filter.SaveProject).Count() : ProcessManager.PublishConfig(24088);
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24092)), count, (count == ProcessManager.PublishConfig(24096) ? 1 : 0) == ProcessManager.PublishConfig(24100)));
                    count = builder.sessionInitialized.Where(filter.AddEditor).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24104)), count, (count == ProcessManager.PublishConfig(24108) ? 1 : 0) == ProcessManager.PublishConfig(24112)));
                    count = builder.sessionInitialized.Where(filter.EnableOptions).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24116)), count, (count == ProcessManager.PublishConfig(24120) ? 1 : 0) == ProcessManager.PublishConfig(24124)));
                    count = builder.sessionInitialized.Where(filter.ClearLine).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24128)), count, (count == ProcessManager.PublishConfig(24132) ? 1 : 0) == ProcessManager.PublishConfig(24136)));
                    count = builder.sessionInitialized.Where(filter.DisconnectMenu).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24140)), count, (count == ProcessManager.PublishConfig(24144) ? 1 : 0) == ProcessManager.PublishConfig(24148)));
                    // The last row has an empty label and configured values. Its count still goes
                    // into the total below.
                    rows.Add(new InfoRow("", ProcessManager.PublishConfig(24152), ProcessManager.PublishConfig(24156) != 0));
                    total = ProcessManager.PublishConfig(24160);
                    foreach (var row in rows) total += row.Item2;
                    // The group counts must add up to exactly the size of the snapshot. An outcome
                    // matched by two filters or by none makes the sum differ and throws, so any
                    // new or changed filter must keep the groups disjoint and covering.
                    if (total != builder.sessionInitialized.Count) throw new Exception(StreamEditor.SelectIcon(14564));
                    pageCount = ProcessManager.PublishConfig(24164);
                    currentPage = ProcessManager.PublishConfig(24168);
                    break;
                case OutcomeTypes.STYLES:
                    var calibrationPage = new List<Calibration>();
                    var calibrations = Calibrations.Instance.GetItems();
                    // The start offset must lie inside the list before a page is cut. Otherwise
                    // the page stays empty.
                    bool skipCalibrations = (!(keywordsDisposed >= ProcessManager.PublishConfig(24172) && keywordsDisposed < calibrations.Count)
                                            ? ProcessManager.PublishConfig(24184)
                                            : (calibrations.Count > ProcessManager.PublishConfig(24176) ? 1 : 0) == ProcessManager.PublishConfig(24180) ? 1 : 0) != 0;
                    // Math.Min stops GetRange from running past the end. With 25 items, page size
                    // 10 and offset 20, it takes 5 items.
                    if (!skipCalibrations) calibrationPage = calibrations.GetRange(keywordsDisposed, Math.Min(parentTimer, calibrations.Count - keywordsDisposed));
                    rows = calibrationPage.Select(builder.SelectIcon).ToList();
                    // With 25 items and page size 10, 25 / 10 = 2 with remainder 5, so the
                    // remainder branch adds its extra page. A page size of 0 throws
                    // DivideByZeroException here.
                    pageCount = calibrations.Count / parentTimer + (calibrations.Count % parentTimer == 0 ? ProcessManager.PublishConfig(24192) : ProcessManager.PublishConfig(24188));
                    // The page number is derived from the offset. Offset 20 with page size 10
                    // gives 2 before the configured adjustment.
                    currentPage = keywordsDisposed / parentTimer + ProcessManager.PublishConfig(24196);
                    break;
                case OutcomeTypes.DYNAMICS:
                    var qcPage = new List<QC>();
                    var qcs = QCs.Instance.GetItems();
                    int skipFlag;
                    // Uses the same bounds rule as the calibration branch, applied to the QC
                    // offset.
                    if (logLength >= ProcessManager.PublishConfig(24200) && logLength < qcs.Count) skipFlag = (qcs.Count > ProcessManager.PublishConfig(24204) ? 1 : 0) == ProcessManager.PublishConfig(24208) ? 1 : 0;
                    else skipFlag = ProcessManager.PublishConfig(24212);
                    // Min keeps the last partial page in range, just as for calibrations.
                    if (skipFlag == 0) qcPage = qcs.GetRange(logLength, Math.Min(parentTimer, qcs.Count - logLength));
                    rows = qcPage.Select(builder.PublishConfig).ToList();
                    pageCount = qcs.Count / parentTimer + (qcs.Count % parentTimer == 0 ? ProcessManager.PublishConfig(24220) : ProcessManager.PublishConfig(24216));
                    currentPage = logLength / parentTimer + ProcessManager.PublishConfig(24224);
                    break;
                case OutcomeTypes.CALCULATIONS:
                    var scope = new ToolboxScope();
                    scope.sessionInitialized = builder;
                    scope.parentTimer = DateTime.Now.Date;
                    scope.logLength = (int)scope.parentTimer.DayOfWeek;
                    // Same grouping as the TEXT/GANTT branch, evaluated through a ToolboxScope
                    // instead of a QueueTree.
                    count = builder.sessionInitialized.Where(scope.UncheckSymbol).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24228)), count, (count == ProcessManager.PublishConfig(24232) ? 1 : 0) == ProcessManager.PublishConfig(24236)));
                    count = builder.sessionInitialized.Where(scope.QuoteProcess).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24240)), count, (count == ProcessManager.PublishConfig(24244) ? 1 : 0) == ProcessManager.PublishConfig(24248)));
                    count = builder.sessionInitialized.Where(scope.SearchLine).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24252)), count, (count == ProcessManager.PublishConfig(24256) ? 1 : 0) == ProcessManager.PublishConfig(24260)));
                    count = !(scope.logLength <= ProcessManager.PublishConfig(24264) && scope.logLength != 0) ? builder.sessionInitialized.Where(scope.SaveProject).Count() : ProcessManager.PublishConfig(24268);
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24272)), count, (count == ProcessManager.PublishConfig(24276) ? 1 : 0) == ProcessManager.PublishConfig(24280)));
                    count = builder.sessionInitialized.Where(scope.AddEditor).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24284)), count, (count == ProcessManager.PublishConfig(24288) ? 1 : 0) == ProcessManager.PublishConfig(24292)));
                    count = builder.sessionInitialized.Where(scope.EnableOptions).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24296)), count, (count == ProcessManager.PublishConfig(24300) ? 1 : 0) == ProcessManager.PublishConfig(24304)));
                    count = builder.sessionInitialized.Where(scope.ClearLine).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24308)), count, (count == ProcessManager.PublishConfig(24312) ? 1 : 0) == ProcessManager.PublishConfig(24316)));
                    count = builder.sessionInitialized.Where(scope.DisconnectMenu).Count();
                    rows.Add(new InfoRow(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(24320)), count, (count == ProcessManager.PublishConfig(24324) ? 1 : 0) == ProcessManager.PublishConfig(24328)));
                    rows.Add(new InfoRow("", ProcessManager.PublishConfig(24332), ProcessManager.PublishConfig(24336) != 0));
                    total = ProcessManager.PublishConfig(24340);
                    foreach (var row in rows) total += row.Item2;
                    if (total != builder.sessionInitialized.Count) throw new Exception(StreamEditor.SelectIcon(14564));
                    pageCount = ProcessManager.PublishConfig(24344);
                    currentPage = ProcessManager.PublishConfig(24348);
                    break;
            }
            return new GroupInfoView(rows, pageCount, currentPage);
        }

        /// <summary>
        /// Collects outcomes for the ids in the current value set and returns them newest-first by
        /// UpdateAspect. Previous/next navigation relies on this order.
        /// </summary>
        internal static List<Outcome> RebuildStore() {
            List<int> ids;
            var site = new ComponentSite();
            site.sessionInitialized = new List<Outcome>();
            ids = currentValues[sessionInitialized].Select(ClearPlugin).ToList();
            ids.ForEach(site.SelectIcon);
            return site.sessionInitialized.OrderByDescending(UpdateAspect).ToList();
        }

        public static Outcome GetOutcome(string id) {
            int outcomeId;
            List<Outcome> items;
            List<Outcome> selected;
            // A null or empty id switches to the rebuilt store. GetPreviousOutcome and
            // GetNextOutcome reuse this flag, so GetOutcome has to run before them.
            ViewMode = string.IsNullOrEmpty(id);
            if (!ViewMode) {
                var all = Outcomes.Instance.GetItems();
                items = all.Where(TestGroup).ToList();
            } else items = RebuildStore();
            selected = items.Where(ClonePciture).ToList();
            if ((selected.Count == ProcessManager.PublishConfig(24356) ? 1 : 0) != ProcessManager.PublishConfig(24360)) return MemoryList.sessionInitialized;
            // In view mode the first selected outcome is used. Otherwise the id must be numeric,
            // or int.Parse throws FormatException.
            if ((ViewMode ? 1 : 0) != ProcessManager.PublishConfig(24364)) outcomeId = selected.FirstOrDefault().ID;
            else outcomeId = int.Parse(id);
            // The outcome is looked up by id in the full store, not in the selection. If it is
            // missing from the selection, IndexOf below returns -1.
            LastOutcome = Outcomes.Instance[outcomeId];
            LastPageCount = selected.Count();
            // This is the 1-based position shown to the user once the configured offset is
            // applied, e.g. index 0 becomes page 1 if the offset is 1.
            LastActualPage = selected.IndexOf(LastOutcome) + ProcessManager.PublishConfig(24368);
            return LastOutcome;
        }

        public static Outcome GetPreviousOutcome(string id) {
            List<Outcome> items, selected;
            Outcome last;
            if (!ViewMode) {
                var all = Outcomes.Instance.GetItems();
                items = all.Where(LoadAction).ToList();
            } else items = RebuildStore();
            selected = items.Where(GenerateDevice).ToList();
            // Navigation needs a non-empty selection and a check against the current outcome
            // before it can move.
            bool proceed = (selected.Count == 0
                            ? ProcessManager.PublishConfig(24376)
                            : ((object)LastOutcome == MemoryList.sessionInitialized ? 1 : 0) == ProcessManager.PublishConfig(24372) ? 1 : 0) != 0;
            if (!proceed) return MemoryList.sessionInitialized;
            // Takes the last match before the current one. If nothing matches, LastOutcome stays
            // the same, so stepping back from the first item returns it again.
            last = selected.LastOrDefault(BuildStream);
            if (!((object)last == MemoryList.sessionInitialized)) {
                LastOutcome = last;
                LastActualPage = selected.IndexOf(LastOutcome) + ProcessManager.PublishConfig(24380);
            }
            return LastOutcome;
        }

        public static Outcome GetNextOutcome(string id) {
            List<Outcome> items, selected;
            Outcome last;
            if (!ViewMode) {
                var all = Outcomes.Instance.GetItems();
                items = all.Where(DisconnectSymbol).ToList();
            } else items = RebuildStore();
            selected = items.Where(BuildPackage).ToList();
            bool proceed = (selected.Count == 0
                            ? ProcessManager.PublishConfig(24388)
                            : ((object)LastOutcome == MemoryList.sessionInitialized ? 1 : 0) == ProcessManager.PublishConfig(24384) ? 1 : 0) != 0;
            if (!proceed) return MemoryList.sessionInitialized;
            // Takes the first match after the current one. If there is none, LastOutcome is
            // returned unchanged.
            last = selected.FirstOrDefault(QuoteClient);
            if (!((object)last == MemoryList.sessionInitialized)) {
                LastOutcome = last;
                // Refreshes the position after the move, using the same offset rule as GetOutcome.
                LastActualPage = selected.IndexOf(LastOutcome) + ProcessManager.PublishConfig(24392);
            }
            return LastOutcome;
        }
    }
}
