using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Execution
    {
        #region Outcome filters

        /// <summary>
        /// The outcomes of the listed kind that the list shows (PrintSolution): the grouped
        /// results (GetGroupedResults).
        /// </summary>
        private static bool SortReference(Outcome outcome)
        {
            return outcome.Type == OutcomeType && PrintSolution(outcome);
        }

        /// <summary>
        /// The general filter of the result list for any kind without its own (BatchBuildActivator).
        /// </summary>
        private static bool OpenView(Outcome outcome)
        {
            return outcome.Type == OutcomeType && PrintSolution(outcome);
        }

        /// <summary>
        /// The outcomes that the group counts of GetGroupInfo are taken from.
        /// </summary>
        private static bool BatchBuildAssistant(Outcome outcome)
        {
            return outcome.Type == OutcomeType && PrintSolution(outcome);
        }

        /// <summary>
        /// The sample results, counted in the first row of GetResultTypeView.
        /// </summary>
        private static bool NavigatePackage(Outcome outcome)
        {
            return outcome.Type == OutcomeTypes.Vet;
        }

        /// <summary>
        /// The verification reports, counted in the last row of GetResultTypeView.
        /// </summary>
        private static bool AttachDialog(Outcome outcome)
        {
            return outcome.Type == OutcomeTypes.VerificationReport;
        }

        #endregion
    }
}
