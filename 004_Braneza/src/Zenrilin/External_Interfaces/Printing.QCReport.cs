using Braneza.Hephaestus.Data;
using Braneza.Hermes.Print;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.MainPanels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;

namespace Braneza.Zenrilin.External_Interfaces
{
    /// <summary>
    /// Handles printing internally.
    /// </summary>
    public partial class Printing : IDisposable
    {
        #region initialization

        /// <summary>
        /// Prints the QC report of the specified control on the thermal printer at the specified path.
        /// </summary>
        static bool RegisterSymbol(string path, QC qc)
        {
            BuilderSerializer outcomeFilter = new BuilderSerializer();
            outcomeFilter.sessionInitialized = qc;
            try
            {
                //  Connect to the printer.
                if (!_80mmPrinter.Connect(path))
                {
                    throw new InvalidOperationException(PaneEventArgs.EnableReference(StreamEditor.SelectIcon(21589), path));
                }

                //  Set our printer specific stuff.
                _80mmPrinter.SetLineSpacing((byte)0x1F);

                //  Create the bitmap and write to it.
                Bitmap printBitmap = new Bitmap(_80mmPrinter.DotsPerLine, 100, PixelFormat.Format24bppRgb);
                Font courierFont = new Font(StreamEditor.SelectIcon(21620), 10.0f, FontStyle.Regular);
                SolidBrush drawBrush = new SolidBrush(Color.Black);
                int lineHeight = 20;
                using (Graphics g = Graphics.FromImage(printBitmap))
                {
                    g.Clear(Color.White);

                    //  Print out the header from the settings.
                    StringFormat drawFormat = new StringFormat();
                    drawFormat.LineAlignment = StringAlignment.Near;
                    drawFormat.Alignment = StringAlignment.Near;
                    int line = 0;
                    String text = Settings.Instance[SettingNames.PrintoutHeaderMiscellaneous].Value;
                    // Parsing is case-sensitive and throws on an unknown value, which the outer
                    // catch turns into a false return. Any other defined value leaves the Near
                    // alignment set above.
                    switch ((PrintoutHeaderAlignments)Enum.Parse(typeof(PrintoutHeaderAlignments), Settings.Instance[SettingNames.PrintoutHeaderAlignment].Value, false))
                    {
                        case PrintoutHeaderAlignments.Left:
                            drawFormat.Alignment = StringAlignment.Near;
                            break;
                        case PrintoutHeaderAlignments.Right:
                            drawFormat.Alignment = StringAlignment.Far;
                            break;
                    }
                    int lines = 2;
                    for (int i = 0; i < lines; i++)
                    {
                        // The last slice takes the remainder so no characters are lost to integer
                        // division; e.g. a 41-character header splits at 20, giving 20 then 21
                        // characters. An empty header gives two empty lines.
                        int length = i == lines - 1 ? text.Length - i * (text.Length / lines) : text.Length / lines;
                        g.DrawString(text.Substring(i * (text.Length / lines), length).Trim(), courierFont, drawBrush, new Rectangle(0, line * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), drawFormat);
                        line++;
                    }
                    // Leaves one empty line between the header and the factory ID.
                    line += 1;
                    g.DrawString(ContextLoader.EnableReference(TranslateExtension.Translate(Strings.FactoryID), StreamEditor.SelectIcon(15031), qc.FactoryID), courierFont, drawBrush, 2.0f, line * lineHeight);
                    line++;
                    List<Outcome> outcome = Outcomes.Instance.GetItems();
                    IEnumerable<Outcome> outcomes = outcome
                                    .Where(new Func<Outcome, bool>(outcomeFilter.SelectIcon));
                    // The sort key delegate is created once and cached in a static field, so later
                    // reports reuse the same instance.
                    if (keywordsDisposed == null)
                    {
                        keywordsDisposed = new Func<Outcome, DateTime>(TestTextFile);
                    }

                    IOrderedEnumerable<Outcome> ordered = outcomes.OrderByDescending(keywordsDisposed);
                    string dst;
                    // With no matching outcomes the last-run line is left out and the header
                    // bitmap stays blank below the factory ID.
                    if (ordered.Count() > 0)
                    {
                        dst = MainPage.PublishProject(ordered.First().Date);
                        g.DrawString(ContextLoader.EnableReference(TranslateExtension.Translate(Strings.LastRun), StreamEditor.SelectIcon(15031), dst), courierFont, drawBrush, 2.0f, line * lineHeight);
                    }
                }
                /*  Print the data.*/
                bool printedSuccessfully = _80mmPrinter.SendBitmap(printBitmap);
                // Dispose of the bitmap.
                printBitmap.Dispose();

                // The results of the send, skip and cut calls are never checked, so a partly
                // printed report still returns true.
                bool skippedSuccessfully = _80mmPrinter.SkipLine(10);

                /* Iterate through all control material. */
                /* The below line of code differentiates between the coded and uncoded parameters and fetches */
                /*  values based ont that. */
                List<Parameters> allCoded = new List<Parameters>();
                // The setting picks between the coded parameter lists and the full lists for all
                // three cell groups, in the fixed order white cells, red cells, platelets.
                bool areCoded = EmulatorTable.EnableReference(Settings.Instance[SettingNames.QCParameters].Value, QCParameters.Short.ToString());
                allCoded.AddRange(areCoded ? QCCalibration.WBCParameters : QCCalibration.WBCAllParameters);
                allCoded.AddRange(areCoded ? QCCalibration.RBCParameters : QCCalibration.RBCAllParameters);
                allCoded.AddRange(areCoded ? QCCalibration.PLTParameters : QCCalibration.PLTAllParameters);
                foreach (Parameters param in allCoded)
                {
                    Bitmap result = DrawGraph(QCCalibration.ConnectStub(qc, param), _80mmPrinter.DotsPerLine);
                    // A parameter with no chart yields null and is skipped without feeding paper.
                    if (result != null)
                    {
                        skippedSuccessfully = _80mmPrinter.SkipLine(15);
                        printedSuccessfully = _80mmPrinter.SendBitmap(result);
                        result.Dispose();
                    }
                }

                /* Print out the signature. */
                skippedSuccessfully = _80mmPrinter.SkipLine(8);
                // A second, 40-dot bitmap holds only the signature line, drawn 20 dots down.
                printBitmap = new Bitmap(_80mmPrinter.DotsPerLine, 40, PixelFormat.Format24bppRgb);
                courierFont = new Font(StreamEditor.SelectIcon(21620), 10.0f, FontStyle.Italic);
                drawBrush = new SolidBrush(Color.Black);
                using (Graphics g = Graphics.FromImage(printBitmap))
                {
                    g.Clear(Color.White);
                    g.DrawString(ContextLoader.EnableReference(TranslateExtension.Translate(Strings.Signature), StreamEditor.SelectIcon(803), DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323)))), courierFont, drawBrush, 2.0f, 20.0f);
                }
                printedSuccessfully = _80mmPrinter.SendBitmap(printBitmap);
                printBitmap.Dispose();
                skippedSuccessfully = _80mmPrinter.SkipLine(4);
                bool cutSuccessfully = _80mmPrinter.CutPaper(25);

