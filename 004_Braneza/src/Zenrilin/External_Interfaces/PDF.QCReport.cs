#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Thalia.CYSAFEN;
using Braneza.Zenrilin.MainPanels;
using static Braneza.Zenrilin.MainPanels.QCCalibration;
using Braneza.Zenrilin.User_Interface;
using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Graphics;
using O2S.Components.PDF4NET.Graphics.Fonts;
using O2S.Components.PDF4NET.Graphics.Shapes;

#endregion

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class PDF
    {
        private static void CloseControl(PDFDocument document, OutcomeView outcomeView)
        {
            // This page is added with the default size and orientation, unlike the two report
            // pages below.
            var page = document.AddPage();

            // The font file chosen depends on whether the language setting matches a specific
            // language. The other font options come from configuration.
            var font =
                new TrueTypeFont(EmulatorTable.EnableReference(
                                     Settings.Instance[(SettingNames) ProcessManager.PublishConfig(34088)].Value,
                                     ((Languages) ProcessManager.PublishConfig(34092)).ToString())
                                     ? StreamEditor.SelectIcon(14992)
                                     : StreamEditor.SelectIcon(14951),
                                 ProcessManager.SearchLine(34096),
                                 ProcessManager.PublishConfig(34104) != 0,
                                 ProcessManager.PublishConfig(34108) != 0);

            var brush = new PDFBrush();

            var canvas = page.Canvas;
            // The header text is assembled from pieces placed by configured index. Each index must
            // lie within the array that was created, or the assignment throws.
            string[] parts = ImageContext.EnableReference(ProcessManager.PublishConfig(34112));
            parts[ProcessManager.PublishConfig(34116)] = StreamEditor.SelectIcon(15127);
            parts[ProcessManager.PublishConfig(34120)] =
                DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current,
                                                 Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(15238)));
            parts[ProcessManager.PublishConfig(34124)] = StreamEditor.SelectIcon(803);
            parts[ProcessManager.PublishConfig(34128)] =
                DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current,
                                                 Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323)));
            parts[ProcessManager.PublishConfig(34132)] = StreamEditor.SelectIcon(15253);
            // The test identifier takes the final slot, so it is always shown as given.
            parts[ProcessManager.PublishConfig(34136)] = outcomeView.ID;
            canvas.DrawText(AssemblyType.EnableReference(parts),
                            font, null, brush,
                            ProcessManager.SearchLine(34140),
                            ProcessManager.SearchLine(34148),
                            ProcessManager.SearchLine(34156),
                            (PDFTextAlign) ProcessManager.PublishConfig(34164));
        }

        private static void SaveMenu(PDFDocument document, QCTargetView targetView,
                                     List<KeyValuePair<LineChartTypes, string>> chartValues,
                                     List<KeyValuePair<LineChartTypes,
                                         string>> chartLabels,
                                     ProgressDelegate progress)
        {
            var radarPage = document.AddPage();
            radarPage.Size = (PDFPageSize) ProcessManager.PublishConfig(34168);
            radarPage.Orientation = (PDFPageOrientation) ProcessManager.PublishConfig(34172);

            var chartPage = document.AddPage();
            chartPage.Size = (PDFPageSize) ProcessManager.PublishConfig(34176);
            chartPage.Orientation = (PDFPageOrientation) ProcessManager.PublishConfig(34180);

            // Both centre coordinates come from the page height alone, so the chart placement
            // depends only on the page height.
            var center = new Point((int) (radarPage.Height / ProcessManager.SearchLine(34184)),
                                   (int) (radarPage.Height / ProcessManager.SearchLine(34192)));
            // The radius is a fraction of the page height, minus a multiple of logLength, so the
            // outermost ring stays clear of that reserved band.
            var radius =
                (int) (radarPage.Height * ProcessManager.SearchLine(34200) / ProcessManager.SearchLine(34208)
                       - PDF.logLength * ProcessManager.QuoteProcess(34216));

            var font =
                new TrueTypeFont(EmulatorTable.EnableReference(
                                     Settings.Instance[(SettingNames) ProcessManager.PublishConfig(34220)].Value,
                                     ((Languages) ProcessManager.PublishConfig(34224)).ToString())
                                     ? StreamEditor.SelectIcon(14992)
                                     : StreamEditor.SelectIcon(14951),
                                 ProcessManager.SearchLine(34228),
                                 ProcessManager.PublishConfig(34236) != 0,
                                 ProcessManager.PublishConfig(34240) != 0);
            var textBrush = new PDFBrush(new PDFRgbColor(Color.Black));
            var gridPen = new PDFPen(new PDFRgbColor(Color.Gray), ProcessManager.SearchLine(34244))
            {
                DashStyle = (PDFDashStyle) ProcessManager.PublishConfig(34252)
            };
            var axisPen = new PDFPen(new PDFRgbColor(Color.Gainsboro), ProcessManager.SearchLine(34256))
            {
                DashStyle = (PDFDashStyle) ProcessManager.PublishConfig(34264)
            };

            // The parameter set used follows a setting. One branch counts the reduced WBC, RBC and
            // PLT lists and the other counts the full lists, so the number of axes must match the
            // number of values in each data line.
            int parameterCount = EmulatorTable.EnableReference(
                Settings.Instance[(SettingNames) ProcessManager.PublishConfig(34268)].Value,
                ((QCParameters) ProcessManager.PublishConfig(34272)).ToString()) ?
                (int) TreeNodeHelper.EnableReference(WBCParameters) + (int) TreeNodeHelper.EnableReference(RBCParameters) + (int) TreeNodeHelper.EnableReference(PLTParameters) :
                (int) TreeNodeHelper.EnableReference(WBCAllParameters) + (int) TreeNodeHelper.EnableReference(RBCAllParameters) + (int) TreeNodeHelper.EnableReference(PLTAllParameters);

            // parameterCount is a divisor here and for every later angle step. It is the sum of
            // three parameter counts, so it is zero only if all three are empty, and in that case
            // the step becomes infinite or NaN.
            double angleStep = ProcessManager.SearchLine(34276) / parameterCount;
            // innerRadius and middleRadius split each axis into three bands. The axis pen draws
            // the inner and outer bands and the grid pen draws the middle band between them.
            double innerRadius = radius / ProcessManager.PublishConfig(34284);
            double middleRadius = radius * ProcessManager.PublishConfig(34288) / ProcessManager.PublishConfig(34292);
            var axis = ProcessManager.PublishConfig(34296);
            // One pass per axis draws the spoke in three segments, then the short arc pieces at
            // the three radii that reach toward the neighbouring axes.
            while (axis < parameterCount)
            {
                // Each pass sets the dash styles again because the second half of the pass changes
                // them. Without the reset, the next spoke would be drawn with the arc styles.
                gridPen.DashStyle = (PDFDashStyle) ProcessManager.PublishConfig(34300);
                axisPen.DashStyle = (PDFDashStyle) ProcessManager.PublishConfig(34304);

                var cos = Math.Cos(axis * angleStep - ProcessManager.SearchLine(34308));
                var sin = Math.Sin(axis * angleStep - ProcessManager.SearchLine(34316));

                radarPage.Canvas.DrawLine(axisPen,
                                          center.X,
                                          center.Y,
                                          center.X + innerRadius * cos,
                                          center.Y + innerRadius * sin);
                radarPage.Canvas.DrawLine(axisPen,
                                          center.X + middleRadius * cos,
                                          center.Y + middleRadius * sin,
                                          center.X + radius * cos,
                                          center.Y + radius * sin);

                radarPage.Canvas.DrawLine(gridPen,
                                          center.X + innerRadius * cos,
                                          center.Y + innerRadius * sin,
                                          center.X + middleRadius * cos,
                                          center.Y + middleRadius * sin);

                gridPen.DashStyle = (PDFDashStyle) ProcessManager.PublishConfig(34324);
                axisPen.DashStyle = (PDFDashStyle) ProcessManager.PublishConfig(34328);

                // The start and end angles are offset from the axis angle by configured amounts in
                // each direction, so each straight piece spans across the axis at that radius.
                double startCos = Math.Cos(axis * angleStep - ProcessManager.SearchLine(34332)
                                           + ProcessManager.SearchLine(34340)),
                       startSin = Math.Sin(axis * angleStep - ProcessManager.SearchLine(34348)
                                           + ProcessManager.SearchLine(34356)),
                       endCos = Math.Cos(axis * angleStep - ProcessManager.SearchLine(34364)
                                         - ProcessManager.SearchLine(34372)),
                       endSin = Math.Sin(axis * angleStep - ProcessManager.SearchLine(34380)
                                         - ProcessManager.SearchLine(34388));
                radarPage.Canvas.DrawLine(axisPen,
                                          center.X + radius * startCos,
                                          center.Y + radius * startSin,
                                          center.X + radius * endCos,
                                          center.Y + radius * endSin);
                radarPage.Canvas.DrawLine(gridPen,
                                          center.X + middleRadius * startCos,
                                          center.Y + middleRadius * startSin,
                                          center.X + middleRadius * endCos,
                                          center.Y + middleRadius * endSin);
                radarPage.Canvas.DrawLine(gridPen,
                                          center.X + innerRadius * startCos,
                                          center.Y + innerRadius * startSin,
                                          center.X + innerRadius * endCos,
                                          center.Y + innerRadius * endSin);

                axis += ProcessManager.PublishConfig(34396);
            }

            // Progress is reported between stages only when a callback is given, so callers may
            // pass null.
            if (progress != null) progress(ProcessManager.PublishConfig(34400));
            var valuePen = new PDFPen(new PDFRgbColor(Color.LightGray), ProcessManager.SearchLine(34404));
            gridPen.DashStyle = (PDFDashStyle) ProcessManager.PublishConfig(34412);

            // First throws InvalidOperationException if no entry matches, so each chart type that
            // is looked up must be present in both lists.
            var valueLines = chartValues.First(SelectClient).Value;
            char[] separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(34416));
            separators[ProcessManager.PublishConfig(34420)] = (char) ProcessManager.PublishConfig(34424);
            foreach (var line in valueLines.Split(separators))
            {
                // A line is skipped unless the result of its length test against the configured
                // threshold matches the expected flag, so lines of the wrong length never reach
                // the parser or become a polygon.
                if ((line.Length < ProcessManager.PublishConfig(34432) ? 1 : 0) != ProcessManager.PublishConfig(34436))
                    continue;

                char[] valueSeparators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(34440));
                valueSeparators[ProcessManager.PublishConfig(34444)] = (char) ProcessManager.PublishConfig(34448);
                var texts = line.Split(valueSeparators);

                var points = new List<PDFPoint>();
                double angle = ProcessManager.SearchLine(34452);
                foreach (var text in texts)
                {
                    double value = Convert.ToDouble(text);
                    // A NaN value is swapped for a configured fallback before it is scaled,
                    // because NaN would carry through to the point coordinates and the point could
                    // not be placed.
                    if ((double.IsNaN(value) ? 1 : 0) != ProcessManager.PublishConfig(34464))
                        value = ProcessManager.SearchLine(34468);

                    var cos = Math.Cos(angle - ProcessManager.SearchLine(34476));
                    var sin = Math.Sin(angle - ProcessManager.SearchLine(34484));
                    // Each value is a fraction of the full radius, scaled along its axis
                    // direction.
                    double x = center.X + value * radius * cos;
                    double y = center.Y + value * radius * sin;

                    points.Add(new PDFPoint(x, y));

                    // The angle is advanced by the same full-turn-divided-by-count step as the
                    // grid, so the n-th value lands on the n-th axis drawn above. The step is
                    // applied after the point is computed, so the first value sits at the starting
                    // angle.
                    angle += ProcessManager.SearchLine(34492) / parameterCount;
                    radarPage.Canvas.DrawEllipse(gridPen, null,
                                                 x - ProcessManager.SearchLine(34500),
                                                 y - ProcessManager.SearchLine(34508),
                                                 ProcessManager.SearchLine(34516),
                                                 ProcessManager.SearchLine(34524),
                                                 ProcessManager.SearchLine(34532));
                }
                // The polygon joins the points in the order the values appear on the line. A line
                // with fewer values than axes gives a shape that closes early rather than one that
                // wraps round the full chart.
                radarPage.Canvas.DrawPolygon(valuePen, null,
                                             points.ToArray(),
                                             (PDFFillMode) ProcessManager.PublishConfig(34544));
            }

            if (progress != null) progress(ProcessManager.PublishConfig(34552));
            var labelLine = chartLabels.First(DeployBitmap).Value;
            separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(34556));
            separators[ProcessManager.PublishConfig(34560)] = (char) ProcessManager.PublishConfig(34564);
            var labels = labelLine.Split(separators);
            double labelAngle = ProcessManager.SearchLine(34568);
            var labelFormat = new PDFTextFormatOptions
            {
                Align = (PDFTextAlign) ProcessManager.PublishConfig(34576),
                ClipText = (PDFClipText) ProcessManager.PublishConfig(34580)
            };
            foreach (var label in labels)
            {
                var cos = Math.Cos(labelAngle - ProcessManager.SearchLine(34588));
                var sin = Math.Sin(labelAngle - ProcessManager.SearchLine(34596));
                // Labels sit on a circle that is derived from the page height independently of
                // radius, so changing the radius formula does not move the labels.
                double x = center.X + (radarPage.Height / ProcessManager.SearchLine(34604)
                                       - PDF.logLength * ProcessManager.QuoteProcess(34612)) * cos;
                double y = center.Y + (radarPage.Height / ProcessManager.SearchLine(34616)
                                       - PDF.logLength * ProcessManager.QuoteProcess(34624)) * sin;
                // Labels are matched to axes only by their position in the split string. Their
                // count and order must match the values, or the names will sit against the wrong
                // axes.
                labelAngle += ProcessManager.SearchLine(34628) / parameterCount;
                radarPage.Canvas.DrawTextBox(label, font, null, textBrush,
                                             x - ProcessManager.SearchLine(34636),
                                             y - ProcessManager.SearchLine(34644),
                                             ProcessManager.SearchLine(34652),
                                             ProcessManager.SearchLine(34660),
                                             labelFormat);
            }

            // The shared header and footer are drawn last, on top of the chart content.
            ShowToolbox(radarPage, targetView);
            InsertStub(radarPage);

            if (progress != null) progress(ProcessManager.PublishConfig(34672));
            // The space left after the reserved header and footer is divided into equal strips,
            // and each of the three panels below takes one strip, trimmed by a configured margin.
            double chartHeight = (chartPage.Height - PDF.logLength - PDF.rootManager) / ProcessManager.SearchLine(34676);

            Rectangle chartBounds =
                new Rectangle((int) PDF.sessionInitialized,
                              (int) PDF.logLength + ProcessManager.PublishConfig(34684),
                              (int) (chartPage.Height - PDF.rootManager * ProcessManager.QuoteProcess(34688)),
                              (int) chartHeight - ProcessManager.PublishConfig(34692));

            RegisterRegistry(chartPage,
                             chartBounds,
                             chartValues.First(CopyGroup).Value,
                             chartLabels.First(SaveDialog).Value);

            if (progress != null) progress(ProcessManager.PublishConfig(34696));

            // The second panel starts one chart height below the first, plus a configured gap.
            chartBounds = new Rectangle((int) PDF.sessionInitialized,
                                        (int) (PDF.logLength + chartHeight + ProcessManager.SearchLine(34700)),
                                        (int) (chartPage.Height - PDF.rootManager * ProcessManager.QuoteProcess(34708)),
                                        (int) chartHeight - ProcessManager.PublishConfig(34712));
            RegisterRegistry(chartPage,
                             chartBounds,
                             chartValues.First(ClearDisk).Value,
                             chartLabels.First(FreeGroup).Value);

            if (progress != null) progress(ProcessManager.PublishConfig(34716));

            // The third panel is offset by a configured multiple of the chart height, so the three
            // panels must stay consistent with the divisor used for chartHeight.
            chartBounds =
                new Rectangle((int) PDF.sessionInitialized,
                              (int) (PDF.logLength + ProcessManager.SearchLine(34720) * chartHeight + ProcessManager.SearchLine(34728)),
                              (int) (chartPage.Height - PDF.rootManager * ProcessManager.QuoteProcess(34736)),
                              (int) chartHeight - ProcessManager.PublishConfig(34740));

            RegisterRegistry(chartPage,
                             chartBounds,
                             chartValues.First(BatchBuildStub).Value,
                             chartLabels.First(ProcessDevice).Value);

            if (progress != null) progress(ProcessManager.PublishConfig(34744));
            ShowToolbox(chartPage, targetView);
            InsertStub(chartPage);
        }
    }
}
