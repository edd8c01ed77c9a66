// Replacement of O2S PDF4NET's API over PDFsharp: the canvas of a page, whose drawing calls 004
// makes for its reports (text in the page layouts of the PDF partial files, lines everywhere, the histogram path in PDF.PageParts,
// scatter cells in PDF.Scatter, the radar chart in PDF.QCReport, the QC line chart in PDF.LineChart).
using System;
using System.Collections.Generic;
using System.Text;
using O2S.Components.PDF4NET.Graphics.Fonts;
using O2S.Components.PDF4NET.Graphics.Shapes;
using PdfSharp.Drawing;

namespace O2S.Components.PDF4NET.Graphics
{
    /// <summary>
    /// Draws text and shapes on one page. Coordinates are points, with the origin at the top left
    /// and y growing downwards; angles are degrees, clockwise on the page.
    /// </summary>
    public class PDFBasicCanvas
    {
        private readonly PDFPage page;

        internal PDFBasicCanvas(PDFPage page)
        {
            this.page = page;
        }

        /// <summary>
        /// Draws one line of text at a point.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="font">The font.</param>
        /// <param name="pen">Not drawn: text is filled only (004 always passes null).</param>
        /// <param name="brush">The fill of the text; with null nothing is drawn.</param>
        /// <param name="x">The horizontal position of the point.</param>
        /// <param name="y">The vertical position of the point: the top of the text.</param>
        /// <param name="angle">The rotation about the point, in degrees.</param>
        /// <param name="align">Which part of the text sits at the point.</param>
        public void DrawText(string text, PDFFontBase font, PDFPen pen, PDFBrush brush, double x, double y, double angle, PDFTextAlign align)
        {
            if (string.IsNullOrEmpty(text) || font == null || brush == null)
            {
                return;
            }

            XGraphics g = page.Graphics;
            XGraphicsState state = g.Save();
            if (angle != 0)
            {
                g.RotateAtTransform(angle, new XPoint(x, y));
            }
            g.DrawString(text, font.ToXFont(), brush.ToXBrush(), x, y, ToStringFormat(align));
            g.Restore(state);
        }

        /// <summary>
        /// Draws text wrapped at word boundaries into a box, line after line from the box top.
        /// </summary>
        /// <param name="text">The text; line breaks in it start new lines.</param>
        /// <param name="font">The font.</param>
        /// <param name="pen">Not drawn: text is filled only (004 always passes null).</param>
        /// <param name="brush">The fill of the text; with null nothing is drawn.</param>
        /// <param name="x">The left of the box.</param>
        /// <param name="y">The top of the box.</param>
        /// <param name="width">The width of the box, at which lines wrap.</param>
        /// <param name="height">The height of the box, which matters when clipping.</param>
        /// <param name="options">Alignment and clipping; null means left aligned, not clipped.</param>
        public void DrawTextBox(string text, PDFFontBase font, PDFPen pen, PDFBrush brush, double x, double y, double width, double height, PDFTextFormatOptions options)
        {
            if (string.IsNullOrEmpty(text) || font == null || brush == null)
            {
                return;
            }

            PDFTextAlign align = options == null ? PDFTextAlign.TopLeft : options.Align;
            bool clip = options != null && options.ClipText == PDFClipText.ClipOnWords;

            XGraphics g = page.Graphics;
            XFont xfont = font.ToXFont();
            XBrush xbrush = brush.ToXBrush();
            XStringFormat format = ToStringFormat(align);
            double lineHeight = xfont.GetHeight();

            // The anchor of each line: its left edge, centre or right edge, by the alignment.
            double anchorX = x;
            if (format.Alignment == XStringAlignment.Center)
            {
                anchorX = x + width / 2;
            }
            else if (format.Alignment == XStringAlignment.Far)
            {
                anchorX = x + width;
            }

            double lineTop = y;
            foreach (string line in WrapLines(g, text, xfont, width))
            {
                if (clip && lineTop + lineHeight > y + height)
                {
                    break;
                }
                if (line.Length > 0)
                {
                    g.DrawString(line, xfont, xbrush, anchorX, lineTop, format);
                }
                lineTop += lineHeight;
            }
        }

        /// <summary>
        /// Draws a straight line.
        /// </summary>
        /// <param name="pen">The pen; with null nothing is drawn.</param>
        /// <param name="x1">The horizontal position of the start.</param>
        /// <param name="y1">The vertical position of the start.</param>
        /// <param name="x2">The horizontal position of the end.</param>
        /// <param name="y2">The vertical position of the end.</param>
        public void DrawLine(PDFPen pen, double x1, double y1, double x2, double y2)
        {
            if (pen == null)
            {
                return;
            }
            page.Graphics.DrawLine(pen.ToXPen(), x1, y1, x2, y2);
        }

        /// <summary>
        /// Draws connected straight lines through the points, without closing them.
        /// </summary>
        /// <param name="pen">The pen; with null nothing is drawn.</param>
        /// <param name="points">The points in order; fewer than two draw nothing.</param>
        public void DrawLines(PDFPen pen, PDFPoint[] points)
        {
            if (pen == null || points == null || points.Length < 2)
            {
                return;
            }
            page.Graphics.DrawLines(pen.ToXPen(), ToXPoints(points));
        }

