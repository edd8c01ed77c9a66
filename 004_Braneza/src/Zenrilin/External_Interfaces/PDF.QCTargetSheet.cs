using System.Drawing;
using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Graphics;
using O2S.Components.PDF4NET.Graphics.Fonts;
using Braneza.Thalia.Globalization;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class PDF
    {
        #region Toolbox

        /// <summary>
        /// Draws the quality-control target sheet: two header lines with a label on the left and a
        /// value on the right, then one row per parameter. Each row has a name, a target, a
        /// separator icon, a tolerance and a unit. When isFieldVisible is true, some rows are left
        /// out and the rows below move up to close the gap.
        /// </summary>
        private static void ShowToolbox(PDFPage NanoProperty, QCTargetView testValidator)
        {
            // The font file depends on the SentinelRecord setting: one font when it equals the
            // Hebrew language name (this version's Languages has no such member, so its name is
            // compared as text), another for every other value. It is size 9 and is shared by
            // every cell on the page.
            TrueTypeFont trueTypeFont = new TrueTypeFont(Settings.Instance[SettingNames.SentinelRecord].Value == "Hebrew" ? StreamEditor.SelectIcon(14992) : StreamEditor.SelectIcon(14951), 9, true, true);

            PDFBrush pdfBrush = new PDFBrush(new PDFRgbColor(Color.Black));

            // y is the running vertical position. RegisterSymbol takes it by ref, so every cell of
            // a row that passes y directly must appear before the RegisterSymbol call in the
            // argument list. C# evaluates arguments left to right, and this order lets those cells
            // read y before the call can change it.
            float y = PDF.logLength;
            // Column step: the page width minus the left offset (page Height) and parentTimer,
            // split into 13 equal parts. For example, Width 600, Height 100 and parentTimer 20
            // give (600 - 100 - 20) / 13 ≈ 36.9 per step.
            double height = (NanoProperty.Width - NanoProperty.Height - PDF.parentTimer) / 13;

            // Despite their names, y1 to y5 are horizontal column positions, passed where DrawText
            // takes x. All of them start from NanoProperty.Height, which acts as the left margin
            // here.
            double y1 = NanoProperty.Height;
            double y2 = NanoProperty.Height + height;
            // The separator column sits 18 units left of its two-step position, which brings the
            // icon closer to the target column.
            double y3 = NanoProperty.Height + height * 2 - 18;
            // Both the tolerance column and the right-aligned header values use this three-step
            // position.
            double y4 = NanoProperty.Height + height * 3;
            double y5 = NanoProperty.Height + height * 4;
            // The QCParameters setting, as in the QC report, is compared with QCParameters.Short.
            // When they match, the LYM, MON, NEU, EOS, BAS, HCT, MCH, MCHC and RDWcv rows are
            // skipped.
            bool isFieldVisible = Settings.Instance[SettingNames.QCParameters].Value == QCParameters.Short.ToString();

            //Header
            NanoProperty.Canvas.DrawText(Strings.Qualitative.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35360), PDFTextAlign.Left);
            // The header value takes its vertical position from the value RegisterSymbol returns,
            // not from y directly. The label on the line above uses y as it was before this call.
            NanoProperty.Canvas.DrawText(testValidator.FactoryID, trueTypeFont, null, pdfBrush, y4, RegisterSymbol(ref y), ProcessManager.SearchLine(35372), PDFTextAlign.Right);
            NanoProperty.Canvas.DrawText(Strings.VisaSeal.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35388), PDFTextAlign.Left);
            // As on the first header line, the value is placed using the RegisterSymbol result,
            // after the label has already used y.
            NanoProperty.Canvas.DrawText(testValidator.ExpirationDate, trueTypeFont, null, pdfBrush, y4, RegisterSymbol(ref y), ProcessManager.SearchLine(35400), PDFTextAlign.Right);
            // This call draws nothing. It only applies one more RegisterSymbol step to y, which
            // separates the header from the first parameter row.
            RegisterSymbol(ref y);

            NanoProperty.Canvas.DrawText(Strings.RecordLook.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35416), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.WBCTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(35428), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(35440), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.WBCDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(35452), PDFTextAlign.Left);
            // Every row ends by passing its unit to RemoveServer at column y5. Because
            // RegisterSymbol is the last argument, it runs after the other cells of the row have
            // used y.
            PDF.RemoveServer(NanoProperty, testValidator.WBCUnit, trueTypeFont, pdfBrush, y5, PDF.RegisterSymbol(ref y));
            // The rows inside each !isFieldVisible block are skipped together with their
            // RegisterSymbol calls. No vertical space is kept for them, so the next visible row
            // takes their place.
            if (!isFieldVisible)
            {
                NanoProperty.Canvas.DrawText(Strings.NReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35468), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.LYMTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(35480), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(35492), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.LYMDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(35504), PDFTextAlign.Left);
                PDF.RemoveServer(NanoProperty, testValidator.LYMUnit, trueTypeFont, pdfBrush, y5, PDF.RegisterSymbol(ref y));
            }

            // This row is always printed, whatever the setting, unlike the row above it.
            NanoProperty.Canvas.DrawText(Strings.ARemoval.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35520), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.LYMPTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(35532), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(35544), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.LYMPDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(35556), PDFTextAlign.Left);
            PDF.RemoveServer(NanoProperty, testValidator.LYMPUnit, trueTypeFont, pdfBrush, y5, PDF.RegisterSymbol(ref y));
            // Second optional row. It leaves y untouched when skipped, just like the first one.
            if (!isFieldVisible)
            {
                NanoProperty.Canvas.DrawText(Strings.MReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35572), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.MONTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(35584), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(35596), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.MONDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(35608), PDFTextAlign.Left);
                PDF.RemoveServer(NanoProperty, testValidator.MONUnit, trueTypeFont, pdfBrush, y5, PDF.RegisterSymbol(ref y));
            }
            // This row is always printed.
            NanoProperty.Canvas.DrawText(Strings.AReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35624), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.MONPTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(35636), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(35648), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.MONPDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(35660), PDFTextAlign.Left);
            PDF.RemoveServer(NanoProperty, testValidator.MONPUnit, trueTypeFont, pdfBrush, y5, PDF.RegisterSymbol(ref y));

            // Optional row. It follows the same rule as the other blocks guarded by
            // !isFieldVisible.
            if (!isFieldVisible)
            {
                NanoProperty.Canvas.DrawText(Strings.NeReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35676), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.NEUTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(35688), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(35700), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.NEUDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(35712), PDFTextAlign.Left);
                PDF.RemoveServer(NanoProperty, testValidator.NEUUnit, trueTypeFont, pdfBrush, y5, PDF.RegisterSymbol(ref y));
            }
            // This row is always printed.
            NanoProperty.Canvas.DrawText(Strings.NeRemoval.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35728), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.NEUPTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(35740), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(35752), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.NEUPDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(35764), PDFTextAlign.Left);
            PDF.RemoveServer(NanoProperty, testValidator.NEUPUnit, trueTypeFont, pdfBrush, y5, PDF.RegisterSymbol(ref y));

            // Optional row, guarded like the blocks above.
            if (!isFieldVisible)
            {
                NanoProperty.Canvas.DrawText(Strings.EReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35780), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.EOSTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(35792), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(35804), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.EOSDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(35816), PDFTextAlign.Left);
                PDF.RemoveServer(NanoProperty, testValidator.EOSUnit, trueTypeFont, pdfBrush, y5, PDF.RegisterSymbol(ref y));
            }

            // This row is always printed.
            NanoProperty.Canvas.DrawText(Strings.ERemoval.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35832), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.EOSPTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(35844), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(35856), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.EOSPDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(35868), PDFTextAlign.Left);
            PDF.RemoveServer(NanoProperty, testValidator.EOSPUnit, trueTypeFont, pdfBrush, y5, PDF.RegisterSymbol(ref y));

            // Optional row, guarded like the blocks above.
            if (!isFieldVisible)
            {
                NanoProperty.Canvas.DrawText(Strings.BReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35884), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.BASTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(35896), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(35908), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.BASDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(35920), PDFTextAlign.Left);
                PDF.RemoveServer(NanoProperty, testValidator.BASUnit, trueTypeFont, pdfBrush, y5, PDF.RegisterSymbol(ref y));
            }
            // From here to the end, each row without a guard is always printed. This one ends the
            // always-printed group that alternates with the optional rows.
            NanoProperty.Canvas.DrawText(Strings.BRemoval.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35936), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.BASPTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(35948), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(35960), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.BASPDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(35972), PDFTextAlign.Left);
            PDF.RemoveServer(NanoProperty, testValidator.BASPUnit, trueTypeFont, pdfBrush, y5, RegisterSymbol(ref y));

            // This row and the next two rows are never skipped.
            NanoProperty.Canvas.DrawText(Strings.RReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(35988), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.RBCTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(36000), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(36012), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.RBCDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(36024), PDFTextAlign.Left);
            PDF.RemoveServer(NanoProperty, testValidator.RBCUnit, trueTypeFont, pdfBrush, y5, RegisterSymbol(ref y));

            NanoProperty.Canvas.DrawText(Strings.HReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(36040), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.HGBTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(36052), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(36064), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.HGBDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(36076), PDFTextAlign.Left);
            PDF.RemoveServer(NanoProperty, testValidator.HGBUnit, trueTypeFont, pdfBrush, y5, RegisterSymbol(ref y));
            // There is no blank line between this row and the one above. The spacing depends only
            // on RegisterSymbol, not on blank lines in the source.
            NanoProperty.Canvas.DrawText(Strings.MCVReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(36092), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.MCVTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(36104), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(36116), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.MCVDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(36128), PDFTextAlign.Left);
            PDF.RemoveServer(NanoProperty, testValidator.MCVUnit, trueTypeFont, pdfBrush, y5, RegisterSymbol(ref y));

            // This block holds four consecutive optional rows. When isFieldVisible is true, all
            // four are dropped together.
            if (!isFieldVisible)
            {
                NanoProperty.Canvas.DrawText(Strings.HCTReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(36144), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.HCTTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(36156), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(36168), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.HCTDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(36180), PDFTextAlign.Left);
                PDF.RemoveServer(NanoProperty, testValidator.HCTUnit, trueTypeFont, pdfBrush, y5, RegisterSymbol(ref y));
                // This row is still inside the optional block. The previous row's RegisterSymbol
                // call has already moved y for it.
                NanoProperty.Canvas.DrawText(Strings.MCHReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(36196), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.MCHTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(36208), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(36220), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.MCHDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(36232), PDFTextAlign.Left);
                PDF.RemoveServer(NanoProperty, testValidator.MCHUnit, trueTypeFont, pdfBrush, y5, RegisterSymbol(ref y));
                NanoProperty.Canvas.DrawText(Strings.MCHCReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(36248), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.MCHCTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(36260), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(36272), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.MCHCDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(36284), PDFTextAlign.Left);
                PDF.RemoveServer(NanoProperty, testValidator.MCHCUnit, trueTypeFont, pdfBrush, y5, RegisterSymbol(ref y));

                // This is the last optional row. Its RegisterSymbol call leaves y in place for the
                // rows that are always printed below.
                NanoProperty.Canvas.DrawText(Strings.RDWReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(36300), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.RDWcvTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(36312), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(36324), PDFTextAlign.Left);
                NanoProperty.Canvas.DrawText(testValidator.RDWcvDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(36336), PDFTextAlign.Left);
                PDF.RemoveServer(NanoProperty, testValidator.RDWcvUnit, trueTypeFont, pdfBrush, y5, PDF.RegisterSymbol(ref y));
            }

            // Always printed. Its vertical position depends on how many optional rows above it
            // were printed.
            NanoProperty.Canvas.DrawText(Strings.PLTReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(36352), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.PLTTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(36364), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(36376), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.PLTDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(36388), PDFTextAlign.Left);
            PDF.RemoveServer(NanoProperty, testValidator.PLTUnit, trueTypeFont, pdfBrush, y5, RegisterSymbol(ref y));

            // Last row. The final value of y after this call is not used.
            NanoProperty.Canvas.DrawText(Strings.MPVReactive.Translate(), trueTypeFont, null, pdfBrush, y1, y, ProcessManager.SearchLine(36404), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.MPVTarget, trueTypeFont, null, pdfBrush, y2, y, ProcessManager.SearchLine(36416), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(StreamEditor.SelectIcon(15306), trueTypeFont, null, pdfBrush, y3, y, ProcessManager.SearchLine(36428), PDFTextAlign.Left);
            NanoProperty.Canvas.DrawText(testValidator.MPVDelta, trueTypeFont, null, pdfBrush, y4, y, ProcessManager.SearchLine(36440), PDFTextAlign.Left);
            PDF.RemoveServer(NanoProperty, testValidator.MPVUnit, trueTypeFont, pdfBrush, y5, PDF.RegisterSymbol(ref y));

        }
        #endregion
    }
}
