// Replacement of O2S PDF4NET's API over PDFsharp: the pen with colour, width and dash style that
// draws 004's lines and outlines (the layouts and charts of the PDF partial files; also the slot in Methods.cs).
using PdfSharp.Drawing;

namespace O2S.Components.PDF4NET.Graphics
{
    /// <summary>
    /// The dash styles that 004 gives its pens (PDF.QCReport from configured numbers, PDF.LineChart by name).
    /// </summary>
    public enum PDFDashStyle
    {
        /// <summary>A continuous line; the default.</summary>
        Solid = 0,

        /// <summary>A dashed line.</summary>
        Dash = 1,

        /// <summary>A line dashed by <see cref="PDFPen.DashPattern"/>.</summary>
        Custom = 2
    }

    /// <summary>
    /// A pen: colour, width in points and dash style.
    /// </summary>
    public class PDFPen
    {
        private readonly XColor color;
        private readonly double width;

        /// <summary>
        /// Creates a solid pen.
        /// </summary>
        /// <param name="color">The line colour.</param>
        /// <param name="width">The line width in points.</param>
        public PDFPen(PDFColor color, double width)
        {
            this.color = color == null ? XColors.Black : color.ToXColor();
            this.width = width;
            DashStyle = PDFDashStyle.Solid;
        }

        /// <summary>
        /// Gets or sets the dash style. Numbers that name no member draw solid lines.
        /// </summary>
        public PDFDashStyle DashStyle { get; set; }

        /// <summary>
        /// Gets or sets the dash and gap lengths in points, alternating and starting with a dash.
        /// It is used by <see cref="PDFDashStyle.Custom"/>, and by <see cref="PDFDashStyle.Dash"/>
        /// when set (PDF.LineChart sets it for both); Dash without a pattern is PDFsharp's standard dash.
        /// </summary>
        public double[] DashPattern { get; set; }

        /// <summary>
        /// The pen as PDFsharp uses it.
        /// </summary>
        internal XPen ToXPen()
        {
            var pen = new XPen(color, width);
            bool hasPattern = DashPattern != null && DashPattern.Length > 0;
            if ((DashStyle == PDFDashStyle.Custom || DashStyle == PDFDashStyle.Dash) && hasPattern)
            {
                // PDFsharp, like GDI+, counts dash lengths in pen widths; PDF4NET's are points.
                double unit = width > 0 ? width : 1;
                var pattern = new double[DashPattern.Length];
                for (int i = 0; i < pattern.Length; i++)
                {
                    pattern[i] = DashPattern[i] / unit;
                }
                pen.DashStyle = XDashStyle.Custom;
                pen.DashPattern = pattern;
            }
            else if (DashStyle == PDFDashStyle.Dash)
            {
                pen.DashStyle = XDashStyle.Dash;
            }
            return pen;
        }
    }
}
