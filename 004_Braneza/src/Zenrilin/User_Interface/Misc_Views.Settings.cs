namespace Braneza.Hephaestus.Extensions
{
    /// <summary>
    /// Stands where the decompiler left <c>Settings.Name_</c>, <c>Settings._Color_</c>, ... for the
    /// string literals the obfuscator hid in ReagentGroupView and HistoryGroupView (Misc_Views.cs):
    /// the parts of a group's text between its values, and the two messages of their
    /// ArgumentException. Their values are not in this build and are not guessed, so a read throws.
    /// </summary>
    internal static class Settings
    {
        internal static string Name_ { get { throw Hidden("Name_"); } }

        internal static string _ { get { throw Hidden("_"); } }

        internal static string _Color_ { get { throw Hidden("_Color_"); } }

        internal static string _LogCurve_ { get { throw Hidden("_LogCurve_"); } }

        internal static string _Count_ { get { throw Hidden("_Count_"); } }

        internal static string Reagent_groups_todisplayarenull { get { throw Hidden("Reagent_groups_todisplayarenull"); } }

        internal static string Count_DictionaryIsNull { get { throw Hidden("Count_DictionaryIsNull"); } }

        private static System.InvalidOperationException Hidden(string name)
        {
            return new System.InvalidOperationException("Settings." + name + " is a hidden value; it is not in this build.");
        }
    }
}
