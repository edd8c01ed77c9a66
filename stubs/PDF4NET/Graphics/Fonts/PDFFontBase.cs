// Replacement of O2S PDF4NET's API over PDFsharp: the font base type that 004's DrawText and
// DrawTextBox calls take and whose MeasureString it calls (PDF.DefaultLayout, PDF.Format1Layout, PDF.Format2Layout, PDF.GenerateClosures).
using PdfSharp.Drawing;

namespace O2S.Components.PDF4NET.Graphics.Fonts
{
    /// <summary>
    /// The base of the fonts that text is drawn with.
    /// </summary>
    public abstract class PDFFontBase
    {
        private static readonly object MeasureLock = new object();
        private static XGraphics measureContext;

        /// <summary>
        /// Measures the width of one line of text in this font.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>The width in points; 0 for null or empty text.</returns>
        public double MeasureString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            XFont font = ToXFont();
            lock (MeasureLock)
            {
                if (measureContext == null)
                {
                    measureContext = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);
                }
                return measureContext.MeasureString(text, font).Width;
            }
        }

        /// <summary>
        /// The font as PDFsharp uses it.
        /// </summary>
        internal abstract XFont ToXFont();
    }
}
