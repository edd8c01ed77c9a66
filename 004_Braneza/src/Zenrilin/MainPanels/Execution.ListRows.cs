using System;
using System.Collections.Generic;
using System.Linq;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Execution
    {
        #region Methods
        private static OutcomeListItemView[] BatchBuildClient(List<Outcome> recordSets)
        {
            List<Outcome> outcomes = new List<Outcome>();

            // The start index is the paging offset (childName) held within the list, and never
            // past a count-based upper bound.
            int minimum = Math.Min(recordSets.Count - ProcessManager.PublishConfig(23796), Math.Max(ProcessManager.PublishConfig(23800), childName));
            // A start that is negative or past the end gives an empty page and not an out-of-range
            // exception from GetRange.
            if (minimum < ProcessManager.PublishConfig(23804) || minimum >= recordSets.Count) { return new List<OutcomeListItemView>().ToArray(); }
            
            // Lists at or under this size leave outcomes empty, so no rows are built.
            if (recordSets.Count > ProcessManager.PublishConfig(23812))
                outcomes = recordSets.GetRange(minimum, Math.Min(categorySet, recordSets.Count - minimum));
            DeploymentLayout list = new DeploymentLayout { sessionInitialized = MainPage.GetCurrentUnitCharacteristics() };
            OutcomeListItemView[] viewers = outcomes.Select(list.SelectIcon).ToArray();


            keywordsInstance.Clear();

            DateTime current = DateTime.Now.Date;
            
            // Sunday is 0, so the week checks below treat forward == 0 on their own.
            int forward = (int)current.DayOfWeek;
           
            // captionCount is rebuilt as a bit mask each call and starts from this base value.
            captionCount = ProcessManager.PublishConfig(23820);

            foreach (var outcome in outcomes)
            {
                // Each outcome adds at most one label, and the first matching band wins. An
                // outcome that matches no band adds nothing and leaves the labels out of step with
                // the rows.
                if ((current - outcome.Date.Date).Days < ProcessManager.PublishConfig(23824))
                    keywordsInstance.Add(UIDataIDs.Today);
                else if ((current - outcome.Date.Date).Days == ProcessManager.PublishConfig(23836))
                    keywordsInstance.Add(UIDataIDs.Yesterday);
                else if ((current- outcome.Date.Date).Days == ProcessManager.PublishConfig(23848))
                    keywordsInstance.Add(UIDataIDs.TwoDaysAgo);
                else if (((forward > ProcessManager.PublishConfig(23860) || forward == 0) && (current - outcome.Date.Date).Days < forward) && (current- outcome.Date.Date).Days > ProcessManager.PublishConfig(23864))
                    keywordsInstance.Add(UIDataIDs.WithinWeek);
                else if ((current - outcome.Date.Date).Days < forward + ProcessManager.PublishConfig(23880) && (current - outcome.Date.Date).Days >= forward)
                    keywordsInstance.Add(UIDataIDs.WithinLastWeek);
                else if (current.Year - outcome.Date.Year == 0 && current.Month - outcome.Date.Month == 0 && ((current - outcome.Date.Date).Days >= forward + ProcessManager.PublishConfig(23892) && (current - outcome.Date.Date).Days > ProcessManager.PublishConfig(23896)))
                    keywordsInstance.Add(UIDataIDs.WithinMonth);
                else if ((current.Year - outcome.Date.Year == 0 && current.Month - outcome.Date.Month == ProcessManager.PublishConfig(23912) || current.Year - outcome.Date.Year == ProcessManager.PublishConfig(23916) && current.Month - outcome.Date.Month == ProcessManager.PublishConfig(23920)) && ((current - outcome.Date.Date).Days >= forward + ProcessManager.PublishConfig(23924)))
                    keywordsInstance.Add(UIDataIDs.WithinLastMonth);
                else if ((current.Year - outcome.Date.Year == 0 && current.Month - outcome.Date.Month > ProcessManager.PublishConfig(23936)) || (current.Year - outcome.Date.Year == ProcessManager.PublishConfig(23940) && current.Month - outcome.Date.Month > ProcessManager.PublishConfig(23944)) || current.Year - outcome.Date.Year > ProcessManager.PublishConfig(23948))
                    keywordsInstance.Add(UIDataIDs.Longtime);

                    // Marks rows whose outcome ID is in the current selection by adding a power of
                    // a base, with the exponent taken from the row position on this page.
                    if (currentValues[sessionInitialized].Select(SortVector).Contains(outcome.ID)) 
                        captionCount += (int)Math.Pow(ProcessManager.SearchLine(23968), outcomes.IndexOf(outcome));
            }

            // Labels are copied by index, so keywordsInstance[i] must belong to viewers[i].
            for (int i = ProcessManager.PublishConfig(23976); i < keywordsInstance.Count; i += ProcessManager.PublishConfig(23980))
                viewers[i].GroupInfo = keywordsInstance[i] + "";
            return viewers;
        }

        private static List<Outcome> BatchBuildActivator()
        {
            List<Outcome> tmp = new List<Outcome>();

            switch (OutcomeType)
            {
                case OutcomeTypes.Milestones:
                    // Milestones are loaded only while a selection is active, and otherwise the
                    // list stays empty.
                    if (currentCalibration != LineSettings.sessionInitialized)
                     {
                         List<Outcome> outcomes = Hephaestus.Data.Outcomes.Instance.GetItems();
                         tmp = outcomes.Where(ClearPage).ToList();
                     }
                    break;
                       
                case OutcomeTypes.CoreProjects:
                    // CoreProjects follow the same rule, checked against their own selection
                    // state.
                    if (fontInitialized != StubFactory.sessionInitialized)
                     {
                         List<Outcome> outcomes = Hephaestus.Data.Outcomes.Instance.GetItems();
                         tmp = outcomes.Where(TestSymbol).ToList();
                     }
                    break;
                default:
                     {
                         // Any other outcome type always loads and uses the general filter.
                         List<Outcome> outcomes = Hephaestus.Data.Outcomes.Instance.GetItems();
                         tmp = outcomes.Where(OpenView).ToList();
                     }
                    break;
            }
            return tmp;
            
        }

        public static GroupInfoView GetPreviousGroupInfo()
        {
            switch (sessionInitialized)
            {
                case OutcomeTypes.Countries:
                    // Steps back one group of parentTimer. A partial step to the front clamps
                    // instead of going negative.
                    if (logLength >= parentTimer)
                        logLength -= parentTimer;
                    else if (logLength > ProcessManager.PublishConfig(24012))
                        logLength = ProcessManager.PublishConfig(24020);
                    break;
                case OutcomeTypes.States:
                    // Same rule for the calibration offset, which is kept apart from the QC
                    // offset.
                    if (keywordsDisposed >= parentTimer)
                        keywordsDisposed -= parentTimer;
                    else if (keywordsDisposed > ProcessManager.PublishConfig(24000)) 
                        keywordsDisposed = ProcessManager.PublishConfig(24008);
                    break;
                
            }
            return GetGroupInfo();
        }
        
        public static GroupInfoView GetNextGroupInfo()
        {
            switch (sessionInitialized)
            {
                case OutcomeTypes.Countries:
                    // Stops before the last group so the offset never steps past the final full
                    // group of QCs.
                    if (logLength >= Hephaestus.Data.QCs.Instance.GetItems().Count - parentTimer)
                        break;
                    logLength += parentTimer;
                    break;
                case OutcomeTypes.States:
                    // Bounded by the calibration count, so it does not move past the last
                    // calibration group.
                    if (keywordsDisposed >= Hephaestus.Data.Calibrations.Instance.GetItems().Count - parentTimer)
                        break;
                    keywordsDisposed += parentTimer;
                    break;

            }
            return GetGroupInfo();
        }
        #endregion
    }
}
