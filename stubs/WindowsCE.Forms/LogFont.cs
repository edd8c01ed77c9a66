// Replacement of Microsoft.WindowsCE.Forms' LogFont and its enums, which 004 (Printing.PCLPrinters) fills.
// The Compact Framework's Font.FromLogFont(LogFont) has no counterpart: the framework's
// Font.FromLogFont(object) takes only its own LOGFONT under Mono, so that call needs a mend where
// it stands (printing).

namespace Microsoft.WindowsCE.Forms
{
    public enum LogFontCharSet : byte
    {
        Ansi = 0,
    }

    public enum LogFontPrecision : byte
    {
        Stroke = 3,
    }

    public enum LogFontClipPrecision : byte
    {
        Character = 1,
    }

    public enum LogFontQuality : byte
    {
    }

    public enum LogFontPitchAndFamily : byte
    {
        Default = 0,
    }

    /// <summary>
    /// A font as GDI describes it.
    /// </summary>
    public class LogFont
    {
        /// <summary>
        /// The character height in device pixels.
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// The angle of the baseline in tenths of a degree.
        /// </summary>
        public int Escapement { get; set; }
        public int Orientation { get; set; }
        public string FaceName { get; set; }
        public LogFontCharSet CharSet { get; set; }
        public LogFontPrecision OutPrecision { get; set; }
        public LogFontClipPrecision ClipPrecision { get; set; }
        public LogFontQuality Quality { get; set; }
        public LogFontPitchAndFamily PitchAndFamily { get; set; }
    }
}
