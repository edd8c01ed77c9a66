/*
 * Holds one static list of Reagent objects shared by every caller; null until assigned.
 */
using System.Collections.Generic;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class ActionDictionary
    {
        internal static List<Reagent> activeVariable;
    }
}
