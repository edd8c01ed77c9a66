/*
 * Casts an object to the QC, Strings, string Tuple; an object of another type throws
 * InvalidCastException. It follows AssistantScope's pattern with a QC first element instead of a
 * bool.
 */
using System;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;

namespace Braneza
{
    internal sealed class FileSerializer
    {
        internal static Hephaestus.Data.Tuple<QC, Strings, string> ClearProject(object activeVariable)
        {
            return (Hephaestus.Data.Tuple<QC, Strings, string>)activeVariable;
        }
    }
}
