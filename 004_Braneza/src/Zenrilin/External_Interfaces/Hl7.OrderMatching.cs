using System.Linq;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.External_Interfaces
{
    public static partial class Hl7
    {
        private sealed partial class OrderRequest
        {
            /// <summary>
            /// True when the stored outcome is an open order of this request: state Ordered, and
            /// sample ID, the three comments, ordered date (as text) and limit type equal to the
            /// request's OBR and NTE fields, read the way ReduceVector stores them. A comment set
            /// ID that is missing or repeated throws, as it does there.
            /// </summary>
            public bool EditStore(Outcome outcome)
            {
                if (outcome.State != OutComeStates.Ordered)
                    return false;

                var limit = Limits.Instance[outcome.LimitKey];

                return outcome.SampleID == this.Obr.UniversalServiceIdentifier.Identifier.Value
                    && outcome.Comment1 == this.comments.Single(a => a.SetID.Value == StreamEditor.SelectIcon(2300)).Comment.Value
                    && outcome.Comment2 == this.comments.Single(a => a.SetID.Value == StreamEditor.SelectIcon(2317)).Comment.Value
                    && outcome.Comment3 == this.comments.Single(a => a.SetID.Value == StreamEditor.SelectIcon(2334)).Comment.Value
                    && outcome.OrderedDate.ToString(StreamEditor.SelectIcon(9843)) == this.Obr.RequestedDateTime.Time.Value
                    && limit != null
                    && limit.Type.ToString() == this.comments.Single(a => a.SetID.Value == StreamEditor.SelectIcon(1221)).Comment.Value;
            }

            /// <summary>
            /// The outcomes a cancel of this request removes: its open orders, as EditStore finds
            /// them.
            /// </summary>
            public bool ResolveOutline(Outcome outcome)
            {
                return EditStore(outcome);
            }
        }
    }
}
