namespace Braneza.Hephaestus.Misc
{
    /// <summary>
    /// The scatter grid of another version's results that ClassExtensions.ToOutcome walks: 256 by
    /// 256 cells (its loop maps cell i to row 255 - i/256 and column i%256; Results5.SCATTERLAYERS
    /// has that size), of which every SCATTEROVERLAY-th is read. The class is not in the
    /// repository and nothing shows that step, so reading it throws.
    /// </summary>
    internal static class Results
    {
        internal const int SCATTERPOINTS = 256 * 256;

        internal static int SCATTEROVERLAY
        {
            get { throw new System.InvalidOperationException("Results.SCATTEROVERLAY is a hidden value; it is not in this build."); }
        }
    }
}

namespace Braneza.Framework
{
    /// <summary>
    /// The flag-string builder of another version that ClassExtensions.ToOutcome calls.
    /// </summary>
    public static class StringKit
    {
        /// <summary>
        /// One flag of a flag string: its letter followed by its value, as Results5 writes its
        /// flags (UpdateSolution) and 004's OutcomeView reads them (a letter, then its parameter).
        /// </summary>
        public static string OrderedListItem(string list, char key, string value)
        {
            return key + value;
        }
    }
}
