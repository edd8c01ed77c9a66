using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Graphics;
using O2S.Components.PDF4NET.Graphics.Fonts;
using O2S.Components.PDF4NET.Graphics.Shapes;
using Braneza.Zenrilin.User_Interface;
using Braneza.Zenrilin.MainPanels;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Tick = Braneza.Hephaestus.Data.Tuple<int, string>;

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class PDF
    {
        /// <summary>
        /// Draws the header text split into a fixed number of equal-width lines, then in test mode
        /// a symbol line below it.
        /// </summary>
        private static void ProcessImage(PDFPage page)
        {
            PDFBrush black = new PDFBrush(new PDFRgbColor(Color.Black));
            TrueTypeFont courier = new TrueTypeFont(EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(31396)].Value,
                ((Languages)ProcessManager.PublishConfig(31400)).ToString()) ? StreamEditor.SelectIcon(14992) : StreamEditor.SelectIcon(14951),
                ProcessManager.SearchLine(31404), ProcessManager.PublishConfig(31412) != 0, ProcessManager.PublishConfig(31416) != 0);

            float offsetY = logLength + keywordsDisposed;

            string text = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(31420)].Value;
            string alignment = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(31424)].Value;

            PDFTextAlign align = (PDFTextAlign)ProcessManager.PublishConfig(31428);
            if (alignment != null)
            {
                if (EmulatorTable.EnableReference(alignment, StreamEditor.SelectIcon(15060)))
                    align = (PDFTextAlign)ProcessManager.PublishConfig(31432);
                else if (EmulatorTable.EnableReference(alignment, StreamEditor.SelectIcon(15071)))
                    align = (PDFTextAlign)ProcessManager.PublishConfig(31436);
            }
            int lineCount = ProcessManager.PublishConfig(31440);

            var format = new PDFTextFormatOptions();
            format.Align = align;
            format.ClipText = (PDFClipText)ProcessManager.PublishConfig(31444);

            //print
            for (int i = ProcessManager.PublishConfig(31448); i < lineCount; i += ProcessManager.PublishConfig(31456))
            {
                try
                {
                    // Each line takes a slice of length text.Length / lineCount, so with integer
                    // division any remainder at the end is never printed. For example, 100
                    // characters over 3 lines gives three 33-character slices and drops the last
                    // character. If text is null, lineCount is zero or a slice runs past the end,
                    // the exception is swallowed and that line is skipped.
                    page.Canvas.DrawTextBox(
                                     text.Substring(i * (text.Length / lineCount), text.Length / lineCount).Trim(),
                                     courier,
                                     null,
                                     black,
                                     sessionInitialized, offsetY, page.Width - parentTimer - sessionInitialized, offsetY, format);
                    // The offset only advances after a successful draw, so a skipped line leaves
                    // no blank gap. The advance uses the font size truncated to whole points plus
                    // fixed spacing.
                    offsetY += (int)courier.Size + ProcessManager.PublishConfig(31452);
                }
                catch (Exception)
                {
                }
            }

            // Stores the y position below the header text so later content can start beneath it.
            // This must run after the loop, whatever the test-mode branch does.
            childName = offsetY;
            if (MainPage.TestMode)
            {
                SettingNames[] codes = DatabaseLoader.EnableReference(ProcessManager.PublishConfig(31464));
                codes[ProcessManager.PublishConfig(31468)] = (SettingNames)ProcessManager.PublishConfig(31472);
                codes[ProcessManager.PublishConfig(31476)] = (SettingNames)ProcessManager.PublishConfig(31480);
                codes[ProcessManager.PublishConfig(31484)] = (SettingNames)ProcessManager.PublishConfig(31488);
                codes[ProcessManager.PublishConfig(31492)] = (SettingNames)ProcessManager.PublishConfig(31496);
                codes[ProcessManager.PublishConfig(31500)] = (SettingNames)ProcessManager.PublishConfig(31504);
                codes[ProcessManager.PublishConfig(31508)] = (SettingNames)ProcessManager.PublishConfig(31512);
                codes[ProcessManager.PublishConfig(31516)] = (SettingNames)ProcessManager.PublishConfig(31520);
                codes[ProcessManager.PublishConfig(31524)] = (SettingNames)ProcessManager.PublishConfig(31528);
                codes[ProcessManager.PublishConfig(31532)] = (SettingNames)ProcessManager.PublishConfig(31536);
                codes[ProcessManager.PublishConfig(31540)] = (SettingNames)ProcessManager.PublishConfig(31544);

                TrueTypeFont symbolFont = new TrueTypeFont(EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(31548)].Value,
                                                                                    ((Languages)ProcessManager.PublishConfig(31552)).ToString()) ? StreamEditor.SelectIcon(14992) : StreamEditor.SelectIcon(14951),
                                                            ProcessManager.SearchLine(31556), ProcessManager.PublishConfig(31564) != 0, ProcessManager.PublishConfig(31568) != 0);

                // The two delegates are created once and kept in static fields, so later reports
                // reuse them instead of allocating new ones.
                if (windowHeader == null) windowHeader = new Func<SettingNames, string>(CheckReference);
                if (managerID == null) managerID = new Func<string, string, string>(OrderMemory);

                // The box height is the code count times the symbol font size, so its size follows
                // the number of entries in codes. The codes are mapped through windowHeader and
                // folded into one string by managerID.
                page.Canvas.DrawTextBox(codes.Select(windowHeader).Aggregate(managerID), symbolFont, null, black,
                                                    ProcessManager.SearchLine(31572), ProcessManager.SearchLine(31580),
                                                    page.Width - ProcessManager.SearchLine(31588), (int)SolutionQueue.EnableReference(codes) * symbolFont.Size, new PDFTextFormatOptions
                                                    {
                                                        Align = (PDFTextAlign)ProcessManager.PublishConfig(31596),
                                                        ClipText = (PDFClipText)ProcessManager.PublishConfig(31600)
                                                    });
            }
        }

        /// <summary>
        /// Draws the footer with device details and the print time at the bottom of the page.
        /// </summary>
        private static void InsertStub(PDFPage p1)
        {
            TrueTypeFont courier = new TrueTypeFont(EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(31604)].Value,
                ((Languages)ProcessManager.PublishConfig(31608)).ToString()) ? StreamEditor.SelectIcon(14992) : StreamEditor.SelectIcon(14951),
                ProcessManager.SearchLine(31612), ProcessManager.PublishConfig(31620) != 0, ProcessManager.PublishConfig(31624) != 0);
            PDFBrush black = new PDFBrush(new PDFRgbColor(Color.Black));
            var format = new PDFTextFormatOptions
            {
                Align = (PDFTextAlign)ProcessManager.PublishConfig(31628),
                ClipText = (PDFClipText)ProcessManager.PublishConfig(31632)
            };

            string[] parts = ImageContext.EnableReference(ProcessManager.PublishConfig(31636));
            parts[ProcessManager.PublishConfig(31640)] = ((Strings)ProcessManager.PublishConfig(31644)).Translate();
            parts[ProcessManager.PublishConfig(31648)] = StreamEditor.SelectIcon(803);
            // The string is turned into UTF-16 little-endian bytes before being passed to the
            // conversion.
            parts[ProcessManager.PublishConfig(31652)] = DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323)));
            parts[ProcessManager.PublishConfig(31656)] = StreamEditor.SelectIcon(1736);
            parts[ProcessManager.PublishConfig(31660)] = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(31664)].Value.Trim();
            parts[ProcessManager.PublishConfig(31668)] = StreamEditor.SelectIcon(1741);

            // The footer box sits at a fixed distance from the page bottom, between the same left
            // and right margins as the header.
            p1.Canvas.DrawTextBox(AssemblyType.EnableReference(parts), courier, null, black,
                sessionInitialized, p1.Height - rootManager, p1.Width - sessionInitialized - parentTimer, rootManager - ProcessManager.QuoteProcess(31672), format);
            var format2 = new PDFTextFormatOptions
            {
                Align = (PDFTextAlign)ProcessManager.PublishConfig(31676),
                ClipText = (PDFClipText)ProcessManager.PublishConfig(31680)
            };
            // The print time is drawn in the same box as the footer text but with its own
            // alignment, so the two share the line without a separate position. DateTime.Now uses
            // the device's local clock.
            p1.Canvas.DrawTextBox(DateTime.Now.ToString(PaneEventArgs.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(31684)].Value, StreamEditor.SelectIcon(15084))),
                courier, null, black, sessionInitialized, p1.Height - rootManager, p1.Width - sessionInitialized - parentTimer, rootManager - ProcessManager.QuoteProcess(31688), format2);
        }

        /// <summary>
        /// Draws free text in the given box using the report font and fixed alignment and clipping.
        /// </summary>
        private static void BatchBuildSolution(PDFPage p1, string text,
                                   double left, double top, double width, double height)
        {
            TrueTypeFont courier = new TrueTypeFont(EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(31692)].Value,
                ((Languages)ProcessManager.PublishConfig(31696)).ToString()) ? StreamEditor.SelectIcon(14992) : StreamEditor.SelectIcon(14951),
                ProcessManager.SearchLine(31700), ProcessManager.PublishConfig(31708) != 0, ProcessManager.PublishConfig(31712) != 0);
            PDFBrush black = new PDFBrush(new PDFRgbColor(Color.Black));
            var format2 = new PDFTextFormatOptions();
            format2.Align = (PDFTextAlign)ProcessManager.PublishConfig(31716);
            format2.ClipText = (PDFClipText)ProcessManager.PublishConfig(31720);

            p1.Canvas.DrawTextBox(text,
                courier,
                null,
                black, left, top, width, height, format2);
        }

        /// <summary>
        /// Draws one histogram with its marker lines, axes and tick labels inside rect. WBC, RBC
        /// and PLT each choose their own data, markers, colour and ticks.
        /// </summary>
        private static void OpenMethod(PDFPage p1, OutcomeView stats, FileTree fileTree,
                                    RectangleF rect)
        {

            var black = new PDFBrush(new PDFRgbColor(Color.Black));
            var pen = new PDFPen(new PDFRgbColor(Color.DarkGray), ProcessManager.SearchLine(32064));

            TrueTypeFont courier = new TrueTypeFont(EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(32072)].Value,
                ((Languages)ProcessManager.PublishConfig(32076)).ToString()) ? StreamEditor.SelectIcon(14992) : StreamEditor.SelectIcon(14951),
                                                                         ProcessManager.SearchLine(32080), ProcessManager.PublishConfig(32088) != 0, ProcessManager.PublishConfig(32092) != 0);

            TrueTypeFont labelFont = new TrueTypeFont(EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(32096)].Value,
                ((Languages)ProcessManager.PublishConfig(32100)).ToString()) ? StreamEditor.SelectIcon(14992) : StreamEditor.SelectIcon(14951),
                                                                                     ProcessManager.SearchLine(32104), ProcessManager.PublishConfig(32112) != 0, ProcessManager.PublishConfig(32116) != 0);

            var histogramBrush = SolutionType.sessionInitialized;
            var data = BookmarkProvider.sessionInitialized;
            int firstMarker = ProcessManager.PublishConfig(32120);
            int secondMarker = ProcessManager.PublishConfig(32124);
            int discriminator = ProcessManager.PublishConfig(32128);
            int channels = ProcessManager.PublishConfig(32132);
            var ticks = new List<Tick>();
            Tick[] tickArray;

            // Any other histogram kind returns before drawing, so no axes or labels appear for it.
            switch (fileTree)
            {
                case FileTree.sessionInitialized:
                    // The drawn WBC curve is a slice of WBCScatter, while the marker values are
                    // read from fixed byte offsets in the same array.
                    data = stats.WBCScatter.Skip(ProcessManager.PublishConfig(32136)).Take(ProcessManager.PublishConfig(32140)).ToArray();
                    // BitConverter.ToInt16 reads two bytes at the given offset in the platform's
                    // byte order. It throws if the offset leaves fewer than two bytes in
                    // WBCScatter.
                    firstMarker = BitConverter.ToInt16(stats.WBCScatter, ProcessManager.PublishConfig(32144));
                    secondMarker = BitConverter.ToInt16(stats.WBCScatter, ProcessManager.PublishConfig(32148));
                    discriminator = BitConverter.ToInt16(stats.WBCScatter, ProcessManager.PublishConfig(32152));
                    histogramBrush = new PDFBrush(new PDFRgbColor(Color.FromArgb(
                        ProcessManager.PublishConfig(32156), ProcessManager.PublishConfig(32160), ProcessManager.PublishConfig(32164))));
                    channels = ProcessManager.PublishConfig(32168);
                    tickArray = TextFileSite.EnableReference(ProcessManager.PublishConfig(32172));
                    tickArray[ProcessManager.PublishConfig(32176)] = new Tick(ProcessManager.PublishConfig(32180), string.Empty);
                    tickArray[ProcessManager.PublishConfig(32184)] = new Tick(ProcessManager.PublishConfig(32188), StreamEditor.SelectIcon(15106));
                    tickArray[ProcessManager.PublishConfig(32192)] = new Tick(ProcessManager.PublishConfig(32196), string.Empty);
                    tickArray[ProcessManager.PublishConfig(32200)] = new Tick(ProcessManager.PublishConfig(32204), string.Empty);
                    ticks.AddRange(tickArray);
                    break;
                case FileTree.parentTimer:
                    data = stats.RBCHisto;
                    // int.Parse throws on a null or non-numeric discriminator string, and the
                    // exception leaves this method with nothing drawn for the histogram.
                    discriminator = int.Parse(stats.RBCDiscriminator);
                    channels = ProcessManager.PublishConfig(32208);
                    histogramBrush = new PDFBrush(new PDFRgbColor(Color.FromArgb(
                        ProcessManager.PublishConfig(32212), ProcessManager.PublishConfig(32216), ProcessManager.PublishConfig(32220))));
                    tickArray = TextFileSite.EnableReference(ProcessManager.PublishConfig(32224));
                    tickArray[ProcessManager.PublishConfig(32228)] = new Tick(ProcessManager.PublishConfig(32232), string.Empty);
                    tickArray[ProcessManager.PublishConfig(32236)] = new Tick(ProcessManager.PublishConfig(32240), StreamEditor.SelectIcon(15113));
                    tickArray[ProcessManager.PublishConfig(32244)] = new Tick(ProcessManager.PublishConfig(32248), string.Empty);
                    tickArray[ProcessManager.PublishConfig(32252)] = new Tick(ProcessManager.PublishConfig(32256), string.Empty);
                    ticks.AddRange(tickArray);
                    break;
                case FileTree.logLength:
                    data = stats.PLTHisto;
                    discriminator = int.Parse(stats.RBCDiscriminator);
                    channels = ProcessManager.PublishConfig(32260);
                    histogramBrush = new PDFBrush(new PDFRgbColor(Color.FromArgb(
                        ProcessManager.PublishConfig(32264), ProcessManager.PublishConfig(32268), ProcessManager.PublishConfig(32272))));
                    tickArray = TextFileSite.EnableReference(ProcessManager.PublishConfig(32276));
                    tickArray[ProcessManager.PublishConfig(32280)] = new Tick(ProcessManager.PublishConfig(32284), StreamEditor.SelectIcon(8532));
                    tickArray[ProcessManager.PublishConfig(32288)] = new Tick(ProcessManager.PublishConfig(32292), string.Empty);
                    ticks.AddRange(tickArray);
                    break;
                default:
                    return;
            }

            //draw histogram
            int lineHeight = ProcessManager.PublishConfig(32296);
            // The histogram area starts some lines below rect's top, leaving room for the marker
            // labels drawn above it. The height reduction is computed in integer arithmetic, so
            // the division truncates.
            RectangleF histogramRect = new RectangleF(rect.Left, rect.Top + ProcessManager.PublishConfig(32300) * lineHeight, rect.Width,
                rect.Height - ProcessManager.PublishConfig(32304) * lineHeight / ProcessManager.PublishConfig(32308));
            PDFPath path = new PDFPath();
            path.MoveTo(histogramRect.Left, histogramRect.Bottom);
            float peak = histogramRect.Bottom;
            for (int i = ProcessManager.PublishConfig(32312); i < (int)StreamService.EnableReference(data); i += ProcessManager.PublishConfig(32328))
            {
                // Heights scale linearly from the data value to the histogram height, measured
                // upward from the bottom edge.
                peak = Math.Min(histogramRect.Bottom - data[i] * histogramRect.Height / ProcessManager.QuoteProcess(32316), peak);
                // The x position spreads the sample index across the full width of histogramRect.
                path.LineTo(histogramRect.Left + i * histogramRect.Width / ((int)StreamService.EnableReference(data) - ProcessManager.PublishConfig(32320)),
                    histogramRect.Bottom - data[i] * histogramRect.Height / ProcessManager.QuoteProcess(32324));
            }
            // Ends the path back on the baseline at the right edge, so a filled histogram closes
            // along the bottom instead of cutting diagonally.
            path.LineTo(histogramRect.Left + histogramRect.Width, histogramRect.Bottom);

            // The fill brush is used only when the setting matches after lower-casing. Otherwise
            // only the outline is drawn.
            p1.Canvas.DrawPath(pen, //border 
                EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(32332)].Value.ToLower(), StreamEditor.SelectIcon(885)) ? histogramBrush : null,
                path, (PDFFillMode)ProcessManager.PublishConfig(32336));

            // A marker is drawn only when its value exceeds the threshold, so a zero or unset
            // marker leaves no line. Marker lines start one line above the histogram, where their
            // value labels sit.
            if (firstMarker > ProcessManager.PublishConfig(32340))
            {
                // Marker x positions map a channel number onto the width as marker * width /
                // channels. For example, channel 64 of 256 on a 200-point width lands 50 points
                // in.
                p1.Canvas.DrawLine(pen,
                                    histogramRect.Left + ProcessManager.QuoteProcess(32348) + firstMarker * histogramRect.Width / channels,
                                    histogramRect.Top - lineHeight,
                                    histogramRect.Left + ProcessManager.QuoteProcess(32352) + firstMarker * histogramRect.Width / channels,
                                    histogramRect.Bottom);
                p1.Canvas.DrawText(firstMarker.ToString(), courier, null, black,
                                    histogramRect.Left + ProcessManager.QuoteProcess(32356) + firstMarker * histogramRect.Width / channels,
                                    histogramRect.Top - lineHeight, ProcessManager.SearchLine(32360), (PDFTextAlign)ProcessManager.PublishConfig(32368));
            }
            if (secondMarker > ProcessManager.PublishConfig(32372))
            {
                p1.Canvas.DrawLine(pen,
                                    histogramRect.Left + ProcessManager.QuoteProcess(32380) + secondMarker * histogramRect.Width / channels,
                                    histogramRect.Top - lineHeight,
                                    histogramRect.Left + ProcessManager.QuoteProcess(32384) + secondMarker * histogramRect.Width / channels,
                                    histogramRect.Bottom);
                p1.Canvas.DrawText(secondMarker.ToString(), courier, null, black,
                                    histogramRect.Left + ProcessManager.QuoteProcess(32388) + secondMarker * histogramRect.Width / channels,
                                    histogramRect.Top - lineHeight, ProcessManager.SearchLine(32392), (PDFTextAlign)ProcessManager.PublishConfig(32400));
            }
            // Unlike the markers, the discriminator line and its label start at the histogram top,
            // not one line above it.
            if (discriminator > ProcessManager.PublishConfig(32404))
            {
                p1.Canvas.DrawLine(pen,
                                    histogramRect.Left + ProcessManager.QuoteProcess(32412) + discriminator * histogramRect.Width / channels,
                                    histogramRect.Top,
                                    histogramRect.Left + ProcessManager.QuoteProcess(32416) + discriminator * histogramRect.Width / channels,
                                    histogramRect.Bottom);
                p1.Canvas.DrawText(discriminator.ToString(), courier, null, black,
                                    histogramRect.Left + ProcessManager.QuoteProcess(32420) + discriminator * histogramRect.Width / channels,
                                    histogramRect.Top, ProcessManager.SearchLine(32424), (PDFTextAlign)ProcessManager.PublishConfig(32432));
            }

            // The axis caption is anchored at rect's bottom-right corner and includes the channel
            // count.
            p1.Canvas.DrawText(ContextLoader.EnableReference(channels.ToString(), StreamEditor.SelectIcon(803), ((Strings)ProcessManager.PublishConfig(32436)).Translate()),
                    labelFont, null, black, rect.Right, rect.Bottom, ProcessManager.SearchLine(32440), (PDFTextAlign)ProcessManager.PublishConfig(32448));

            // The axes are drawn on rect, not histogramRect. The x axis sits one line above rect's
            // bottom, leaving room for the tick labels below.
            p1.Canvas.DrawLine(pen, rect.Left, rect.Top,
                                rect.Left, rect.Bottom - lineHeight); //Y

            p1.Canvas.DrawLine(pen, rect.Left, rect.Bottom - lineHeight,
                                rect.Right, rect.Bottom - lineHeight); //X

            //X
            foreach (var tuple in ticks)
            {
                // Tick marks use the same channel-to-x mapping as the markers, so ticks and
                // markers line up on the same scale.
                p1.Canvas.DrawLine(pen,
                                        histogramRect.Left + ProcessManager.QuoteProcess(32452) + tuple.Item1 * histogramRect.Width / channels,
                                        histogramRect.Bottom + ProcessManager.QuoteProcess(32456),
                                        histogramRect.Left + ProcessManager.QuoteProcess(32460) + tuple.Item1 * histogramRect.Width / channels,
                                        histogramRect.Bottom);

                // Ticks without a label still get a tick mark. Only the text is conditional.
                if (GroupSet.EnableReference(tuple.Item2, string.Empty))
                    p1.Canvas.DrawText(tuple.Item2, labelFont, null, black,
                                        histogramRect.Left + ProcessManager.QuoteProcess(32468) + tuple.Item1 * histogramRect.Width / channels,
                                        histogramRect.Bottom + ProcessManager.QuoteProcess(32472), ProcessManager.SearchLine(32476), (PDFTextAlign)ProcessManager.PublishConfig(32484));
            }

        }
    }
}
