using Braneza.Thalia.Globalization;

namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// Numbered from 0 (Muted) to 2 (Loud); inserting a member renumbers those after it.
    /// </summary>
    public enum SoundVolumes
    {
        Muted,
        Quiet,
        Loud,

        /// <summary>
        /// The sound of a failed self-test (004 MainPage.Selftest, step 15); it is not in the repository.
        /// </summary>
        SelftestError
    }
}
