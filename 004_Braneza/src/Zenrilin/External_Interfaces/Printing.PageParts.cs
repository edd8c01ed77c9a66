using System;
using System.Collections.Generic;
using System.Text;
using Braneza.Hermes.Print;
using System.Drawing;
using Braneza.Hephaestus.Data;
using System.Windows.Forms;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;
using Braneza.Zenrilin.MainPanels;

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class Printing : IDisposable
    {
        private static Bitmap DrawGraph(LJIndividualView View, int Height)
        {
            // Charts are drawn only when the target parses to a positive number; otherwise the
            // shared blank image is returned, and the caller must not dispose it as if it were a
            // new bitmap.
            if (string.IsNullOrEmpty(View.Target) || Convert.ToDouble(View.Target) <= 0) return Common.blank;

            int imageWidth = Height;
            // Height is scaled by 72 / 2.56 = 28.125 and divided by 150, so Height 1000 gives an
            // image 187 pixels high and 1000 wide.
            int imageHeight = (int)(Height * (72 / 2.56) / 150);

            double rightTextSize = 40;
            double leftTextSize = 60;

            // These positions use integer division before being converted to double. With
            // imageHeight 187 the lines sit at 18, 37, 62, 80 and 99.
            double topMargin = imageHeight / 10;
            double bottomMargin = imageHeight * 2 / 10;
            double graphHeight = imageHeight / 3;
            double optGraphHeight = imageHeight / 10 + graphHeight;
            double aGraphHeight = imageHeight * 1 / 5 + graphHeight;

            Bitmap Backup = new Bitmap(imageWidth, imageHeight, System.Drawing.Imaging.PixelFormat.Format32bppRgb);

            Font smallText = new Font("Arial", 8, FontStyle.Regular);
            Font largeText = new Font("Arial", 10, FontStyle.Bold);
            SolidBrush Brush = new SolidBrush(System.Drawing.Color.Black);
            Graphics backup = Graphics.FromImage(Backup);

            try
            {
                backup.Clear(Color.White);

                Pen thinPen = new Pen(Color.Black, 3);
                try
                {
                    thinPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    backup.DrawLine(thinPen, 80, 8, imageWidth, 7);
                    thinPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    backup.DrawLine(thinPen, (int)leftTextSize, (int)topMargin, (int)(imageWidth - rightTextSize), (int)topMargin);
                    backup.DrawString("3 CV", smallText, Brush, 10, (float)topMargin - 20);
                    backup.DrawLine(thinPen, (int)leftTextSize, (int)bottomMargin, (int)(imageWidth - rightTextSize), (int)bottomMargin);
                    backup.DrawString("2 CV", smallText, Brush, 10, (float)bottomMargin - 20);

                    thinPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    backup.DrawLine(thinPen, (int)leftTextSize, (int)(graphHeight), (int)(imageWidth - rightTextSize), (int)(graphHeight));
                    backup.DrawString("CV", smallText, Brush, 10, (float)(graphHeight) - 20);

                    thinPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    backup.DrawLine(thinPen, (int)leftTextSize, (int)(optGraphHeight), (int)(imageWidth - rightTextSize), (int)(optGraphHeight));
                    backup.DrawString("2 CV", smallText, Brush, 10, (float)(optGraphHeight) - 20);
                    backup.DrawLine(thinPen, (int)leftTextSize, (int)(aGraphHeight), (int)(imageWidth - rightTextSize), (int)(aGraphHeight));
                    backup.DrawString("3 CV", smallText, Brush, 10, (float)(aGraphHeight) - 20);
                    thinPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    backup.DrawLine(thinPen, 22, imageHeight - 3, imageWidth, imageHeight - 3);

                    string[] Split = View.LJPoints.Split('*');
                    // Spacing divides the plot width by every entry, including entries skipped
                    // below, and is capped at 50 pixels. For example, a 1000-pixel-wide image with
                    // 30 entries gives (1000 - 40 - 60) / 30 = 30.
                    double Increment = Math.Min((imageWidth - rightTextSize - leftTextSize) / Split.Length, 50);
                    double x = leftTextSize;
                    List<Point> points = new List<Point>();
                    foreach (string Entry in Split)
                    {
                        // Entries are only read when they have at least three characters. The last
                        // character is a code, and the rest is parsed as the value. Shorter
                        // entries do not advance x.
                        if (Entry.Length <= 2) continue;
                        string TargetString = Entry.Substring(0, Entry.Length - 1);
                        string TargetCode = Entry[Entry.Length - 1].ToString();

                        double xpos = x;
                        double y = Convert.ToDouble(TargetString);
                        if (double.IsNaN(y)) y = 0;
                        // Values are clamped to the range -90 to 90 and mapped linearly across the
                        // full image height. 90 maps to the bottom edge, -90 to the top, and 0 to
                        // the middle, so with imageHeight 187 a value of 45 lands at y 140.
                        double ypos = imageHeight - (imageHeight * (90 - Math.Min(Math.Max(y, -90), 90)) / 180);
                        points.Add(new Point((int)xpos, (int)ypos));
                        // Points coded RED are drawn filled, and all other points as outlines.
                        if (TargetCode == TargetCodes.RED)
                            backup.FillEllipse(Brush, (int)xpos - 2, (int)ypos - 2, 4, 4);
                        else
                            backup.DrawEllipse(thinPen, (int)xpos - 2, (int)ypos - 2, 4, 4);
                        x += Increment;
                    }
                    // All kept entries are joined in the order they appear in the point list.
                    if (points.Count > 1) backup.DrawLines(thinPen, points.ToArray());

                    int headerheight = 100;
                    backup.DrawString(View.Name, largeText, Brush, new RectangleF((float)(imageWidth - rightTextSize + 2), 0, (float)rightTextSize, headerheight));
                    backup.DrawString(View.CV, largeText, Brush, new RectangleF((float)(imageWidth - rightTextSize + 2), headerheight, (float)rightTextSize, headerheight));
                    if (View.Target.Length > 0)
                    {
                        backup.DrawString(TranslateExtension.Translate(Strings.Target), largeText, Brush, new RectangleF((float)(imageWidth - rightTextSize + 2), 100, (float)rightTextSize, headerheight));
                        backup.DrawString(View.Target, largeText, Brush, new RectangleF((float)(imageWidth - rightTextSize + 2), 100 + headerheight, (float)rightTextSize, headerheight));
                        // Unit strings can carry the characters 1 and 2 as markers. The markers
                        // are shown as '|' in the unit text, and a small mark is drawn after the
                        // text that comes before each marker.
                        int UStart = View.Unit.IndexOf(Convert.ToChar(1));
                        int UEnd = View.Unit.IndexOf(Convert.ToChar(2));
                        backup.DrawString(View.Unit.Replace(Convert.ToChar(1), '|').Replace(Convert.ToChar(2), '|'), largeText, Brush,
                        new RectangleF((float)(imageWidth - rightTextSize + 2), 200 + 2 * headerheight, (float)rightTextSize, headerheight));
                        if (UStart != -1)
                        {
                            Font superScript = new Font("Arial", 5, FontStyle.Regular);
                            // Measuring the text in front of the marker in the same bold font
                            // places the mark just after it.
                            SizeF stringSize = backup.MeasureString(View.Unit.Substring(0, UStart), largeText);
                            backup.DrawString("+", superScript, Brush, new RectangleF((float)(imageWidth - rightTextSize + 2 + stringSize.Width), 200 + (2 * headerheight), (float)rightTextSize, headerheight));
                        }
                        if (UEnd != -1)
                        {
                            Font subScript = new Font("Arial", 5, FontStyle.Regular);
                            SizeF stringSize = backup.MeasureString(View.Unit.Substring(0, UEnd), largeText);
                            backup.DrawString("=", subScript, Brush, new RectangleF((float)(imageWidth - rightTextSize + 2 + stringSize.Width), 200 + (3 * headerheight), (float)rightTextSize, headerheight));
                        }
                    }
                    // The mean block repeats the unit handling of the target block, but at rows
                    // lower down the right column.
                    if (View.Mean.Length > 0)
                    {
                        backup.DrawString(TranslateExtension.Translate(Strings.Mean), largeText, Brush, new RectangleF((float)(imageWidth - rightTextSize + 2), 600, (float)rightTextSize, headerheight));
                        backup.DrawString(View.Mean, largeText, Brush, new RectangleF((float)(imageWidth - rightTextSize + 2), 600 + headerheight, (float)rightTextSize, headerheight));
                        int MStart = View.Unit.IndexOf(Convert.ToChar(1));
                        int MEnd = View.Unit.IndexOf(Convert.ToChar(2));
                        backup.DrawString(View.Unit.Replace(Convert.ToChar(1), '|').Replace(Convert.ToChar(2), '|'), largeText, Brush, new RectangleF((float)(imageWidth - rightTextSize + 2), 200 + 6 * headerheight, (float)rightTextSize, headerheight));
                        if (MStart != -1)
                        {
                            Font superScript = new Font("Arial", 5, FontStyle.Regular);
                            SizeF stringSize = backup.MeasureString(View.Unit.Substring(0, MStart), largeText);
                            backup.DrawString("+", superScript, Brush, new RectangleF((float)(imageWidth - rightTextSize + 2 + stringSize.Width), 200 + (6 * headerheight), (float)rightTextSize, headerheight));
                        }
                        if (MEnd != -1)
                        {
                            Font subScript = new Font("Arial", 5, FontStyle.Regular);
                            SizeF stringSize = backup.MeasureString(View.Unit.Substring(0, MEnd), largeText);
                            backup.DrawString("=", subScript, Brush, new RectangleF((float)(imageWidth - rightTextSize + 2 + stringSize.Width), 200 + (7 * headerheight), (float)rightTextSize, headerheight));
                        }
                    }
                }
                finally { if (thinPen != null) thinPen.Dispose(); }
            }
            finally { if (backup != null) backup.Dispose(); }

            return Backup;
        }

        private static Bitmap DrawHeader(int Width, int Height)
        {
            Bitmap Backup = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            // Text uses the space below logLength, so Height must exceed logLength for any row to
            // be drawn.
            int textHeight = Height - logLength;
            Font smallText = new Font("Arial", 10, FontStyle.Regular);
            SolidBrush Brush = new SolidBrush(System.Drawing.Color.Black);
            Graphics backup = Graphics.FromImage(Backup);

            try
            {
                backup.Clear(Color.White);

                Pen thinPen = new Pen(Color.Black, 3);
                try
                {
                    string Alignment = Settings.Instance[SettingNames.NotePadAlignment].Value;
                    // The header flip setting is parsed case-insensitively. Any value other than
                    // Left or Right centres the text.
                    PrintoutHeaderAlignments newAlignment =
                        (PrintoutHeaderAlignments)Enum.Parse(typeof(PrintoutHeaderAlignments), Settings.Instance[SettingNames.PrintoutHeaderAlignment].Value, true);
                    StringFormat sf;
                    sf = new StringFormat();
                    sf.FormatFlags = StringFormatFlags.NoWrap;
                    switch (newAlignment)
                    {
                        default: sf.Alignment = StringAlignment.Center; break;
                        case PrintoutHeaderAlignments.Left: sf.Alignment = StringAlignment.Near; break;
                        case PrintoutHeaderAlignments.Right: sf.Alignment = StringAlignment.Far; break;
                    }

                    // The setting text is cut into four equal slices, one per row, the last taking
                    // the remainder. With length 43 the slices hold 10, 10, 10 and 13 characters.
                    int textBits = 4;
                    for (int i = 0; i < textBits; i++)
                    {
                        // A failing row is skipped so the remaining rows can still be drawn.
                        try
                        {
                            backup.DrawString(Alignment.Substring(i * (Alignment.Length / textBits), i == textBits - 1 ? Alignment.Length - i * (Alignment.Length / textBits) : Alignment.Length / textBits).Trim(), smallText,
                                Brush, new RectangleF(2, logLength + i * textHeight / textBits, Width, textHeight / textBits), sf);
                        }
                        catch (Exception) { }
                    }
                }
                finally { if (thinPen != null) thinPen.Dispose(); }
            }
            finally { if (backup != null) backup.Dispose(); }

            return Backup;
        }

        private static Bitmap DrawFooter(int Width, int Height)
        {
            Bitmap Backup = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            // Font size rises in steps of 5 for each full 20 pixels of height, so Height 45 gives
            // size 10.
            Font smallText = new Font("Arial", 5 * (Height / 20), FontStyle.Regular);
            SolidBrush Brush = new SolidBrush(System.Drawing.Color.Black);
            Graphics backup = Graphics.FromImage(Backup);

            try
            {
                backup.Clear(Color.White);

                Pen thinPen = new Pen(Color.Black, 3);
                try
                {
                    StringFormat PageNum; PageNum = new StringFormat();
                    PageNum.LineAlignment = StringAlignment.Near; PageNum.Alignment = StringAlignment.Center;

                    // The page text has its "xxx" placeholder replaced by the page number "1",
                    // passed through the current CYSAFEN string conversion.
                    backup.DrawString(TranslateExtension.Translate(Strings.Page).Replace("xxx", DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes("1"))),
                    smallText, Brush, new RectangleF(0, 0, Width, Height), PageNum);

                    // The date shares the page number's rectangle but is aligned to the far side
                    // so the two do not overlap.
                    StringFormat DateAl; DateAl = new StringFormat();
                    DateAl.LineAlignment = StringAlignment.Near; DateAl.Alignment = StringAlignment.Far;

                    backup.DrawString(MainPage.QuoteEditor(DateTime.Now),
                    smallText, Brush, new RectangleF(0, 0, Width, Height), DateAl);
                }
                finally { if (thinPen != null) thinPen.Dispose(); }
            }
            finally { if (backup != null) backup.Dispose(); }

            return Backup;
        }

        private static Bitmap ProcessImage(PCLPrinter Printer, OutcomeView View, int height)
        {
            // Printout format names are matched case-insensitively. Chart (Format1) and Table
            // (Format2) had their own views and every other format the calculation view; of these
            // generations of the body one is built, InsertStub (Printing.OutcomeBody), and draws them all.
            PrintoutFormats newFormat = (PrintoutFormats)Enum.Parse(typeof(PrintoutFormats), Settings.Instance[SettingNames.PrintoutFormat].Value, true);
            switch (newFormat)
            {
                case PrintoutFormats.Format1:
                    return InsertStub(Printer, View, height);
                case PrintoutFormats.Format2:
                    return InsertStub(Printer, View, height);
                default:
                    return InsertStub(Printer, View, height);
            }
        }
    }
}
