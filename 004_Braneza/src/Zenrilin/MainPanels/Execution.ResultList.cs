using Braneza.Zenrilin.User_Interface;
using Braneza.Hephaestus.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Execution
    {
        // Delegates cached on first use by the checked-item and grouping methods below.
        private static Action<Outcome> currentAddress;
        private static Action<Outcome> firstCaption;
        private static Func<Outcome, DatabaseToken> handler;
        private static Func<Outcome, string> lastLine;
        private static Func<Outcome, DateTime> logHandle;
        private static Func<Outcome, int> rootUrl;
        private static Func<Outcome, bool> previousOptions;
        private static Func<DatabaseToken, int> dataToken;
        private static Func<DatabaseToken, int> outputCount;
        private static Func<DatabaseToken, int> pathCollection;
        private static Func<DatabaseToken, int> pathEnabled;
        private static Func<DatabaseToken, int> uriDisposed;
        private static Func<DatabaseToken, DateTime> managerID;
        private static Func<DatabaseToken, bool> firstSession;
        private static Func<DatabaseToken, bool> pathDisposed;
        private static Func<DatabaseToken, bool> propStoreToken;
        private static Func<IGrouping<DateTime, Outcome>, DateTime> firstMessage;
        private static Func<IGrouping<string, Outcome>, string> versionList;

        public static OutcomeListView CheckedItemSelectionStart()
        {
            List<DatabaseToken> tokens = currentValues[sessionInitialized];
            if (managerID == null)
                managerID = NavigateMethod;
            // The anchor is the token with the highest key from managerID, which First() requires
            // to exist; an empty checked list throws here.
            currentId = tokens.OrderByDescending(managerID).First().ID;
            List<Outcome> sessions = BatchBuildActivator();
            return new OutcomeListView(BatchBuildClient(sessions), GetOutcomeInfo(sessions));
        }

        public static bool AddAllCheckedItem()
        {
            var @this = new ConnectionSerializer();
            var resetBootloader = currentValues[sessionInitialized];
            // The checked list is replaced, not merged, so earlier selections are dropped.
            resetBootloader.Clear();
            @this.sessionInitialized = System.DateTime.Now;
            var aliasString = BatchBuildActivator().Select<Outcome, DatabaseToken>(@this.SelectIcon);
            resetBootloader.AddRange(aliasString);
            return true;
        }

        private static int AttachPath()
        {
            switch (sessionInitialized)
            {
                case OutcomeTypes.Calibration:
                    return currentCalibration.ID;
                case OutcomeTypes.QC:
                    return fontInitialized.ID;
                default:
                    return -1;
            }
        }

        private static string FreePciture()
        {
            return string.Empty;
        }


        public static bool AddCheckedItem(int id)
        {
            DriveContext vault = new DriveContext { sessionInitialized = id };
            if (pathEnabled == null)
                pathEnabled = DeletePlugin;
            // Adds only when the id is not already checked, so checking twice never duplicates an
            // entry.
            if (!currentValues[sessionInitialized].Select(pathEnabled).Contains(vault.sessionInitialized))
            {
                DatabaseToken actionType = currentValues[sessionInitialized].FirstOrDefault(vault.SelectIcon);
                int project = currentValues[sessionInitialized].LastIndexOf(actionType);
                // The new token goes after the last one matched by vault.SelectIcon, or at the end
                // when none match.
                currentValues[sessionInitialized].Insert(project > -1 ? project : currentValues[sessionInitialized].Count, new DatabaseToken { ID = vault.sessionInitialized, SelectionTime = DateTime.Now, SpecialIntIdentifier = AttachPath(), SpecialStrIdentifier = FreePciture() });
            }
            // A pending anchor id turns this call into a range check: every result between the
            // anchor and id, taken as the smaller and larger of the two, is added, then the anchor
            // is cleared.
            if (currentId != -1)
            {
                ReferenceConverter tabProcess = new ReferenceConverter { sessionInitialized = vault };
                List<Outcome> commands = BatchBuildActivator();
                if (uriDisposed == null)
                    uriDisposed = SaveCommand;
                // The already-checked ids are captured first so the range filter can skip them.
                tabProcess.parentTimer = currentValues[sessionInitialized].Select(uriDisposed).ToList();

                tabProcess.logLength = Math.Min(vault.sessionInitialized, currentId);
                tabProcess.keywordsDisposed = Math.Max(vault.sessionInitialized, currentId);
                if (handler == null)
                    handler = UnregisterEmulator;
                currentValues[sessionInitialized].AddRange(commands.Where(tabProcess.QuoteProcess).Select(handler));

                currentId = -1;
            }

            return true;
        }

        public static void RemoveAllCheckedItem()
        {
            List<Outcome> extension = BatchBuildActivator();
            Func<DatabaseToken, bool> fileManager;
            switch (sessionInitialized)
            {
                case OutcomeTypes.Calibration:
                    if (pathDisposed == null)
                        pathDisposed = DeployTreeNode;
                    fileManager = pathDisposed;
                    break;
                case OutcomeTypes.QC:
                    if (firstSession == null)
                        firstSession = UncheckView;
                    fileManager = firstSession;
                    break;
                default:
                    if (propStoreToken == null)
                        propStoreToken = SortRegistry;
                    fileManager = propStoreToken;
                    break;
            }
            // The matches are copied to a list before removal because the loop changes
            // currentValues while going through them.
            var inner_buffer_capacity = currentValues[sessionInitialized].Where(fileManager).ToList();
            foreach (var aliasString in inner_buffer_capacity)
            {
                currentValues[sessionInitialized].Remove(aliasString);
            }
            // Clearing all checked items also resets the checked counter and any pending range
            // anchor.
            captionCount = 0;
            currentId = -1;
        }

        public static bool RemoveCheckedItem(int id)
        {
            FunctionContext vault = new FunctionContext { sessionInitialized = id };
            // SingleOrDefault throws if more than one token matches the id, so the add path must
            // keep ids unique.
            DatabaseToken separatorPosition = currentValues[sessionInitialized].SingleOrDefault(vault.SelectIcon);
            if (separatorPosition != null)
            {
                currentValues[sessionInitialized].Remove(separatorPosition);
            }

            // Removing the anchor item cancels a pending range selection.
            if (currentId == vault.sessionInitialized)
            {
                currentId = -1;
            }

            return true;
        }

        public static OutcomeListView SelectSameDay()
        {
            var private_queue = new ActionQueue();
            var filter = BatchBuildActivator();
            if (pathCollection == null)
                pathCollection = UnregisterDeployment;
            private_queue.sessionInitialized = currentValues[sessionInitialized].Select(pathCollection).ToList();
            if (logHandle == null)
                logHandle = ClearAssembly;
            if (firstMessage == null)
                firstMessage = DetachPciture;
            private_queue.parentTimer = filter.Where(private_queue.PublishConfig).GroupBy(logHandle).Select(firstMessage).ToList();

            if (firstCaption == null)
                firstCaption = CloneReference;
            // The matches are materialized with ToList before ForEach because the callback may
            // change the checked state that the filter reads.
            filter.Where(private_queue.UncheckSymbol).ToList().ForEach(firstCaption);

            return new OutcomeListView(BatchBuildClient(filter), GetOutcomeInfo(filter));
        }

        public static OutcomeListView SelectSameSampleID()
        {
            var DECODE = new ImageEventArgs();
            var filter = BatchBuildActivator();
            if (outputCount == null)
                outputCount = CheckPackage;
            DECODE.sessionInitialized = currentValues[sessionInitialized].Select(outputCount).ToList();
            if (lastLine == null)
                lastLine = FreeBitmap;
            if (versionList == null)
                versionList = ReduceNetwork;
            DECODE.parentTimer = filter.Where(DECODE.PublishConfig).GroupBy(lastLine).Select(versionList).ToList();

            var lineCount = filter.Where(DECODE.UncheckSymbol).ToList();
            if (currentAddress == null)
                currentAddress = DeleteAssembly;
            lineCount.ForEach(currentAddress);

            return new OutcomeListView(BatchBuildClient(filter), GetOutcomeInfo(filter));
        }

        public static OutcomeInfo GetOutcomeInfo(List<Outcome> oList)
        {
            var DisplayStatus = new OutcomeInfo();

            int TL_COUNT = -1;

            TL_COUNT = oList.Count;
            DisplayStatus.ItemCount = TL_COUNT;
            // Page count is a ceiling division: 23 results with a page size of 10 give 2 full
            // pages plus 1 partial, so 3; an empty list gives 0.
            DisplayStatus.PageCount = TL_COUNT / categorySet + (TL_COUNT % categorySet == 0 ? 0 : 1);
            // childName holds the index of the first item on the page, so the page number is
            // 1-based: an offset of 20 with a page size of 10 is page 3.
            DisplayStatus.CurrentPage = childName / categorySet + 1;

            DisplayStatus.CheckedItems = captionCount;
            if (rootUrl == null)
                rootUrl = EditView;
            if (dataToken == null)
                dataToken = DetachPath;
            DisplayStatus.CheckedCount = oList.Select(rootUrl).Intersect(currentValues[sessionInitialized].Select(dataToken)).Count();

            int select_index = -1;
            if (currentId != -1)
            {
                var @out = Outcomes.Instance[currentId];
                // A current id that no longer resolves to a result still marks a selection, placed
                // at index 0; a result missing from the list gives IndexOf -1, and so a start of 0
                // as well.
                select_index = @out != null ? oList.IndexOf(@out) : 0;
            }

            int start = select_index - childName;

            // SelectionStart is relative to the visible page; a selected item before or past this
            // page falls back to 0 instead of a negative or out-of-page index.
            DisplayStatus.SelectionStart = (start >= 0 && start < categorySet) ? start : 0;

            return DisplayStatus;
        }

        public static OutcomeListView GetCurrentResults()
        {
            List<Outcome> oList = BatchBuildActivator();

            int count = oList.Count;

            if (childName >= count)
                childName = Math.Max(0, ((count - 1) / categorySet * categorySet));

            return new OutcomeListView(BatchBuildClient(oList), GetOutcomeInfo(oList));
        }

        public static OutcomeListView GetNextResults()
        {
            List<Outcome> oList = BatchBuildActivator();

            int count = oList.Count;

            // Only advances when a full page of items lies beyond the current offset, so the last
            // page stays put.
            if (childName < count - categorySet)
                childName += categorySet;

            return new OutcomeListView(BatchBuildClient(oList), GetOutcomeInfo(oList));
        }

        public static OutcomeListView GetPreviousResults()
        {
            // Steps back one page, or clamps to 0 when the offset sits inside the first page.
            if (childName >= categorySet)
            {
                childName -= categorySet;
            }
            else if (!(childName <= 0))
            {
                 childName = 0;
            }

            List<Outcome> oList = BatchBuildActivator();

            return new OutcomeListView(BatchBuildClient(oList), GetOutcomeInfo(oList));
        }

        public static OutcomeListView GetPageResults(int ind)
        {
            // No range check here; callers must pass a page index that exists, since
            // GetCurrentResults is the method that clamps.
            childName = ind * categorySet;

            List<Outcome> oList = BatchBuildActivator();

            return new OutcomeListView(BatchBuildClient(oList), GetOutcomeInfo(oList));
        }

        internal static OutcomeListView PrintPackage(int id)
        {
            List<Outcome> oList = BatchBuildActivator();
            // A result missing from the filtered list gives IndexOf -1, and -1 / categorySet is 0,
            // so that case lands on the first page.
            return GetPageResults(oList.IndexOf(Outcomes.Instance[id]) / categorySet);
        }

        internal static OutcomeListView DeletePane(int index)
        {
            List<Outcome> oList = BatchBuildActivator();

            // Keeps the offset one item before the given index, clamped to the list; an empty list
            // still gives 0.
            childName = Math.Max(Math.Min(oList.Count - 1, index - 1), 0);

            return new OutcomeListView(BatchBuildClient(oList), GetOutcomeInfo(oList));
        }

        public static OutcomeListView GetGroupedResults(int ind)
        {
            if (previousOptions == null)
                previousOptions = SortReference;
            List<Outcome> oList = Outcomes.Instance.GetItems().Where(previousOptions).ToList();
            int[] counts = OutlineSet.EnableReference(7);

            SymbolContext variable_name = new SymbolContext
            {
                sessionInitialized = DateTime.Now.Date
            };
            variable_name.parentTimer = (int)variable_name.sessionInitialized.DayOfWeek;

            switch (OutcomeType)
            {
                case OutcomeTypes.Calibration:
                    var calibration = Calibrations.Instance.GetItems();
                    // The GetRange window starts at keywordsDisposed and is cut at the end of the
                    // list; ind must fall inside that window or the indexer throws.
                    if (keywordsDisposed < calibration.Count && keywordsDisposed >= 0 && !(calibration.Count <= 0))
                    {
                        currentCalibration = calibration.GetRange(keywordsDisposed, Math.Min(parentTimer, calibration.Count - keywordsDisposed))[ind];
                    }
                    break;
                case OutcomeTypes.QC:
                    var qCs = QCs.Instance.GetItems();
                    // Same windowed lookup as above, using logLength as the start for QC entries.
                    if (logLength < qCs.Count && logLength >= 0 && !(qCs.Count <= 0))
                    {
                        fontInitialized = qCs.GetRange(logLength, Math.Min(parentTimer, qCs.Count - logLength))[ind];
                    }
                    break;
                default:
                    counts[0] = oList.Where(variable_name.PublishConfig).Count();
                    counts[1] = oList.Where(variable_name.UncheckSymbol).Count();
                    counts[2] = oList.Where(variable_name.QuoteProcess).Count();
                    // counts[3] is forced to 0 when parentTimer, set from DayOfWeek, is 1 to 5,
                    // which is Monday to Friday.
                    counts[3] = variable_name.parentTimer <= 5 && variable_name.parentTimer != 0 ? 0 : oList.Where(variable_name.SearchLine).Count();
                    counts[4] = oList.Where(variable_name.SaveProject).Count();
                    counts[5] = oList.Where(variable_name.AddEditor).Count();
                    counts[6] = oList.Where(variable_name.EnableOptions).Count();

                    childName = 0;
                    // The offset for group ind is the sum of the sizes of all groups before it, so
                    // groups must be counted in display order.
                    for (int current_count_int = 0; current_count_int < ind; current_count_int++)
                    {
                        childName += counts[current_count_int];
                    }

                    break;
            }

            List<Outcome> results = BatchBuildActivator();
            return new OutcomeListView(BatchBuildClient(results), GetOutcomeInfo(results));
        }

        private static bool PrintSolution(Outcome @out)
        {
            // Only completed results are ever listed.
            if (@out.State != OutComeStates.OK)
                return false;
            // Calibration, QC and verification report lists ignore the sample filter.
            switch (OutcomeType)
            {
                case OutcomeTypes.Calibration:
                case OutcomeTypes.QC:
                case OutcomeTypes.VerificationReport:
                    return true;
            }
            if (FilterSampleID.Length == 0)
                return true;
            string filterID = FilterSampleID.ToLower();
            // The match is a case-insensitive substring test against the sample ID and all three
            // comments.
            if (@out.SampleID.ToLower().Contains(filterID) ||
                @out.Comment1.ToLower().Contains(filterID) ||
                @out.Comment2.ToLower().Contains(filterID) ||
                @out.Comment3.ToLower().Contains(filterID))
                return true;
            return false;
        }
    }
}
