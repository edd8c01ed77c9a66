// Replacement of O2S PDF4NET's API over PDFsharp: the path of straight segments that 004 builds
// for the histogram curve (PDF.PageParts OpenMethod) and hands to PDFBasicCanvas.DrawPath.
using System.Collections.Generic;
using PdfSharp.Drawing;

namespace O2S.Components.PDF4NET.Graphics.Shapes
{
    /// <summary>
    /// A path made of figures of straight segments.
    /// </summary>
    public class PDFPath
    {
        private readonly List<List<XPoint>> figures = new List<List<XPoint>>();

        /// <summary>
        /// Starts a new figure at the point.
        /// </summary>
        /// <param name="x">The horizontal position.</param>
        /// <param name="y">The vertical position.</param>
        public void MoveTo(double x, double y)
        {
            figures.Add(new List<XPoint> { new XPoint(x, y) });
        }

        /// <summary>
        /// Adds a straight segment from the current point to the point. Without a current point
        /// it starts a figure there.
        /// </summary>
        /// <param name="x">The horizontal position.</param>
        /// <param name="y">The vertical position.</param>
        public void LineTo(double x, double y)
        {
            if (figures.Count == 0)
            {
                MoveTo(x, y);
                return;
            }
            figures[figures.Count - 1].Add(new XPoint(x, y));
        }

        /// <summary>
        /// The path as PDFsharp uses it, or null when no figure has a segment.
        /// </summary>
        internal XGraphicsPath ToXGraphicsPath(XFillMode fillMode)
        {
            var path = new XGraphicsPath();
            path.FillMode = fillMode;
            bool any = false;
            foreach (List<XPoint> figure in figures)
            {
                if (figure.Count < 2)
                {
                    continue;
                }
                path.StartFigure();
                path.AddLines(figure.ToArray());
                any = true;
            }
            return any ? path : null;
        }
    }
}
