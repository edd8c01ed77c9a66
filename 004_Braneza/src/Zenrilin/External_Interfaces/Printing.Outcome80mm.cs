using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;
using Braneza.Zenrilin.MainPanels;

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class Printing : IDisposable
    {
        /// <summary>
        /// Prints one outcome on the 80 mm printer, section by section, then cuts the paper. It
        /// returns true only when every section was sent and the cut was issued. Any exception on
        /// the way, including a failed connection, makes it return false. The printer is
        /// disconnected in every case.
        /// </summary>
        private static bool FreeAspect(string portName, OutcomeView selectedOutcome)
        {
            Bitmap wbcScatterBitmap = null;
            Bitmap rbcHistogramBitmap = null;
            Bitmap pltHistogramBitmap = null;

            // The emulator graphs are rendered before the printer is connected, so they are only
            // ever set when this setting reads "true" (any letter case). Every later use checks
            // the same setting again, so they stay null and unused otherwise. The histograms are
            // three quarters as tall as they are wide: a width of 576 dots gives (int)(576 * 3 /
            // 4f) = 432 rows.
            if (Settings.Instance[SettingNames.PrintEmulator].Value.ToLower() == "true")
            {
                wbcScatterBitmap = GenerateScatter(selectedOutcome, 400, 400);
                rbcHistogramBitmap = SelectServer(selectedOutcome, NetworkService.initializeLoader, _80mmPrinter.DotsPerLine, (int)(_80mmPrinter.DotsPerLine * 3 / 4f), true);
                pltHistogramBitmap = SelectServer(selectedOutcome, NetworkService.ascendConnection, _80mmPrinter.DotsPerLine, (int)(_80mmPrinter.DotsPerLine * 3 / 4f), true);
            }

            try
            {
                try
                {
                    // A failed connection is turned into an exception so that the same catch and
                    // finally handle it. The result is a disconnect and a false return.
                    if (!_80mmPrinter.Connect(portName)) throw new InvalidOperationException(Braneza.Zenrilin.Localization.Strings.NoConnection + portName);

                    // This is set once per connection, before any bitmap is sent.
                    _80mmPrinter.SetLineSpacing((byte)50);

                    #region BitmapHeader

                    // 400 rows hold exactly the eight header lines of 50 rows each.
                    // The sections are drawn at 24 bpp: the framework makes no Graphics from an
                    // indexed (1 bpp) image, and SendBitmap reduces each to the printer's dots.
                    Bitmap headerBitmap = new Bitmap(_80mmPrinter.DotsPerLine, 400, PixelFormat.Format24bppRgb);

                    Font headerFont = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 27, FontStyle.Regular);

                    SolidBrush solidBrush = new SolidBrush(Color.Black);

                    int lineHeight = 50;
                    int height;

                    using (Graphics headerGraphics = Graphics.FromImage(headerBitmap))
                    {
                        headerGraphics.Clear(Color.White);
                        StringFormat linesFormat = new StringFormat();
                        linesFormat.LineAlignment = StringAlignment.Center;
                        linesFormat.Alignment = StringAlignment.Center;

                        height = 0;
                        string description = Settings.Instance[SettingNames.PrintoutHeaderMiscellaneous].Value;

                        // The parse ignores letter case. A name that is neither Center nor Left
                        // keeps the centred alignment set above. A name that is not in the enum
                        // throws, which ends the printout with false.
                        switch ((PrintoutHeaderAlignments)Enum.Parse(typeof(PrintoutHeaderAlignments), Settings.Instance[SettingNames.PrintoutHeaderAlignment].Value, true))
                        {
                            case PrintoutHeaderAlignments.Center:
                                linesFormat.Alignment = StringAlignment.Center;
                                break;
                            case PrintoutHeaderAlignments.Left:
                                linesFormat.Alignment = StringAlignment.Near;
                                break;
                        }

                        // The description is printed as eight equal slices, one per header line.
                        int numberOfHeaderLines = 8;

                        for (int i = 0; i < numberOfHeaderLines; i += 1)
                        {
                            // Each slice is Length / 8 characters long, using integer division,
                            // and the last slice takes the remainder: a 250-character description
                            // gives seven 31-character slices and one of 33. A description shorter
                            // than 8 characters gives empty slices before its last. Each slice is
                            // trimmed, so spaces at a slice boundary do not shift the centring.
                            headerGraphics.DrawString(description.Substring((i * (description.Length / numberOfHeaderLines)), i == numberOfHeaderLines - 1 ? description.Length - i * (description.Length / numberOfHeaderLines) : description.Length / numberOfHeaderLines).Trim(), headerFont, solidBrush,
                                new Rectangle(0, height * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat);
                            height += 1;
                        }
                    }

                    _80mmPrinter.SendBitmap(headerBitmap);
                    headerBitmap.Dispose();

                    #endregion

                    #region BitmapOutcome

                    // The type is compared with the enum name as a string, so it must match the
                    // member's name exactly, including case.
                    bool isQC = selectedOutcome.Type == OutcomeTypes.QC.ToString();

                    int commentsHeight;
                    // When any of the three comments is non-empty, all three comment lines are
                    // printed, so 150 rows (3 x 50) are reserved. An outcome with no comments
                    // reserves none.
                    if (selectedOutcome.Comment1.Length <= 0 && selectedOutcome.Comment2.Length <= 0 && selectedOutcome.Comment3.Length <= 0)
                        commentsHeight = 0;
                    else
                        commentsHeight = 150;

                    // The base 275 rows cover the top rule, sample ID, date, type line and bottom
                    // rule (5 x 50 = 250) plus 25 rows of slack. Comments add 150, and the QC
                    // factory line adds 50.
                    Bitmap outcomeHeaderBitmap = new Bitmap(_80mmPrinter.DotsPerLine, 275 + commentsHeight + (isQC ? 50 : 0), PixelFormat.Format24bppRgb);

                    Font stringFont = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 30, FontStyle.Regular);
                    Font stringFont1 = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 25, FontStyle.Bold);

                    solidBrush = new SolidBrush(Color.Black);

                    lineHeight = 50;

                    using (Graphics outcomeHeaderGraphics = Graphics.FromImage(outcomeHeaderBitmap))
                    {
                        outcomeHeaderGraphics.Clear(Color.White);

                        StringFormat linesFormat1 = new StringFormat();
                        linesFormat1.LineAlignment = StringAlignment.Center;
                        linesFormat1.Alignment = StringAlignment.Center;

                        height = 0;
                        using (Pen pen = new Pen(Color.Black, 2))
                        {
                            // Both y arguments use the same row, because the post-increment in the
                            // second is evaluated after the first. The rule is therefore
                            // horizontal, sitting lineHeight / 6 = 8 rows below the top of its
                            // row, and the next text starts one row lower.
                            outcomeHeaderGraphics.DrawLine(pen, 10, lineHeight * height + lineHeight / 6, _80mmPrinter.DotsPerLine, height++ * lineHeight + lineHeight / 6);
                        }

                        outcomeHeaderGraphics.DrawString(Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.SampleID) + ": " + selectedOutcome.SampleID, stringFont1, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat1);
                        // The date line uses the larger regular font, while the sample ID above it
                        // uses the smaller bold font.
                        outcomeHeaderGraphics.DrawString(Braneza.Zenrilin.Localization.Strings.Indent + selectedOutcome.Date, stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat1);
                        outcomeHeaderGraphics.DrawString(String.Concat(new string[] { Braneza.Zenrilin.Localization.Strings.Indent, Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.OutcomeType), ": ", Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.TranslateExtension.GetTranslateAttribute((OutcomeTypes)Enum.Parse(typeof(OutcomeTypes), selectedOutcome.Type, true))), Braneza.Zenrilin.Localization.Strings.LimitSeparator, selectedOutcome.LimitName }), stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat1);

                        if (selectedOutcome.Comment1.Length > 0 || selectedOutcome.Comment2.Length > 0 || selectedOutcome.Comment3.Length > 0)
                        {
                            outcomeHeaderGraphics.DrawString(Braneza.Zenrilin.Localization.Strings.Indent + Settings.Instance[SettingNames.Comment1].Value.Trim() + ": ", stringFont, solidBrush, new Rectangle(0, height * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat1);
                            // The comment value goes on the same row as its label. It starts at
                            // the measured width of the label, which is measured untrimmed, while
                            // the label itself is drawn trimmed. Only this call advances the row.
                            outcomeHeaderGraphics.DrawString(selectedOutcome.Comment1, stringFont1, solidBrush, new Rectangle((int)outcomeHeaderGraphics.MeasureString(Braneza.Zenrilin.Localization.Strings.Indent + Settings.Instance[SettingNames.Comment1].Value + ": ", stringFont).Width, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat1);

                            outcomeHeaderGraphics.DrawString(Braneza.Zenrilin.Localization.Strings.Indent + Settings.Instance[SettingNames.Comment2].Value.Trim() + ": ", stringFont, solidBrush, new Rectangle(0, height * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat1);
                            outcomeHeaderGraphics.DrawString(selectedOutcome.Comment2, stringFont1, solidBrush, new Rectangle((int)outcomeHeaderGraphics.MeasureString(Braneza.Zenrilin.Localization.Strings.Indent + Settings.Instance[SettingNames.Comment2].Value + ": ", stringFont).Width, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat1);

                            outcomeHeaderGraphics.DrawString(Braneza.Zenrilin.Localization.Strings.Indent + Settings.Instance[SettingNames.Comment3].Value.Trim() + ": ", stringFont, solidBrush, new Rectangle(0, height * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat1);
                            outcomeHeaderGraphics.DrawString(selectedOutcome.Comment3, stringFont1, solidBrush, new Rectangle((int)outcomeHeaderGraphics.MeasureString(Braneza.Zenrilin.Localization.Strings.Indent + Settings.Instance[SettingNames.Comment3].Value + ": ", stringFont).Width, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat1);
                        }

                        // The QC record is looked up only for QC outcomes. QCKey must convert to
                        // an int key present in QCs, or the conversion or lookup fails and the
                        // printout returns false.
                        QC qc = isQC ? QCs.Instance[Convert.ToInt32(selectedOutcome.QCKey)] : null;

                        List<UnitCharacteristicsAttribute> unitCharacteristics = MainPage.GetCurrentUnitCharacteristics();

                        if (isQC)
                        {
                            // The factory ID line is why QC outcomes get the extra 50 rows in the
                            // bitmap height.
                            outcomeHeaderGraphics.DrawString(Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.FactoryID) + ": " + qc.FactoryID, stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat1);
                        }

                        using (Pen pen = new Pen(Color.Black, 2))
                        {
                            outcomeHeaderGraphics.DrawLine(pen, 10, lineHeight * height + lineHeight / 6, _80mmPrinter.DotsPerLine, height++ * lineHeight + lineHeight / 6);
                        }
                    }

                    _80mmPrinter.SendBitmap(outcomeHeaderBitmap);
                    outcomeHeaderBitmap.Dispose();

                    #endregion

                    #region WBC

                    lineHeight = 50;
                    int flagsLineHeight = 50;

                    // The height is one spare row, plus 11 value rows, plus the flag rows. Flag
                    // rows are Length / 30 + (Length > 30 ? 2 : 1): 0 to 29 characters reserve 1
                    // row, 30 reserve 2, 31 to 59 reserve 3, and 65 reserve 4. The flag area is
                    // reserved even when there are no flags.
                    Bitmap outcomeBitmap = new Bitmap(_80mmPrinter.DotsPerLine, lineHeight + 11 * lineHeight + flagsLineHeight * (selectedOutcome.WBCFlags.Length / 30 + (selectedOutcome.WBCFlags.Length > 30 ? 2 : 1)), PixelFormat.Format24bppRgb);

                    stringFont = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 25, FontStyle.Regular);
                    stringFont1 = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 28, FontStyle.Bold);

                    solidBrush = new SolidBrush(Color.Black);

                    using (Graphics outcomeGraphics = Graphics.FromImage(outcomeBitmap))
                    {
                        outcomeGraphics.Clear(Color.White);
                        StringFormat linesFormat2 = new StringFormat();
                        linesFormat2.LineAlignment = StringAlignment.Near;
                        linesFormat2.Alignment = StringAlignment.Center;

                        height = 0;

                        // The total count is printed in the larger bold font with no indent. The
                        // indented rows below use the regular font. Each row gets its flag and its
                        // limit text from the same low and high pair.
                        DrawAddin(outcomeGraphics, Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.WBC), selectedOutcome.WBC, GetFlag(selectedOutcome.WBC, selectedOutcome.WBCL, selectedOutcome.WBCH), selectedOutcome.WBCUnit, GetLimit(selectedOutcome.WBCL, selectedOutcome.WBCH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont1);
                        DrawAddin(outcomeGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.LYM), selectedOutcome.LYM, GetFlag(selectedOutcome.LYM, selectedOutcome.LYML, selectedOutcome.LYMH), selectedOutcome.LYMUnit, GetLimit(selectedOutcome.LYML, selectedOutcome.LYMH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(outcomeGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.MON), selectedOutcome.MON, GetFlag(selectedOutcome.MON, selectedOutcome.MONL, selectedOutcome.MONH), selectedOutcome.MONUnit, GetLimit(selectedOutcome.MONL, selectedOutcome.MONH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(outcomeGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.NEU), selectedOutcome.NEU, GetFlag(selectedOutcome.NEU, selectedOutcome.NEUL, selectedOutcome.NEUH), selectedOutcome.NEUUnit, GetLimit(selectedOutcome.NEUL, selectedOutcome.NEUH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(outcomeGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.EOS), selectedOutcome.EOS, GetFlag(selectedOutcome.EOS, selectedOutcome.EOSL, selectedOutcome.EOSH), selectedOutcome.EOSUnit, GetLimit(selectedOutcome.EOSL, selectedOutcome.EOSH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(outcomeGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.BAS), selectedOutcome.BAS, GetFlag(selectedOutcome.BAS, selectedOutcome.BASL, selectedOutcome.BASH), selectedOutcome.BASUnit, GetLimit(selectedOutcome.BASL, selectedOutcome.BASH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        // The LPM to BPM rows print the LYMP to BASP values and their own limits,
                        // in the same order as the counts above them.
                        DrawAddin(outcomeGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.LPM), selectedOutcome.LYMP, GetFlag(selectedOutcome.LYMP, selectedOutcome.LYMPL, selectedOutcome.LYMPH), selectedOutcome.LYMPUnit, GetLimit(selectedOutcome.LYMPL, selectedOutcome.LYMPH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(outcomeGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.MPM), selectedOutcome.MONP, GetFlag(selectedOutcome.MONP, selectedOutcome.MONPL, selectedOutcome.MONPH), selectedOutcome.MONPUnit, GetLimit(selectedOutcome.MONPL, selectedOutcome.MONPH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(outcomeGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.NPM), selectedOutcome.NEUP, GetFlag(selectedOutcome.NEUP, selectedOutcome.NEUPL, selectedOutcome.NEUPH), selectedOutcome.NEUPUnit, GetLimit(selectedOutcome.NEUPL, selectedOutcome.NEUPH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(outcomeGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.EPM), selectedOutcome.EOSP, GetFlag(selectedOutcome.EOSP, selectedOutcome.EOSPL, selectedOutcome.EOSPH), selectedOutcome.EOSPUnit, GetLimit(selectedOutcome.EOSPL, selectedOutcome.EOSPH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(outcomeGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.BPM), selectedOutcome.BASP, GetFlag(selectedOutcome.BASP, selectedOutcome.BASPL, selectedOutcome.BASPH), selectedOutcome.BASPUnit, GetLimit(selectedOutcome.BASPL, selectedOutcome.BASPH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);

                        // The flag text wraps inside a rectangle sized by the same row formula as
                        // the bitmap, so the two must be changed together.
                        if (selectedOutcome.WBCFlags.Length > 0)
                            outcomeGraphics.DrawString(selectedOutcome.WBCFlags, stringFont, solidBrush, new Rectangle(0, height * lineHeight, _80mmPrinter.DotsPerLine, flagsLineHeight * (selectedOutcome.WBCFlags.Length / 30 + (selectedOutcome.WBCFlags.Length > 30 ? 2 : 1))), linesFormat2);
                    }

                    _80mmPrinter.SendBitmap(outcomeBitmap);
                    outcomeBitmap.Dispose();

                    // The scatter plot is sent right after the WBC values and before the RBC
                    // section. It only exists when the emulator setting was "true" before the
                    // connection.
                    if (Settings.Instance[SettingNames.PrintEmulator].Value.ToLower() == "true")
                    {
                        _80mmPrinter.SendBitmap(wbcScatterBitmap);
                        wbcScatterBitmap.Dispose();
                    }

                    #endregion

                    #region RBC

                    lineHeight = 50;
                    flagsLineHeight = 50;

                    // Ten rows cover the rule plus eight values (9 rows) and one spare row,
                    // followed by the flag rows computed with the same formula as for WBC.
                    Bitmap RBCWarningBitmap = new Bitmap(_80mmPrinter.DotsPerLine, 10 * lineHeight + flagsLineHeight * (selectedOutcome.RBCFlags.Length / 30 + (selectedOutcome.RBCFlags.Length > 30 ? 2 : 1)), PixelFormat.Format24bppRgb);

                    stringFont = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 25, FontStyle.Regular);
                    stringFont1 = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 28, FontStyle.Bold);

                    solidBrush = new SolidBrush(Color.Black);

                    using (Graphics RBCWarningGraphics = Graphics.FromImage(RBCWarningBitmap))
                    {
                        RBCWarningGraphics.Clear(Color.White);

                        StringFormat linesFormat2 = new StringFormat();
                        linesFormat2.LineAlignment = StringAlignment.Near;
                        linesFormat2.Alignment = StringAlignment.Center;

                        height = 0;

                        using (Pen pen = new Pen(Color.Black, 2))
                        {
                            RBCWarningGraphics.DrawLine(pen, 10, lineHeight * height + lineHeight / 6, _80mmPrinter.DotsPerLine, height++ * lineHeight + lineHeight / 6);
                        }

                        // RBC and HGB are both printed unindented in bold, while the derived
                        // indices below them are indented.
                        DrawAddin(RBCWarningGraphics, Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.RBC), selectedOutcome.RBC, GetFlag(selectedOutcome.RBC, selectedOutcome.RBCL, selectedOutcome.RBCH), selectedOutcome.RBCUnit, GetLimit(selectedOutcome.RBCL, selectedOutcome.RBCH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont1);
                        DrawAddin(RBCWarningGraphics, Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.HGB), selectedOutcome.HGB, GetFlag(selectedOutcome.HGB, selectedOutcome.HGBL, selectedOutcome.HGBH), selectedOutcome.HGBUnit, GetLimit(selectedOutcome.HGBL, selectedOutcome.HGBH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont1);
                        DrawAddin(RBCWarningGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.HCT), selectedOutcome.HCT, GetFlag(selectedOutcome.HCT, selectedOutcome.HCTL, selectedOutcome.HCTH), selectedOutcome.HCTUnit, GetLimit(selectedOutcome.HCTL, selectedOutcome.HCTH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(RBCWarningGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.MCV), selectedOutcome.MCV, GetFlag(selectedOutcome.MCV, selectedOutcome.MCVL, selectedOutcome.MCVH), selectedOutcome.MCVUnit, GetLimit(selectedOutcome.MCVL, selectedOutcome.MCVH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(RBCWarningGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.MCH), selectedOutcome.MCH, GetFlag(selectedOutcome.MCH, selectedOutcome.MCHL, selectedOutcome.MCHH), selectedOutcome.MCHUnit, GetLimit(selectedOutcome.MCHL, selectedOutcome.MCHH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(RBCWarningGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.MCHC), selectedOutcome.MCHC, GetFlag(selectedOutcome.MCHC, selectedOutcome.MCHCL, selectedOutcome.MCHCH), selectedOutcome.MCHCUnit, GetLimit(selectedOutcome.MCHCL, selectedOutcome.MCHCH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(RBCWarningGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.RDWsd), selectedOutcome.RDWsd, GetFlag(selectedOutcome.RDWsd, selectedOutcome.RDWsdL, selectedOutcome.RDWsdH), selectedOutcome.RDWsdUnit, GetLimit(selectedOutcome.RDWsdL, selectedOutcome.RDWsdH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(RBCWarningGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.RDWcv), selectedOutcome.RDWcv, GetFlag(selectedOutcome.RDWcv, selectedOutcome.RDWcvL, selectedOutcome.RDWcvH), selectedOutcome.RDWcvUnit, GetLimit(selectedOutcome.RDWcvL, selectedOutcome.RDWcvH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);

                        if (selectedOutcome.RBCFlags.Length > 0)
                            RBCWarningGraphics.DrawString(selectedOutcome.RBCFlags, stringFont, solidBrush, new Rectangle(0, height * lineHeight, _80mmPrinter.DotsPerLine, flagsLineHeight * (selectedOutcome.RBCFlags.Length / 30 + (selectedOutcome.RBCFlags.Length > 30 ? 2 : 1))), linesFormat2);
                    }

                    _80mmPrinter.SendBitmap(RBCWarningBitmap);
                    RBCWarningBitmap.Dispose();

                    // The RBC histogram follows the RBC values on the paper. It is sent only under
                    // the same emulator check that created it.
                    if (Settings.Instance[SettingNames.PrintEmulator].Value.ToLower() == "true")
                    {
                        bool success = _80mmPrinter.SendBitmap(rbcHistogramBitmap);
                        rbcHistogramBitmap.Dispose();
                    }

                    #endregion

                    #region PLT

                    lineHeight = 50;
                    flagsLineHeight = 50;

                    // Ten rows are reserved here as well, although the rule plus seven values use
                    // only eight.
                    Bitmap PLTWarningBitmap = new Bitmap(_80mmPrinter.DotsPerLine, 10 * lineHeight + flagsLineHeight * (selectedOutcome.PLTFlags.Length / 30 + (selectedOutcome.PLTFlags.Length > 30 ? 2 : 1)), PixelFormat.Format24bppRgb);

                    stringFont = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 25, FontStyle.Regular);
                    stringFont1 = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 28, FontStyle.Bold);

                    solidBrush = new SolidBrush(Color.Black);

                    using (Graphics PLTWarningGraphics = Graphics.FromImage(PLTWarningBitmap))
                    {
                        PLTWarningGraphics.Clear(Color.White);

                        StringFormat linesFormat2 = new StringFormat();
                        linesFormat2.LineAlignment = StringAlignment.Near;
                        linesFormat2.Alignment = StringAlignment.Center;

                        height = 0;

                        using (Pen pen = new Pen(Color.Black, 2))
                        {
                            PLTWarningGraphics.DrawLine(pen, 10, lineHeight * height + lineHeight / 6, _80mmPrinter.DotsPerLine, height++ * lineHeight + lineHeight / 6);
                        }

                        DrawAddin(PLTWarningGraphics, Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.PLT), selectedOutcome.PLT, GetFlag(selectedOutcome.PLT, selectedOutcome.PLTL, selectedOutcome.PLTH), selectedOutcome.PLTUnit, GetLimit(selectedOutcome.PLTL, selectedOutcome.PLTH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont1);
                        DrawAddin(PLTWarningGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.MPV), selectedOutcome.MPV, GetFlag(selectedOutcome.MPV, selectedOutcome.MPVL, selectedOutcome.MPVH), selectedOutcome.MPVUnit, GetLimit(selectedOutcome.MPVL, selectedOutcome.MPVH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(PLTWarningGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.PCT), selectedOutcome.PCT, GetFlag(selectedOutcome.PCT, selectedOutcome.PCTL, selectedOutcome.PCTH), selectedOutcome.PCTUnit, GetLimit(selectedOutcome.PCTL, selectedOutcome.PCTH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(PLTWarningGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.PDWsd), selectedOutcome.PDWsd, GetFlag(selectedOutcome.PDWsd, selectedOutcome.PDWsdL, selectedOutcome.PDWsdH), selectedOutcome.PDWsdUnit, GetLimit(selectedOutcome.PDWsdL, selectedOutcome.PDWsdH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(PLTWarningGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.PDWcv), selectedOutcome.PDWcv, GetFlag(selectedOutcome.PDWcv, selectedOutcome.PDWcvL, selectedOutcome.PDWcvH), selectedOutcome.PDWcvUnit, GetLimit(selectedOutcome.PDWcvL, selectedOutcome.PDWcvH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(PLTWarningGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.PLCR), selectedOutcome.PLCR, GetFlag(selectedOutcome.PLCR, selectedOutcome.PLCRL, selectedOutcome.PLCRH), selectedOutcome.PLCRUnit, GetLimit(selectedOutcome.PLCRL, selectedOutcome.PLCRH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);
                        DrawAddin(PLTWarningGraphics, Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.PLCC), selectedOutcome.PLCC, GetFlag(selectedOutcome.PLCC, selectedOutcome.PLCCL, selectedOutcome.PLCCH), selectedOutcome.PLCCUnit, GetLimit(selectedOutcome.PLCCL, selectedOutcome.PLCCH), new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), stringFont);

                        if (selectedOutcome.PLTFlags.Length > 0)
                            PLTWarningGraphics.DrawString(selectedOutcome.PLTFlags, stringFont, solidBrush, new Rectangle(0, height * lineHeight, _80mmPrinter.DotsPerLine, flagsLineHeight * (selectedOutcome.PLTFlags.Length / 30 + (selectedOutcome.PLTFlags.Length > 30 ? 2 : 1))), linesFormat2);
                    }

                    _80mmPrinter.SendBitmap(PLTWarningBitmap);
                    PLTWarningBitmap.Dispose();

                    if (Settings.Instance[SettingNames.PrintEmulator].Value.ToLower() == "true")
                    {
                        bool success = _80mmPrinter.SendBitmap(pltHistogramBitmap);
                        pltHistogramBitmap.Dispose();
                    }

                    #endregion

                    #region Technical

                    lineHeight = 50;
                    flagsLineHeight = 50;

                    // One row for the rule plus the flag rows. When there are no technical flags,
                    // only the rule and one blank flag row are printed.
                    Bitmap technicalWarningBitmap = new Bitmap(_80mmPrinter.DotsPerLine, lineHeight + flagsLineHeight * (selectedOutcome.TechnicalFlags.Length / 30 + (selectedOutcome.TechnicalFlags.Length > 30 ? 2 : 1)), PixelFormat.Format24bppRgb);

                    stringFont = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 25, FontStyle.Regular);
                    stringFont1 = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 20, FontStyle.Regular);

                    solidBrush = new SolidBrush(Color.Black);

                    using (Graphics technicalWarningGraphics = Graphics.FromImage(technicalWarningBitmap))
                    {
                        technicalWarningGraphics.Clear(Color.White);

                        StringFormat linesFormat2 = new StringFormat();
                        linesFormat2.LineAlignment = StringAlignment.Near;
                        linesFormat2.Alignment = StringAlignment.Center;

                        height = 0;

                        using (Pen pen = new Pen(Color.Black, 2))
                        {
                            technicalWarningGraphics.DrawLine(pen, 10, lineHeight * height + lineHeight / 6, _80mmPrinter.DotsPerLine, height++ * lineHeight + lineHeight / 6);
                        }

                        if (selectedOutcome.TechnicalFlags.Length > 0)
                            technicalWarningGraphics.DrawString(selectedOutcome.TechnicalFlags, stringFont, solidBrush, new Rectangle(0, height * lineHeight, _80mmPrinter.DotsPerLine, flagsLineHeight * (selectedOutcome.TechnicalFlags.Length / 30 + (selectedOutcome.TechnicalFlags.Length > 30 ? 2 : 1))), linesFormat2);
                    }

                    _80mmPrinter.SendBitmap(technicalWarningBitmap);
                    technicalWarningBitmap.Dispose();

                    #endregion

                    #region Details

                    // The detail ranges and the raw flag strings are printed only when the printer
                    // setting reads "sdk" (any letter case). The bitmap holds exactly the nine
                    // lines drawn below.
                    if (Settings.Instance[SettingNames.Printer].Value.ToLower() == "sdk")
                    {
                        lineHeight = 50;
                        flagsLineHeight = 50;
                        Bitmap wbcdclBitmap = new Bitmap(_80mmPrinter.DotsPerLine, 9 * lineHeight, PixelFormat.Format24bppRgb);

                        stringFont = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 27, FontStyle.Regular);

                        solidBrush = new SolidBrush(Color.Black);

                        using (Graphics wbcdclGraphics = Graphics.FromImage(wbcdclBitmap))
                        {
                            wbcdclGraphics.Clear(Color.White);

                            StringFormat linesFormat2 = new StringFormat();
                            linesFormat2.LineAlignment = StringAlignment.Near;
                            linesFormat2.Alignment = StringAlignment.Center;

                            height = 0;

                            // Each range line is built as the indent, the translated name, the
                            // range start, the minimum, the separator, the maximum and the range
                            // end. Each line is a single row with no wrapping space.
                            wbcdclGraphics.DrawString(String.Concat(new string[] { Braneza.Zenrilin.Localization.Strings.Indent, Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.WBCDCLevel0), Braneza.Zenrilin.Localization.Strings.RangeStart, selectedOutcome.WBCDCLevel0Min, Braneza.Zenrilin.Localization.Strings.RangeSeparator, selectedOutcome.WBCDCLevel0Max, Braneza.Zenrilin.Localization.Strings.RangeEnd }), stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat2);
                            wbcdclGraphics.DrawString(String.Concat(new string[] { Braneza.Zenrilin.Localization.Strings.Indent, Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.WBCDCLevel1), Braneza.Zenrilin.Localization.Strings.RangeStart, selectedOutcome.WBCDCLevel1Min, Braneza.Zenrilin.Localization.Strings.RangeSeparator, selectedOutcome.WBCDCLevel1Max, Braneza.Zenrilin.Localization.Strings.RangeEnd }), stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat2);
                            wbcdclGraphics.DrawString(String.Concat(new string[] { Braneza.Zenrilin.Localization.Strings.Indent, Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.WBCDCLevel2), Braneza.Zenrilin.Localization.Strings.RangeStart, selectedOutcome.WBCDCLevel2Min, Braneza.Zenrilin.Localization.Strings.RangeSeparator, selectedOutcome.WBCDCLevel2Max, Braneza.Zenrilin.Localization.Strings.RangeEnd }), stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat2);
                            wbcdclGraphics.DrawString(String.Concat(new string[] { Braneza.Zenrilin.Localization.Strings.Indent, Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.RBCProbeV), Braneza.Zenrilin.Localization.Strings.RangeStart, selectedOutcome.RBCProbeVMin, Braneza.Zenrilin.Localization.Strings.RangeSeparator, selectedOutcome.RBCProbeVMax, Braneza.Zenrilin.Localization.Strings.RangeEnd }), stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat2);
                            wbcdclGraphics.DrawString(String.Concat(new string[] { Braneza.Zenrilin.Localization.Strings.Indent, Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.HGBGreen), Braneza.Zenrilin.Localization.Strings.RangeStart, selectedOutcome.HGBGreenMin, Braneza.Zenrilin.Localization.Strings.RangeSeparator, selectedOutcome.HGBGreenMax, Braneza.Zenrilin.Localization.Strings.RangeEnd }), stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat2);
                            // These lines print the *Original flag strings, not the flag fields
                            // printed in the sections above.
                            wbcdclGraphics.DrawString(Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.WBCWarningFlag) + ": " + selectedOutcome.WBCFlagsOriginal, stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat2);
                            wbcdclGraphics.DrawString(Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.RBCWarningFlag) + ": " + selectedOutcome.RBCFlagsOriginal, stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat2);
                            wbcdclGraphics.DrawString(Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.PLTWarningFlag) + ": " + selectedOutcome.PLTFlagsOriginal, stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat2);
                            wbcdclGraphics.DrawString(Braneza.Zenrilin.Localization.Strings.Indent + Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.TechnicalWarningFlag) + ": " + selectedOutcome.TechnicalFlagsOriginal, stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat2);
                        }

                        bool success = _80mmPrinter.SendBitmap(wbcdclBitmap);
                        wbcdclBitmap.Dispose();
                    }

                    #endregion

                    #region Interpretation

                    // The interpretation section, with no rule line, is skipped entirely when the
                    // text is empty.
                    if (selectedOutcome.Interpretted.Length > 0)
                    {
                        flagsLineHeight = 50;
                        // The height uses the same row formula as the flags, so 45 characters get
                        // 50 * (1 + 2) = 150 rows.
                        Bitmap outcomeInterpretationBitmap = new Bitmap(_80mmPrinter.DotsPerLine, flagsLineHeight * (selectedOutcome.Interpretted.Length / 30 + (selectedOutcome.Interpretted.Length > 30 ? 2 : 1)), PixelFormat.Format24bppRgb);

                        stringFont = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 25, FontStyle.Regular);
                        stringFont1 = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 28, FontStyle.Bold);

                        solidBrush = new SolidBrush(Color.Black);

                        using (Graphics outcomeInterpretationGraphics = Graphics.FromImage(outcomeInterpretationBitmap))
                        {
                            outcomeInterpretationGraphics.Clear(Color.White);
                            StringFormat linesFormat3 = new StringFormat();
                            linesFormat3.LineAlignment = StringAlignment.Near;
                            linesFormat3.Alignment = StringAlignment.Center;

                            if (selectedOutcome.Interpretted.Length > 0)
                                outcomeInterpretationGraphics.DrawString(selectedOutcome.Interpretted, stringFont, solidBrush, new Rectangle(0, 0, _80mmPrinter.DotsPerLine, flagsLineHeight * (selectedOutcome.Interpretted.Length / 30 + (selectedOutcome.Interpretted.Length > 30 ? 2 : 1))), linesFormat3);
                        }

                        _80mmPrinter.SendBitmap(outcomeInterpretationBitmap);
                        outcomeInterpretationBitmap.Dispose();
                    }

                    #endregion

                    #region Footers

                    // Two footers follow, each on its own 100-row bitmap: a rule row and one text
                    // row. These rules stop 10 dots short of the right edge, unlike the full-width
                    // rules above. Both footers appear only with the "sdk" printer setting.
                    if (Settings.Instance[SettingNames.Printer].Value.ToLower() == "sdk")
                    {
                        Bitmap footerBitmap = new Bitmap(_80mmPrinter.DotsPerLine, 100, PixelFormat.Format24bppRgb);

                        stringFont = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 27, FontStyle.Regular);

                        solidBrush = new SolidBrush(Color.Black);

                        lineHeight = 50;

                        using (Graphics footerGraphics = Graphics.FromImage(footerBitmap))
                        {
                            footerGraphics.Clear(Color.White);

                            StringFormat linesFormat2 = new StringFormat();
                            linesFormat2.LineAlignment = StringAlignment.Center;
                            linesFormat2.Alignment = StringAlignment.Center;

                            height = 0;
                            using (Pen pen = new Pen(Color.Black, 2))
                            {
                                footerGraphics.DrawLine(pen, 10, lineHeight * height + lineHeight / 6, _80mmPrinter.DotsPerLine - 10, height++ * lineHeight + lineHeight / 6);
                            }

                            // The footer text is one centred row of 50. Longer setting values do
                            // not get extra rows.
                            footerGraphics.DrawString(Settings.Instance[SettingNames.PrintoutSignature1].Value, stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat2);
                        }

                        bool success = _80mmPrinter.SendBitmap(footerBitmap);
                        footerBitmap.Dispose();
                    }

                    if (Settings.Instance[SettingNames.Printer].Value.ToLower() == "sdk")
                    {
                        Bitmap footerBitmap = new Bitmap(_80mmPrinter.DotsPerLine, 100, PixelFormat.Format24bppRgb);

                        stringFont = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 27, FontStyle.Regular);

                        solidBrush = new SolidBrush(Color.Black);

                        lineHeight = 50;

                        using (Graphics footerGraphics = Graphics.FromImage(footerBitmap))
                        {
                            footerGraphics.Clear(Color.White);

                            StringFormat linesFormat2 = new StringFormat();
                            linesFormat2.LineAlignment = StringAlignment.Center;
                            linesFormat2.Alignment = StringAlignment.Center;

                            height = 0;
                            using (Pen pen = new Pen(Color.Black, 2))
                            {
                                footerGraphics.DrawLine(pen, 10, lineHeight * height + lineHeight / 6, _80mmPrinter.DotsPerLine - 10, height++ * lineHeight + lineHeight / 6);
                            }

                            footerGraphics.DrawString(Settings.Instance[SettingNames.PrintoutSignature2].Value, stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat2);
                        }

                        _80mmPrinter.SendBitmap(footerBitmap);
                        footerBitmap.Dispose();
                    }

                    #endregion

                    #region Signature

                    // The signature is a single 50-row line in the smallest font.
                    Bitmap signatureBitmap = new Bitmap(_80mmPrinter.DotsPerLine, 50, PixelFormat.Format24bppRgb);

                    stringFont = new Font(Braneza.Zenrilin.Localization.Strings.CourierNewFont, 20, FontStyle.Regular);

                    solidBrush = new SolidBrush(Color.Black);

                    lineHeight = 50;

                    using (Graphics signatureGraphics = Graphics.FromImage(signatureBitmap))
                    {
                        signatureGraphics.Clear(Color.White);

                        StringFormat linesFormat3 = new StringFormat();
                        linesFormat3.LineAlignment = StringAlignment.Center;
                        linesFormat3.Alignment = StringAlignment.Center;

                        height = 0;

                        // The signed value is computed from the Unicode (UTF-16) bytes of
                        // SignatureText and appended after the translated label and the indent. It
                        // is computed at print time, so a failure here still ends the printout
                        // with false.
                        signatureGraphics.DrawString(Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.Strings.Signature) + Braneza.Zenrilin.Localization.Strings.Indent + DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(Braneza.Zenrilin.Localization.Strings.SignatureText)), stringFont, solidBrush, new Rectangle(0, height++ * lineHeight, _80mmPrinter.DotsPerLine, lineHeight), linesFormat3);
                    }

                    _80mmPrinter.SendBitmap(signatureBitmap);
                    signatureBitmap.Dispose();

                    #endregion

                    // The feed and the cut run only after every section was sent without an
                    // exception. The method reports success only after the cut.
                    _80mmPrinter.SkipLine(4);
                    _80mmPrinter.CutPaper(0);
                    return true;
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // This runs after a successful print, after a caught exception and after a failed
                // Connect, so the port is released on every path.
                _80mmPrinter.Disconnect();
            }
            // This is reached only when an exception was caught inside the inner try.
            return false;
        }
    }
}
