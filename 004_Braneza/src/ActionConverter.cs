/*
 * Holds one static Func that tests an Outcome and returns a bool; null until assigned.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class ActionConverter
    {
        internal static Func<Outcome, bool> activeVariable;
    }
}
