// Replacement of O2S PDF4NET's API over PDFsharp: a point, which 004 collects for polylines and
// polygons (PDF.QCReport radar chart, PDF.LineChart QC line chart).
using PdfSharp.Drawing;

namespace O2S.Components.PDF4NET.Graphics
{
    /// <summary>
    /// A point in page coordinates (points, origin at the top left).
    /// </summary>
    public class PDFPoint
    {
        private readonly double x;
        private readonly double y;

        /// <summary>
        /// Creates the point.
        /// </summary>
        /// <param name="x">The horizontal position.</param>
        /// <param name="y">The vertical position, downwards from the top.</param>
        public PDFPoint(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// The point as PDFsharp uses it.
        /// </summary>
        internal XPoint ToXPoint()
        {
            return new XPoint(x, y);
        }
    }
}