                // Only a run that reaches this point reports success; any exception is swallowed
                // and gives false.
                return true;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Disconnects on every path, including a failed connect, so the printer is never
                // left connected.
                _80mmPrinter.Disconnect();
            }
            return false;
        }

        /// <summary>
        /// Renders the whole report onto one page bitmap of the given height for the page printer
        /// and hands ownership of the bitmap to the caller.
        /// </summary>
        private static Bitmap ReduceVector(PCLPrinter printer, QC qc, int height)
        {
            PathOptions outcomeFilter = new PathOptions();
            outcomeFilter.sessionInitialized = qc;

            /* print bitmap */
            Bitmap printBitmap = new Bitmap(printer.DotsPerLine, height, PixelFormat.Format24bppRgb);
            Font courierFont = new Font(StreamEditor.SelectIcon(21620), 10.0f, FontStyle.Regular);
            Font courierFontx2 = new Font(StreamEditor.SelectIcon(21620), 18.0f, FontStyle.Bold);
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            using (Graphics g = Graphics.FromImage(printBitmap))
            {
                g.Clear(Color.White);
                using (Pen pen = new Pen(Color.Black, 5.0f))
                {
                    StringFormat drawFormat = new StringFormat()
                    {
                        LineAlignment = StringAlignment.Near,
                        Alignment = StringAlignment.Center
                    };
                    // Fixed pixel positions are used here, so the centred string format above is
                    // not applied to these strings.
                    g.DrawString(ContextLoader.EnableReference(TranslateExtension.Translate(Strings.FactoryID), StreamEditor.SelectIcon(15031), qc.FactoryID), courierFont, drawBrush, 60.0f, 120.0f - courierFont.Height);
                    IEnumerable<Outcome> outcomes = Outcomes.Instance.GetItems()
                                .Where(new Func<Outcome, bool>(outcomeFilter.SelectIcon));
                    if (rootManager == null)
                    {
                        rootManager = new Func<Outcome, DateTime>(RemoveSolution);
                    }

                    IOrderedEnumerable<Outcome> ordered = outcomes.OrderByDescending(rootManager);
                    if (ordered.Count() > 0)
                    {
                        // The last run date is drawn in the large bold font at the top of the
                        // page.
                        g.DrawString(ContextLoader.EnableReference(TranslateExtension.Translate(Strings.LastRun), StreamEditor.SelectIcon(15031), MainPage.PublishProject(ordered.First().Date)), courierFontx2, drawBrush, 60.0f, 6.0f);
                    }

                    /* Print out the control material graphs. */
                    List<Parameters> allCoded = new List<Parameters>();
                    bool areCoded = EmulatorTable.EnableReference(Settings.Instance[SettingNames.QCParameters].Value, QCParameters.Short.ToString());
                    allCoded.AddRange(areCoded ? QCCalibration.WBCParameters : QCCalibration.WBCAllParameters);
                    allCoded.AddRange(areCoded ? QCCalibration.RBCParameters : QCCalibration.RBCAllParameters);
                    allCoded.AddRange(areCoded ? QCCalibration.PLTParameters : QCCalibration.PLTAllParameters);
                    int xPos = 70;
                    int yPos = 120;
                    int graphsPerRow = 0;
                    foreach (Parameters param in allCoded)
                    {
                        // Each chart is half the body width so two fit side by side.
                        Bitmap result = DrawGraph(QCCalibration.ConnectStub(qc, param), printer.BodyDotsPerLine / 2);
                        if (result != null)
                        {
                            // Charts that run past the bitmap height are clipped, so the height
                            // the caller passes in must fit all rows.
                            g.DrawImage(result, xPos, yPos);
                            // Charts go in two columns: after every second chart x returns to 70
                            // and y moves down by the chart height plus a 10-dot gap; otherwise x
                            // moves right by the chart width plus 10. Row spacing uses the height
                            // of the chart that ends the row.
                            if (++graphsPerRow % 2 == 0)
                            {
                                xPos = 70;
                                yPos += result.Height + 10;
                            }
                            else
                            {
                                xPos += result.Width + 10;
                            }
                        }
                    }
                }
            }
            return printBitmap;
        }
        #endregion
    }
}
