/*
 * Stores a static predicate over a Strings, int, Strings tuple; null until assigned.
 */
using System;
using Braneza.Thalia.Globalization;

namespace Braneza
{
    internal sealed class ActionStream
    {
        internal static Func<Hephaestus.Data.Tuple<Strings, int, Strings>, bool> activeVariable;
    }
}
