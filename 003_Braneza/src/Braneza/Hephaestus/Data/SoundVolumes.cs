/*
 * Three volume levels, from Muted at 0 up to Loud at 2.
 */
using Braneza.Thalia.Globalization;

namespace Braneza.Hephaestus.Data
{
    public enum SoundVolumes
    {
        Muted,
        Quiet,
        Loud
    }
}
