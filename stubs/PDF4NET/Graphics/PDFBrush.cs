// Replacement of O2S PDF4NET's API over PDFsharp: the solid brush that fills 004's text and
// shapes (the layouts of the PDF partial files; also the slots in SolutionType, DomainConverter, Explorer_Bar, ActResult).
using PdfSharp.Drawing;

namespace O2S.Components.PDF4NET.Graphics
{
    /// <summary>
    /// A solid brush.
    /// </summary>
    public class PDFBrush
    {
        private readonly XSolidBrush brush;

        /// <summary>
        /// Creates a black brush (PDF.QCReport CloseControl).
        /// </summary>
        public PDFBrush()
        {
            brush = new XSolidBrush(XColors.Black);
        }

        /// <summary>
        /// Creates a brush of the given colour.
        /// </summary>
        /// <param name="color">The fill colour.</param>
        public PDFBrush(PDFColor color)
        {
            brush = new XSolidBrush(color == null ? XColors.Black : color.ToXColor());
        }

        /// <summary>
        /// The brush as PDFsharp uses it.
        /// </summary>
        internal XBrush ToXBrush()
        {
            return brush;
        }
    }
}
