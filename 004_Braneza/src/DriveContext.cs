/*
 * Holds one static Strings, int, Strings tuple, which ActionStream's predicate type also uses.
 */
using System;
using Braneza.Thalia.Globalization;

namespace Braneza
{
    internal sealed class DriveContext
    {
        internal static Hephaestus.Data.Tuple<Strings, int, Strings> activeVariable;
    }
}
