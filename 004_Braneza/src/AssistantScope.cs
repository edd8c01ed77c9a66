/*
 * Casts an object to the bool, Strings, string Tuple from Hephaestus.Data; an object of another
 * type throws InvalidCastException instead of giving null.
 */
using System;
using Braneza.Thalia.Globalization;

namespace Braneza
{
    internal sealed class AssistantScope
    {
        internal static Hephaestus.Data.Tuple<bool, Strings, string> ClearProject(object activeVariable)
        {
            return (Hephaestus.Data.Tuple<bool, Strings, string>)activeVariable;
        }
    }
}
