/*
 * Two clock formats, H24 at 0 and H12 at 1, each tagged with a Translate attribute naming a
 * Strings entry.
 */
using Braneza.Thalia.Globalization;

namespace Braneza.Hephaestus.Data
{
    public enum TimeFormats
    {
        [Translate(Strings.H24)]
        H24,

        [Translate(Strings.H12)]
        H12
    }
}
