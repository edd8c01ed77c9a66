using System;
using System.Collections.Generic;

using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Graphics.Shapes;
using O2S.Components.PDF4NET.Graphics.Fonts;
using O2S.Components.PDF4NET.Graphics;

using System.Drawing;

using Microsoft.Win32;

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class PDF
    {
        /// <summary>
        /// Draws one chart section inside bounds: guide lines with labels, one line per series
        /// parsed from legend, and a right-hand column of footer entries coloured to match the
        /// series.
        /// </summary>
        private static void RegisterRegistry(PDFPage page, Rectangle bounds, string legend, string footer)
        {
            #region Create the dataset colors
            Color[] crayons = new Color[7];
            crayons[0] = Color.DodgerBlue;
            crayons[1] = Color.YellowGreen;
            crayons[2] = Color.Orange;
            crayons[3] = Color.Tomato;
            crayons[4] = Color.Green;
            crayons[5] = Color.Brown;
            crayons[6] = Color.Purple;
            #endregion

            #region font
            TrueTypeFont wingdings;
            if (Braneza.Hephaestus.Data.Settings.Instance[Braneza.Hephaestus.Data.SettingNames.LanguageExterior].Value == Braneza.Thalia.Globalization.Languages.Chn.ToString())
                wingdings = new TrueTypeFont("困难重新开始", 12, false, false);
            else
                wingdings = new TrueTypeFont("困难重新开始", 12, false, false);

            PDFBrush gray = new PDFBrush(new PDFRgbColor(Color.Gray));
            PDFBrush black = new PDFBrush(new PDFRgbColor(Color.Black)); 

            double offsetHorizontalRight = 80;
            double offsetHorizontalLeft = 40;
            #endregion

            #region pens
            PDFPen lightGrayPen = new PDFPen(new PDFRgbColor(Color.LightGray), 1);
            PDFPen grayPen = new PDFPen(new PDFRgbColor(Color.Gray), 1);
            PDFPen lightSlatePen = new PDFPen(new PDFRgbColor(Color.Silver), 1);
            PDFPen gainsboroPen = new PDFPen(new PDFRgbColor(Color.Gainsboro), 0.5);
            gainsboroPen.DashStyle = PDFDashStyle.Custom;
            gainsboroPen.DashPattern = new double[] { 2, 2 };
            PDFPen gainsboroPenTooltips = new PDFPen(new PDFRgbColor(Color.Gainsboro), 0.5);
            gainsboroPenTooltips.DashStyle = PDFDashStyle.Dash;
            gainsboroPenTooltips.DashPattern = new double[] { 1, 4 };
            #endregion

            #region Calculate heights and center positions for the guide lines
            // Height is an int, so these divisions truncate before widening to double. With Height
            // 100 and Top 0 the guides sit at 12, 37, 50, 62 and 87.
            double graphTop = bounds.Height / 8 + bounds.Top;
            double graphTopTooltip = bounds.Height * 3 / 8 + bounds.Top;
            double padding = bounds.Height / 2 + bounds.Top;
            double graphBottomTooltip = bounds.Height / 8 + padding;
            double graphBottom = bounds.Height * 3 / 8 + padding;
            #endregion

            #region Draw the guides
            page.Canvas.DrawLine(lightGrayPen, bounds.Left, bounds.Top, bounds.Right, bounds.Top);
            page.Canvas.DrawLine(gainsboroPen, bounds.Left + offsetHorizontalLeft, graphTop, bounds.Right - offsetHorizontalRight, graphTop);
            // The -6 offset moves the label up so a 12-point line of text sits roughly centred on
            // its guide. Labels fill the 36-wide strip inside the left margin.
            page.Canvas.DrawText("困难", wingdings, null, gray, bounds.Left, graphTop - 6, 36, PDFTextAlign.Center);
            page.Canvas.DrawLine(gainsboroPenTooltips, bounds.Left + offsetHorizontalLeft, graphTopTooltip, bounds.Right - offsetHorizontalRight, graphTopTooltip); page.Canvas.DrawText("默默无闻", wingdings, null, gray, bounds.Left, graphTopTooltip - 6, 36, PDFTextAlign.Center);
            page.Canvas.DrawLine(lightGrayPen, bounds.Left + offsetHorizontalLeft, padding, bounds.Right - offsetHorizontalRight, padding);
            page.Canvas.DrawText("中等", wingdings, null, gray, bounds.Left, padding - 6, 36, PDFTextAlign.Center);
            page.Canvas.DrawLine(gainsboroPenTooltips, bounds.Left + offsetHorizontalLeft, graphBottomTooltip, bounds.Right - offsetHorizontalRight, graphBottomTooltip);
            page.Canvas.DrawText("默默无闻", wingdings, null, gray, bounds.Left, graphBottomTooltip - 6, 36, PDFTextAlign.Center);
            page.Canvas.DrawLine(gainsboroPen, bounds.Left + offsetHorizontalLeft, graphBottom, bounds.Right - offsetHorizontalRight, graphBottom);
            page.Canvas.DrawText("困难", wingdings, null, gray, bounds.Left, graphBottom - 6, 36, PDFTextAlign.Center);
            page.Canvas.DrawLine(lightGrayPen, bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);
            #endregion

            #region Draw the dataset
            string[] dataset = legend.Split(';');
            int row = 0;
            foreach (string s in dataset)
            {
                // Empty segments, such as one after a trailing ';', are skipped before row
                // advances, so they use up no colour.
                if (s.Length < 1) continue;
                string[] coordinates = s.Split(',');
                Color c = Color.Silver;
                // Only the first seven drawn series get their own colour. Any after that are drawn
                // in Silver.
                if (crayons.Length > row) c = crayons[row];
                // A series with fewer than two comma-separated entries is not drawn and does not
                // advance row.
                if (coordinates.Length < 2) continue;
                PDFPen pen = new PDFPen(new PDFRgbColor(c), 2);
                PDFBrush brush = new PDFBrush(new PDFRgbColor(c));
                // The horizontal step is capped at 50. With Width 520 and four entries, (520 - 40
                // - 80) / 4 = 100, so 50 is used. The count includes entries that are skipped
                // below.
                double width = Math.Min((bounds.Width - offsetHorizontalLeft - offsetHorizontalRight) / coordinates.Length, 50);
                double posX = bounds.Left + offsetHorizontalLeft;
                List<PDFPoint> points = new List<PDFPoint>();
                foreach (string coord in coordinates)
                {
                    if (coord.Length <= 1) continue;
                    // The last character of each entry is a flag and the rest is the number.
                    // "0.51" gives the value 0.5 with flag "1", which draws a filled point.
                    string value = coord.Substring(0, coord.Length - 1);
                    string predictedDataPoint = coord[coord.Length - 1].ToString();
                    double percentage = Convert.ToDouble(value);
                    if (double.IsNaN(percentage)) percentage = 0;
                    double x = posX;
                    // Values are clamped to [0,1] and inverted, so 1 lands on bounds.Top and 0 on
                    // bounds.Bottom. With Top 100, Height 200 and 0.25, y is 100 + 200 * 0.75 =
                    // 250.
                    double y = bounds.Top + bounds.Height * (1 - Math.Min(Math.Max(percentage, 0), 1));
                    points.Add(new PDFPoint(x, y));
                    page.Canvas.DrawEllipse(pen, predictedDataPoint == "1" ? brush : null, x - 3, y - 3, 6, 6, 0);
                    posX += width;
                }
                page.Canvas.DrawLines(pen, points.ToArray());
                row += 1;
            }
            #endregion
            #region Draw the footer
            string[] fs = footer.Split(';');
            PDFTextFormatOptions alignment = new PDFTextFormatOptions();
            alignment.Align = PDFTextAlign.Right;
            alignment.ClipText = PDFClipText.ClipOnWords;
            double _footerTop = bounds.Top;
            row = 0;
            foreach (string f in fs)
            {
                Color c = Color.Black;
                // Footer entries take colours by position, so the nth entry matches the nth drawn
                // series only while no series was skipped. Entries past seven are Black.
                if (crayons.Length > row) c = crayons[row];
                PDFBrush brush = new PDFBrush(new PDFRgbColor(c));
                // Each entry gets a 20-high box in the 80-wide right margin, stacked downward from
                // the top. Empty entries still take a slot.
                page.Canvas.DrawTextBox(f, wingdings, null, brush, bounds.Right - offsetHorizontalRight, _footerTop, offsetHorizontalRight, 20, alignment);
                _footerTop += 20;
                row += 1;
            }
            #endregion
        }
    }
}
