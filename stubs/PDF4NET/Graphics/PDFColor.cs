// Replacement of O2S PDF4NET's API over PDFsharp: colours, which 004 builds from System.Drawing
// colours for every pen and brush (the layouts of the PDF partial files).
using System.Drawing;
using PdfSharp.Drawing;

namespace O2S.Components.PDF4NET.Graphics
{
    /// <summary>
    /// The base of the colours that pens and brushes take.
    /// </summary>
    public abstract class PDFColor
    {
        /// <summary>
        /// The colour as PDFsharp uses it.
        /// </summary>
        internal abstract XColor ToXColor();
    }

    /// <summary>
    /// An RGB colour.
    /// </summary>
    public class PDFRgbColor : PDFColor
    {
        private readonly XColor color;

        /// <summary>
        /// Creates the colour from a System.Drawing colour, keeping its alpha.
        /// </summary>
        /// <param name="color">The colour, for example Color.Black.</param>
        public PDFRgbColor(Color color)
        {
            this.color = XColor.FromArgb(color.A, color.R, color.G, color.B);
        }

        internal override XColor ToXColor()
        {
            return color;
        }
    }
}
