#region Using Directives

using System;
using System.Linq;
using RunWorkerCompletedEventArgsCE = System.ComponentModel.RunWorkerCompletedEventArgsCE;
using System.Collections.Generic;

using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;

#endregion

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Execution
    {
        #region Private Methods

        private sealed partial class NetworkStack
        {
            /// <summary>
            /// Background-worker completion handler. Forwards e.Result, converted by DomainHelper,
            /// together with this.sessionInitialized to CleanAssistant.
            /// </summary>
            public void SelectIcon(object sender, RunWorkerCompletedEventArgsCE e)
            {
                Execution.CleanAssistant(StreamEditor.SelectIcon(6892), DomainHelper.EnableReference(e.Result), this.sessionInitialized);
            }

            /// <summary>
            /// Same as SelectIcon above, but with a different StreamEditor.SelectIcon argument.
            /// </summary>
            public void PublishConfig(object sender, RunWorkerCompletedEventArgsCE e)
            {
                Execution.CleanAssistant(StreamEditor.SelectIcon(6927), DomainHelper.EnableReference(e.Result), this.sessionInitialized);
            }
        }

        /// <summary>
        /// Holds a captured outcome list for use as a predicate. Contains uses Outcome equality,
        /// and a null list throws when the predicate runs.
        /// </summary>
        private sealed class TreeNodeOptions
        {
            public List<Outcome> sessionInitialized;

            public bool SelectIcon(Outcome outcome)
            {
                return this.sessionInitialized.Contains(outcome);
            }
        }

        /// <summary>
        /// Builds one OutcomeView per outcome. Every view receives the same Units reference.
        /// </summary>
        private sealed class ToolboxResolver
        {
            public TreeNodeOptions ResolveActivator;
            public List<UnitCharacteristicsAttribute> Units;

            public OutcomeView DumpSplitter(Outcome outcome)
            {
                return new OutcomeView(outcome, this.Units);
            }
        }

        /// <summary>
        /// Same shape as ToolboxResolver, but it keeps the outcome list directly instead of a
        /// TreeNodeOptions.
        /// </summary>
        private sealed class ServerSite
        {
            public List<Outcome> sessionInitialized;
            public List<UnitCharacteristicsAttribute> parentTimer;

            public bool PublishConfig(Outcome outcome)
            {
                return this.sessionInitialized.Contains(outcome);
            }

            public OutcomeView UncheckSymbol(Outcome outcome)
            {
                return new OutcomeView(outcome, this.parentTimer);
            }
        }

        /// <summary>
        /// Predicate that matches a token only when its ID equals the stored integer exactly.
        /// </summary>
        private sealed class DeviceQueue
        {
            public int sessionInitialized;

            public bool SelectIcon(DatabaseToken token)
            {
                return token.ID == this.sessionInitialized;
            }
        }

        private sealed class NetworkFactory
        {
            public int sessionInitialized;

            public bool SelectIcon(DatabaseToken token)
            {
                return token.ID == this.sessionInitialized;
            }
        }

        private sealed class OutlineType
        {
            public int sessionInitialized;

            public bool SelectIcon(DatabaseToken token)
            {
                return token.ID == this.sessionInitialized;
            }
        }

        /// <summary>
        /// Predicate over a set of IDs. A null sequence throws when it is first evaluated.
        /// </summary>
        private sealed class NetworkSet
        {
            public IEnumerable<int> sessionInitialized;

            public bool SelectIcon(DatabaseToken token)
            {
                // Membership is turned into 1 or 0 and compared with the value from
                // ProcessManager. Depending on that value, this matches either members or
                // non-members. Any other value matches nothing.
                return (this.sessionInitialized.Contains(token.ID) ? 1 : 0) == ProcessManager.PublishConfig(92464);
            }
        }

        /// <summary>
        /// Matches against the ID of a stored Outcome. If sessionInitialized is null, evaluation
        /// throws NullReferenceException.
        /// </summary>
        private sealed class MenuEditor
        {
            public Outcome sessionInitialized;

            public bool SelectIcon(DatabaseToken token)
            {
                return token.ID == this.sessionInitialized.ID;
            }
        }

        private sealed class AssemblyQueue
        {
            public int sessionInitialized;

            public bool SelectIcon(DatabaseToken token)
            {
                return token.ID == this.sessionInitialized;
            }
        }

        private sealed class FileSettings
        {
            public int sessionInitialized;

            public bool SelectIcon(DatabaseToken token)
            {
                return token.ID == this.sessionInitialized;
            }
        }

        #endregion
    }
}
