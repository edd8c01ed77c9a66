using Braneza.Thalia.Globalization;

namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// Each member's Translate attribute names its display text, so a new unit needs its own
    /// string.
    /// </summary>
    public enum Units
    {
        [Translate(Strings.kpL)]
        KilopuL,

        [Translate(Strings.MPl)]
        MegapuL,

        [Translate(Strings.GigapL)]
        GigapL,

        [Translate(Strings.TpL)]
        TerrapL,

        [Translate(Strings.GpL)]
        GpL,

        [Translate(Strings.GpDl)]
        GpDL,

        [Translate(Strings.MMolpL)]
        MMolpL,

        /// <summary>
        /// Members count up from 0, making Percent 7; inserting earlier shifts every later number.
        /// </summary>
        [Translate(Strings.ProcentSubstancji)]
        Percent,

        [Translate(Strings.FL)]
        FL,

        [Translate(Strings.PicowatLitr)]
        PG,

        [Translate(Strings.MMoll)]
        MMol,

        [Translate(Strings.wartoscbezwzgledna)]
        Abs,

        [Translate(Strings.FmolL)]
        FMol,

        // The unit kinds whose choices the options page lists (Options.GetExterior, settings
        // UnitForce, UnitNumber, UnitPressure, UnitTemperature, UnitTime). They have no display
        // text.

        Displacement,

        Force,

        Number,

        Pressure,

        Temperature,

        Time
    }
}
