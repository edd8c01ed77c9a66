/*
 * Holds one static enumerator over Outcome groups keyed by ContextCollection int triples; null
 * until assigned.
 */
using System.Collections.Generic;
using System.Linq;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class DiskEditor
    {
        internal static IEnumerator<global::System.Linq.IGrouping<ContextCollection<int, int, int>, Outcome>> activeVariable;
    }
}