        /// <summary>
        /// Draws a closed polygon through the points, outlined and/or filled.
        /// </summary>
        /// <param name="pen">The outline pen, or null for no outline.</param>
        /// <param name="brush">The fill brush, or null for no fill.</param>
        /// <param name="points">The corners in order; fewer than two draw nothing.</param>
        /// <param name="fillMode">The fill rule.</param>
        public void DrawPolygon(PDFPen pen, PDFBrush brush, PDFPoint[] points, PDFFillMode fillMode)
        {
            if ((pen == null && brush == null) || points == null || points.Length < 2)
            {
                return;
            }
            page.Graphics.DrawPolygon(pen == null ? null : pen.ToXPen(), brush == null ? null : brush.ToXBrush(), ToXPoints(points), ToXFillMode(fillMode));
        }

        /// <summary>
        /// Draws a path, outlined and/or filled. A filled figure is closed by a straight line back
        /// to its start; an outline is not.
        /// </summary>
        /// <param name="pen">The outline pen, or null for no outline.</param>
        /// <param name="brush">The fill brush, or null for no fill.</param>
        /// <param name="path">The path.</param>
        /// <param name="fillMode">The fill rule.</param>
        public void DrawPath(PDFPen pen, PDFBrush brush, PDFPath path, PDFFillMode fillMode)
        {
            if ((pen == null && brush == null) || path == null)
            {
                return;
            }
            XGraphicsPath xpath = path.ToXGraphicsPath(ToXFillMode(fillMode));
            if (xpath == null)
            {
                return;
            }
            page.Graphics.DrawPath(pen == null ? null : pen.ToXPen(), brush == null ? null : brush.ToXBrush(), xpath);
        }

        /// <summary>
        /// Draws a rectangle, outlined and/or filled.
        /// </summary>
        /// <param name="pen">The outline pen, or null for no outline.</param>
        /// <param name="brush">The fill brush, or null for no fill.</param>
        /// <param name="x">The left.</param>
        /// <param name="y">The top.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="angle">The rotation about the top-left corner, in degrees.</param>
        public void DrawRectangle(PDFPen pen, PDFBrush brush, double x, double y, double width, double height, double angle)
        {
            DrawTurned(pen, brush, x, y, angle, (g, xpen, xbrush) => g.DrawRectangle(xpen, xbrush, x, y, width, height));
        }

        /// <summary>
        /// Draws the ellipse inside a rectangle, outlined and/or filled.
        /// </summary>
        /// <param name="pen">The outline pen, or null for no outline.</param>
        /// <param name="brush">The fill brush, or null for no fill.</param>
        /// <param name="x">The left of the bounding rectangle.</param>
        /// <param name="y">The top of the bounding rectangle.</param>
        /// <param name="width">The width of the bounding rectangle.</param>
        /// <param name="height">The height of the bounding rectangle.</param>
        /// <param name="angle">The rotation about the top-left corner, in degrees.</param>
        public void DrawEllipse(PDFPen pen, PDFBrush brush, double x, double y, double width, double height, double angle)
        {
            DrawTurned(pen, brush, x, y, angle, (g, xpen, xbrush) => g.DrawEllipse(xpen, xbrush, x, y, width, height));
        }

        /// <summary>
        /// Draws a shape outlined and/or filled, turned by angle degrees about (x, y).
        /// </summary>
        private void DrawTurned(PDFPen pen, PDFBrush brush, double x, double y, double angle, Action<XGraphics, XPen, XBrush> draw)
        {
            if (pen == null && brush == null)
            {
                return;
            }
            XGraphics g = page.Graphics;
            XGraphicsState state = g.Save();
            if (angle != 0)
            {
                g.RotateAtTransform(angle, new XPoint(x, y));
            }
            draw(g, pen == null ? null : pen.ToXPen(), brush == null ? null : brush.ToXBrush());
            g.Restore(state);
        }

        private static XStringFormat ToStringFormat(PDFTextAlign align)
        {
            switch (align)
            {
                case PDFTextAlign.TopCenter:
                case PDFTextAlign.Center:
                    return XStringFormats.TopCenter;
                case PDFTextAlign.TopRight:
                case PDFTextAlign.Right:
                    return XStringFormats.TopRight;
                default:
                    return XStringFormats.TopLeft;
            }
        }

        private static XFillMode ToXFillMode(PDFFillMode fillMode)
        {
            return fillMode == PDFFillMode.Winding ? XFillMode.Winding : XFillMode.Alternate;
        }

        private static XPoint[] ToXPoints(PDFPoint[] points)
        {
            var result = new List<XPoint>(points.Length);
            foreach (PDFPoint point in points)
            {
                if (point != null)
                {
                    result.Add(point.ToXPoint());
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Splits text into lines no wider than width, breaking at spaces; a word wider than the
        /// box gets a line of its own.
        /// </summary>
        private static List<string> WrapLines(XGraphics g, string text, XFont font, double width)
        {
            var lines = new List<string>();
            string[] paragraphs = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            foreach (string paragraph in paragraphs)
            {
                string[] words = paragraph.Split(' ');
                var line = new StringBuilder();
                foreach (string word in words)
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && g.MeasureString(candidate, font).Width > width)
                    {
                        lines.Add(line.ToString());
                        line.Clear();
                        line.Append(word);
                    }
                    else
                    {
                        line.Clear();
                        line.Append(candidate);
                    }
                }
                lines.Add(line.ToString());
            }
            return lines;
        }
    }

    /// <summary>
    /// The canvas of a <see cref="PDFPage"/>; it draws as <see cref="PDFBasicCanvas"/>.
    /// </summary>
    public class PDFCanvas : PDFBasicCanvas
    {
        internal PDFCanvas(PDFPage page)
            : base(page)
        {
        }
    }
}
