/*
 * Holds one static predicate over a ReagentConsumptionAttribute; it is null until assigned.
 */
using System;

using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class ViewSerializer
    {
        internal static Func<ReagentConsumptionAttribute, bool> activeVariable;
    }
}
