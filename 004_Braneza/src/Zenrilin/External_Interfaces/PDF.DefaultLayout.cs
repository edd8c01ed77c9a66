using System;
using System.Linq;
using System.Drawing;
using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Graphics;
using O2S.Components.PDF4NET.Graphics.Fonts;
using O2S.Components.PDF4NET.Graphics.Shapes;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;
using Braneza.Thalia.Globalization;

namespace Braneza.Zenrilin.External_Interfaces
{
	public partial class PDF
	{
		/// <summary>
		/// Lays out a single result page top to bottom. curY is the running vertical cursor, and
		/// every block draws at curY before moving it on. Reordering blocks therefore moves
		/// everything below them.
		/// </summary>
		private static void UncheckActivator(PDFPage p, OutcomeView o)
        {
            PDFBrush blackBrush = new PDFBrush(new PDFRgbColor(Color.Black));
            float curY = childName;

            int lineInset = ProcessManager.PublishConfig(26144);
            // The result type string is compared against an enum name, so renaming that enum
            // member changes which results get lot details.
            bool BlindToolbar = EmulatorTable.EnableReference(o.Type, ((OutcomeTypes)ProcessManager.PublishConfig(26148)).ToString());

            // Lot is filled only for results of the configured outcome type and stays null
            // otherwise. Every read of Lot must sit behind BlindToolbar, as the analyser ID line
            // does.
            QC Lot = BlindToolbar ? QCs.Instance[Convert.ToInt32(o.QCKey)] : null;

            #region Header Info

            p.Canvas.DrawText(ContextLoader.EnableReference(TranslateExtension.Translate(Strings.ColHeaders_SampleID), StreamEditor.SelectIcon(15031), o.SampleID), keywordsInstance, null, blackBrush, sessionInitialized, curY, ProcessManager.SearchLine(26156), PDFTextAlign.TopLeft);
            // RegisterSymbol both supplies the y for this draw and moves curY. The date therefore
            // shares the sample ID's row, and the next row starts below it.
            p.Canvas.DrawText(o.Date, currentId, null, blackBrush, p.Width - parentTimer, RegisterSymbol(ref curY), ProcessManager.SearchLine(26168), PDFTextAlign.TopRight);

            // Enum.Parse throws if o.Type is not a name in OutcomeTypes. Whether case is ignored
            // comes from configuration.
            p.Canvas.DrawText(AssemblyType.EnableReference(new string[] { TranslateExtension.Translate(Strings.ColHeaders_LimitNDLevel), StreamEditor.SelectIcon(15031), TranslateExtension.Translate(TranslateExtension.GetTranslateAttribute((Enum)Enum.Parse(typeof(OutcomeTypes), o.Type, ProcessManager.PublishConfig(26200) != 0))), StreamEditor.SelectIcon(3894), o.LimitName }), currentId, null, blackBrush, sessionInitialized + ProcessManager.QuoteProcess(26212), curY, ProcessManager.SearchLine(26216), PDFTextAlign.TopLeft);
            if (BlindToolbar) p.Canvas.DrawText(ContextLoader.EnableReference(TranslateExtension.Translate(Strings.ColHeaders_AnalyzerID), StreamEditor.SelectIcon(15031), Lot.FactoryID), currentId, null, blackBrush, p.Width - parentTimer, curY, ProcessManager.SearchLine(26236), PDFTextAlign.TopRight);

            float maxCols1Y = RegisterSymbol(ref curY);
            // The comment block is drawn when any one comment exceeds its length threshold. All
            // three label and value pairs are then printed together, including empty ones.
            if (o.Comment1.Length > ProcessManager.PublishConfig(26248) || o.Comment2.Length > ProcessManager.PublishConfig(26252) || o.Comment3.Length > ProcessManager.PublishConfig(26256))
            {
                p.Canvas.DrawText(PaneEventArgs.EnableReference(Settings.Instance[SettingNames.Comment1].Value.Trim(), StreamEditor.SelectIcon(15031)), currentId, null, blackBrush, sessionInitialized + ProcessManager.QuoteProcess(26272), curY, ProcessManager.SearchLine(26276), PDFTextAlign.TopLeft);
                // The value starts right after its label by adding the label's measured width to
                // the label's x position. The label string is built twice, so both copies must
                // stay identical or the value will drift from the label.
                p.Canvas.DrawText(o.Comment1, keywordsInstance, null, blackBrush, sessionInitialized + ProcessManager.QuoteProcess(26288) + currentId.MeasureString(PaneEventArgs.EnableReference(Settings.Instance[SettingNames.Comment1].Value.Trim(), StreamEditor.SelectIcon(15031))), RegisterSymbol(ref curY), ProcessManager.SearchLine(26296), PDFTextAlign.TopLeft);
                p.Canvas.DrawText(PaneEventArgs.EnableReference(Settings.Instance[SettingNames.Comment2].Value.Trim(), StreamEditor.SelectIcon(15031)), currentId, null, blackBrush, sessionInitialized + ProcessManager.QuoteProcess(26312), curY, ProcessManager.SearchLine(26316), PDFTextAlign.TopLeft);
                p.Canvas.DrawText(o.Comment2, keywordsInstance, null, blackBrush, sessionInitialized + ProcessManager.QuoteProcess(26328) + currentId.MeasureString(PaneEventArgs.EnableReference(Settings.Instance[SettingNames.Comment2].Value.Trim(), StreamEditor.SelectIcon(15031))), RegisterSymbol(ref curY), ProcessManager.SearchLine(26336), PDFTextAlign.TopLeft);
                p.Canvas.DrawText(PaneEventArgs.EnableReference(Settings.Instance[SettingNames.Comment3].Value.Trim(), StreamEditor.SelectIcon(15031)), currentId, null, blackBrush, sessionInitialized + ProcessManager.QuoteProcess(26352), curY, ProcessManager.SearchLine(26356), PDFTextAlign.TopLeft);
                p.Canvas.DrawText(o.Comment3, keywordsInstance, null, blackBrush, sessionInitialized + ProcessManager.QuoteProcess(26368) + currentId.MeasureString(PaneEventArgs.EnableReference(Settings.Instance[SettingNames.Comment3].Value.Trim(), StreamEditor.SelectIcon(15031))), RegisterSymbol(ref curY), ProcessManager.SearchLine(26376), PDFTextAlign.TopLeft);
            }

            p.Canvas.DrawLine(new PDFPen(new PDFRgbColor(Color.Gray), ProcessManager.SearchLine(26388)), sessionInitialized, curY, p.Width - parentTimer, curY);

            curY += categorySet / ProcessManager.QuoteProcess(26396);

            #endregion

            /////////////////////////
            //Header row            
            float endOfHdrRow = curY;
            // The white cell side table sits to the right, at a fraction of the page width less
            // the right margin. It is drawn before the rows so the rows start at the same curY.
            if (EmulatorTable.EnableReference(Settings.Instance[SettingNames.OutcomesDrawAllTables].Value.ToLower(), StreamEditor.SelectIcon(1066)))
                ToggleToolbar(p, o, new RectangleF((float)(p.Width * ProcessManager.SearchLine(26408) / ProcessManager.SearchLine(26416) - parentTimer), curY, categorySet * ProcessManager.QuoteProcess(26424), categorySet * ProcessManager.QuoteProcess(26428)));

            // Schema entries are separated by one configured character and fields within an entry
            // by another. Each entry must hold enough fields for the indices read below, or
            // indexing throws. An empty setting still yields one empty entry.
            string[] gSchemas = Settings.Instance[SettingNames.PrintoutSchemaWBC].Value.Split(new char[] { (char)ProcessManager.PublishConfig(26444) });
            foreach (string gs in gSchemas)
            {
                string[] gsFields = gs.Split(new char[] { (char)ProcessManager.PublishConfig(26464) });
                // Entries whose selected field matches the compared value are the ones printed.
                // Each printed entry adds one line to curY, whichever case ran.
                if (GroupSet.EnableReference(gsFields[ProcessManager.PublishConfig(26468)], StreamEditor.SelectIcon(875)))
                {
                    // An entry naming no member of PrintoutSchemasWBC makes Enum.Parse throw. A
                    // valid member with no case here still takes up a line but draws nothing.
                    switch ((PrintoutSchemasWBC)Enum.Parse(typeof(PrintoutSchemasWBC), gsFields[ProcessManager.PublishConfig(26476)], ProcessManager.PublishConfig(26480) != 0))
                    {
                        case PrintoutSchemasWBC.ContainerInfo:
                            // Each row is drawn from the left margin up to a fraction of the page
                            // width, leaving the right side free for the side table.
                            TestView(p, Strings.Id_TesterContainerInfo, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26488) / ProcessManager.SearchLine(26496));
                            break;
                        case PrintoutSchemasWBC.Release1:
                            TestView(p, Strings.Id_TesterRelease1, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26508) / ProcessManager.SearchLine(26516));
                            break;
                        case PrintoutSchemasWBC.Release2:
                            TestView(p, Strings.Id_TesterRelease2, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26528) / ProcessManager.SearchLine(26536));
                            break;
                        case PrintoutSchemasWBC.Release3:
                            TestView(p, Strings.Id_TesterRelease3, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26548) / ProcessManager.SearchLine(26556));
                            break;
                        case PrintoutSchemasWBC.Release4:
                            TestView(p, Strings.Id_TesterRelease4, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26568) / ProcessManager.SearchLine(26576));
                            break;
                        case PrintoutSchemasWBC.ReleaseSlimCh1:
                            TestView(p, Strings.Id_TesterReleaseSlimC1h, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26588) / ProcessManager.SearchLine(26596));
                            break;
                        case PrintoutSchemasWBC.ReleaseSlimCh2:
                            TestView(p, Strings.Id_TesterReleaseSlimC2h, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26608) / ProcessManager.SearchLine(26616));
                            break;
                        case PrintoutSchemasWBC.ReleaseSlimCh3:
                            TestView(p, Strings.Id_TesterReleaseSlimC3h, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26628) / ProcessManager.SearchLine(26636));
                            break;
                        case PrintoutSchemasWBC.ReleaseSlimCh4:
                            TestView(p, Strings.Id_TesterReleaseSlimC4h, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26648) / ProcessManager.SearchLine(26656));
                            break;
                        case PrintoutSchemasWBC.PreparedReagentBeadsDuration:
                            TestView(p, Strings.Id_TesterPrepReagBeadDur, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26668) / ProcessManager.SearchLine(26676));
                            break;
                        case PrintoutSchemasWBC.PreparedReagentDuration:
                            TestView(p, Strings.Id_TesterPrepReagDur, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26688) / ProcessManager.SearchLine(26696));
                            break;
                    }
                    RegisterSymbol(ref curY);
                }
            }

            if (gSchemas.Count(s => GroupSet.EnableReference(s, StreamEditor.SelectIcon(875))) < ProcessManager.PublishConfig(26708) && EmulatorTable.EnableReference(Settings.Instance[SettingNames.OutcomesDrawAllTables].Value.ToLower(), StreamEditor.SelectIcon(1066)))
            {
                // When there are fewer visible schema rows than the configured count and side
                // tables are drawn, the cursor rewinds to the top of the section. It then advances
                // a fixed number of lines, so the side table's height sets the section height
                // rather than the shorter list of rows.
                curY = endOfHdrRow;
                RegisterSymbol(ref curY, ProcessManager.PublishConfig(26724));
            }

            //////////////////////////
            // WBC Flags
            if (o.WBCFlags.Length > ProcessManager.PublishConfig(26728))
            {
                // The font face depends on whether the active culture equals one configured
                // language. Measuring must use the same font that the flag text is drawn in, or
                // the line estimate is wrong.
                TrueTypeFont Serif10Font = new TrueTypeFont(EmulatorTable.EnableReference(Settings.Instance[SettingNames.LanguageExterior].Value, ((Languages)ProcessManager.PublishConfig(26740)).ToString()) ? StreamEditor.SelectIcon(14992) : StreamEditor.SelectIcon(14951), ProcessManager.SearchLine(26744), ProcessManager.PublishConfig(26752) != 0, ProcessManager.PublishConfig(26756) != 0);
                double w = Serif10Font.MeasureString(o.WBCFlags);
                // The line count is estimated from the measured text width over the usable width,
                // truncated, plus a configured constant. For example, a width of 900 over a usable
                // width of 500 truncates to 1 before the constant is added. The box height and the
                // cursor advance below both depend on this count.
                int numLines = (int)(w / (p.Width - parentTimer)) + ProcessManager.PublishConfig(26760);

                BatchBuildSolution(p, o.WBCFlags, sessionInitialized, RegisterSymbol(ref curY), p.Width - parentTimer, categorySet * numLines);
                // The first line was already consumed by the call inside the BatchBuildSolution
                // arguments, so the cursor advances only by the remaining lines.
                float midEnd = RegisterSymbol(ref curY, numLines - ProcessManager.PublishConfig(26764));
            }

            // RHS Headers
            p.Canvas.DrawLine(new PDFPen(new PDFRgbColor(Color.LightGray), ProcessManager.SearchLine(26768)), sessionInitialized, curY, p.Width - parentTimer, curY);
            // This marks the top of the red cell section, right under the separator line.
            float topOfRHSHeaders = RegisterSymbol(ref curY);

            /////////////////////////
            // Header row
            endOfHdrRow = curY;
            // The red cell flag table uses the same right-hand placement as the white cell table,
            // and its height is a fixed number of lines.
            if (EmulatorTable.EnableReference(Settings.Instance[SettingNames.OutcomesDrawAllTables].Value.ToLower(), StreamEditor.SelectIcon(1066)))
                OpenMethod(p, o, FileTree.parentTimer, new RectangleF((float)(p.Width * ProcessManager.SearchLine(26788) / ProcessManager.SearchLine(26796) - parentTimer), curY, (float)(p.Width * ProcessManager.SearchLine(26804) - parentTimer), categorySet * ProcessManager.QuoteProcess(26812)));

            string[] rSchemas = Settings.Instance[SettingNames.PrintoutSchemaRBC].Value.Split(new char[] { (char)ProcessManager.PublishConfig(26828) });
            foreach (string rs in rSchemas)
            {
                string[] rsFields = rs.Split(new char[] { (char)ProcessManager.PublishConfig(26848) });
                if (GroupSet.EnableReference(rsFields[ProcessManager.PublishConfig(26852)], StreamEditor.SelectIcon(875)))
                {
                    // As with white cells, an unknown name throws. A member with no case still
                    // consumes a line.
                    switch ((PrintoutSchemasRBC)Enum.Parse(typeof(PrintoutSchemasRBC), rsFields[ProcessManager.PublishConfig(26860)], ProcessManager.PublishConfig(26864) != 0))
                    {
                        case PrintoutSchemasRBC.Release1:
                            TestView(p, Strings.Id_TesterRelease1, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26872) / ProcessManager.SearchLine(26880));
                            break;
                        case PrintoutSchemasRBC.Release2:
                            TestView(p, Strings.Id_TesterRelease2, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26892) / ProcessManager.SearchLine(26900));
                            break;
                        case PrintoutSchemasRBC.Release3:
                            TestView(p, Strings.Id_TesterRelease3, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26912) / ProcessManager.SearchLine(26920));
                            break;
                        case PrintoutSchemasRBC.Release4:
                            TestView(p, Strings.Id_TesterRelease4, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26932) / ProcessManager.SearchLine(26940));
                            break;
                        case PrintoutSchemasRBC.ReleaseCh1:
                            TestView(p, Strings.Id_TesterReleaseC1h, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26952) / ProcessManager.SearchLine(26960));
                            break;
                        case PrintoutSchemasRBC.ReleaseCh2:
                            TestView(p, Strings.Id_TesterReleaseC2h, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26972) / ProcessManager.SearchLine(26980));
                            break;
                        case PrintoutSchemasRBC.ReleaseCh3:
                            TestView(p, Strings.Id_TesterReleaseC3h, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(26992) / ProcessManager.SearchLine(27000));
                            break;
                        case PrintoutSchemasRBC.ReleaseCh4:
                            TestView(p, Strings.Id_TesterReleaseC4h, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(27012) / ProcessManager.SearchLine(27020));
                            break;
                    }
                    RegisterSymbol(ref curY);
                }
            }

            if (rSchemas.Count(s => GroupSet.EnableReference(s, StreamEditor.SelectIcon(875))) < ProcessManager.PublishConfig(27032) && EmulatorTable.EnableReference(Settings.Instance[SettingNames.OutcomesDrawAllTables].Value.ToLower(), StreamEditor.SelectIcon(1066)))
            {
                // Same rewind as the white cell section, so the red cell flag table is never
                // overlapped by the next block.
                curY = endOfHdrRow;
                RegisterSymbol(ref curY, ProcessManager.PublishConfig(27048));
            }

            // The red cell flags are drawn even when empty, unlike the white cell and platelet
            // flags, so this block always takes up space.
            BatchBuildSolution(p, o.RBCFlags, sessionInitialized, RegisterSymbol(ref curY), p.Width - parentTimer, categorySet * ProcessManager.QuoteProcess(27052));
            float botEnd = RegisterSymbol(ref curY);

            p.Canvas.DrawLine(new PDFPen(new PDFRgbColor(Color.LightGray), ProcessManager.SearchLine(27056)), sessionInitialized, curY, p.Width - parentTimer, curY);
            float topOfPlts = RegisterSymbol(ref curY);

            endOfHdrRow = curY;
            if (EmulatorTable.EnableReference(Settings.Instance[SettingNames.OutcomesDrawAllTables].Value.ToLower(), StreamEditor.SelectIcon(1066)))
                OpenMethod(p, o, FileTree.logLength, new RectangleF((float)(p.Width * ProcessManager.SearchLine(27076) / ProcessManager.SearchLine(27084) - parentTimer), curY, (float)(p.Width * ProcessManager.SearchLine(27092) - parentTimer), categorySet * ProcessManager.QuoteProcess(27100)));

            string[] pSchemas = Settings.Instance[SettingNames.PrintoutSchemaPLT].Value.Split(new char[] { (char)ProcessManager.PublishConfig(27116) });
            foreach (string ps in pSchemas)
            {
                string[] psFields = ps.Split(new char[] { (char)ProcessManager.PublishConfig(27136) });
                if (GroupSet.EnableReference(psFields[ProcessManager.PublishConfig(27140)], StreamEditor.SelectIcon(875)))
                {
                    // As in the other sections, a bad name throws. A member with no case still
                    // consumes a line.
                    switch ((PrintoutSchemasPLT)Enum.Parse(typeof(PrintoutSchemasPLT), psFields[ProcessManager.PublishConfig(27148)], ProcessManager.PublishConfig(27152) != 0))
                    {
                        case PrintoutSchemasPLT.Release1:
                            TestView(p, Strings.Id_TesterRelease1, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(27160) / ProcessManager.SearchLine(27168));
                            break;
                        case PrintoutSchemasPLT.Release2:
                            TestView(p, Strings.Id_TesterRelease2, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(27180) / ProcessManager.SearchLine(27188));
                            break;
                        case PrintoutSchemasPLT.Release3:
                            TestView(p, Strings.Id_TesterRelease3, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(27200) / ProcessManager.SearchLine(27208));
                            break;
                        case PrintoutSchemasPLT.Release4:
                            TestView(p, Strings.Id_TesterRelease4, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(27220) / ProcessManager.SearchLine(27228));
                            break;
                        case PrintoutSchemasPLT.Release1ADA:
                            TestView(p, Strings.Id_TesterRelease1A, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(27240) / ProcessManager.SearchLine(27248));
                            break;
                        case PrintoutSchemasPLT.Release2ADA:
                            TestView(p, Strings.Id_TesterRelease2A, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(27260) / ProcessManager.SearchLine(27268));
                            break;
                        case PrintoutSchemasPLT.Release3ADA:
                            TestView(p, Strings.Id_TesterRelease3A, o, sessionInitialized, curY, p.Width * ProcessManager.SearchLine(27280) / ProcessManager.SearchLine(27288));
                            break;
                    }
                    float botTableMin = RegisterSymbol(ref curY);
                }
            }

            if (pSchemas.Count(s => GroupSet.EnableReference(s, StreamEditor.SelectIcon(875))) < ProcessManager.PublishConfig(27300) && EmulatorTable.EnableReference(Settings.Instance[SettingNames.OutcomesDrawAllTables].Value.ToLower(), StreamEditor.SelectIcon(1066)))
            {
                // Same rewind for the platelet section. Without it, a short list of rows would let
                // the next line cut through the flag table.
                curY = endOfHdrRow;
                RegisterSymbol(ref curY, ProcessManager.PublishConfig(27316));
            }

            // Platelet flags get a single line box, so longer text is not given extra height here.
            if (o.PLTFlags.Length > ProcessManager.PublishConfig(27320))
                BatchBuildSolution(p, o.PLTFlags, sessionInitialized, RegisterSymbol(ref curY), p.Width - parentTimer, categorySet);

            p.Canvas.DrawLine(new PDFPen(new PDFRgbColor(Color.LightGray), ProcessManager.SearchLine(27328)), sessionInitialized, curY, p.Width - parentTimer, curY);
            float pltMax = RegisterSymbol(ref curY);

            if (o.Interpretted.Length > ProcessManager.PublishConfig(27336))
            {
                // The interpretation box is narrower than the others because both margins are
                // subtracted from the width. It is a fixed number of lines tall, and the cursor
                // moves one extra line after it.
                BatchBuildSolution(p, o.Interpretted, sessionInitialized, RegisterSymbol(ref curY), p.Width - parentTimer - sessionInitialized, categorySet * ProcessManager.QuoteProcess(27344));
                RegisterSymbol(ref curY);
            }

            // Technical flags appear only when there is text and the setting's lower-cased value
            // matches. The label is prefixed to the flag text.
            if (o.TechnicalFlags.Length > ProcessManager.PublishConfig(27348) && GroupSet.EnableReference(Settings.Instance[SettingNames.OutcomesRemoveTechFlags].Value.ToLower(), StreamEditor.SelectIcon(885)))
                BatchBuildSolution(p, ContextLoader.EnableReference(TranslateExtension.Translate(Strings.TechFlagName), StreamEditor.SelectIcon(15031), o.TechnicalFlags), sessionInitialized, RegisterSymbol(ref curY), p.Width - parentTimer, categorySet);

            if (EmulatorTable.EnableReference(Settings.Instance[SettingNames.OutcomesDrawFooters].Value.ToLower(), StreamEditor.SelectIcon(885)))
            {
                // The same culture-based font choice as the white cell flags is used for the
                // footer text.
                TrueTypeFont Serif10Font = new TrueTypeFont(EmulatorTable.EnableReference(Settings.Instance[SettingNames.LanguageExterior].Value, ((Languages)ProcessManager.PublishConfig(27380)).ToString()) ? StreamEditor.SelectIcon(14992) : StreamEditor.SelectIcon(14951), ProcessManager.SearchLine(27384), ProcessManager.PublishConfig(27392) != 0, ProcessManager.PublishConfig(27396) != 0);
                // The three differential levels repeat the same translated header, each followed
                // by its min and max. The separator strings between the pieces must stay in step
                // with the array order.
                p.Canvas.DrawText(AssemblyType.EnableReference(new string[] { TranslateExtension.Translate(Strings.Loc_Header_WBCDifferentialRows), StreamEditor.SelectIcon(15036), o.WBCDCLevel0Min, StreamEditor.SelectIcon(8128), o.WBCDCLevel0Max, StreamEditor.SelectIcon(15041), TranslateExtension.Translate(Strings.Loc_Header_WBCDifferentialRows), StreamEditor.SelectIcon(15036), o.WBCDCLevel1Min, StreamEditor.SelectIcon(8128), o.WBCDCLevel1Max, StreamEditor.SelectIcon(15041), TranslateExtension.Translate(Strings.Loc_Header_WBCDifferentialRows), StreamEditor.SelectIcon(15036), o.WBCDCLevel2Min, StreamEditor.SelectIcon(8128), o.WBCDCLevel2Max, StreamEditor.SelectIcon(15041), TranslateExtension.Translate(Strings.Loc_Header_RBCProbeVolume), StreamEditor.SelectIcon(15036), o.RBCProbeVMin, StreamEditor.SelectIcon(8128), o.RBCProbeVMax, StreamEditor.SelectIcon(15041), TranslateExtension.Translate(Strings.Loc_Header_HGBGreenRatio), StreamEditor.SelectIcon(15036), o.HGBGreenMin, StreamEditor.SelectIcon(8128), o.HGBGreenMax, StreamEditor.SelectIcon(15048) }), Serif10Font, null, blackBrush, sessionInitialized, RegisterSymbol(ref curY), ProcessManager.SearchLine(27544), PDFTextAlign.TopLeft);
                // This line is drawn at curY without advancing it, so anything added after it
                // would overlap.
                p.Canvas.DrawText(AssemblyType.EnableReference(new string[] { TranslateExtension.Translate(Strings.Loc_Header_WBCFlagsOriginal), StreamEditor.SelectIcon(15031), o.WBCFlagsOriginal, StreamEditor.SelectIcon(1731), TranslateExtension.Translate(Strings.Loc_Header_RBCFlagsOriginal), StreamEditor.SelectIcon(15031), o.RBCFlagsOriginal, StreamEditor.SelectIcon(1731), TranslateExtension.Translate(Strings.Loc_Header_PLTFlagsOriginal), StreamEditor.SelectIcon(15031), o.PLTFlagsOriginal, StreamEditor.SelectIcon(1731), TranslateExtension.Translate(Strings.Loc_Header_TechFlagsOriginal), StreamEditor.SelectIcon(15031), o.TechnicalFlagsOriginal }), Serif10Font, null, blackBrush, sessionInitialized, curY, ProcessManager.SearchLine(27636), PDFTextAlign.TopLeft);
            }

            // NoClip lets signature text run past its box instead of being cut off.
            PDFTextFormatOptions txtOpt = new PDFTextFormatOptions()
            {
                Align = PDFTextAlign.TopLeft,
                ClipText = PDFClipText.NoClip
            };

            // The signature row height is the measured width of a sample string in the label font.
            // Both signature lines and boxes use it.
            double endBoxes = currentId.MeasureString(StreamEditor.SelectIcon(15051));

            if (EmulatorTable.EnableReference(Settings.Instance[SettingNames.OutcomesDrawFooters].Value.ToLower(), StreamEditor.SelectIcon(885)))
            {
                // The signature rows are anchored to the page bottom minus rootManager, not to
                // curY, so they keep their place however long the body is. The left line runs from
                // the margin to the page's split point, pulled in by lineInset at both ends.
                p.Canvas.DrawLine(new PDFPen(new PDFRgbColor(Color.Gray), ProcessManager.SearchLine(27664)), sessionInitialized + ProcessManager.PublishConfig(27672) * lineInset, p.Height - rootManager - endBoxes, p.Width / ProcessManager.SearchLine(27676) - ProcessManager.PublishConfig(27684) * lineInset, p.Height - rootManager - endBoxes);
                // The first signature text sits on the line's y within the left half. Its width is
                // that half less the margin and a fixed offset.
                p.Canvas.DrawTextBox(Settings.Instance[SettingNames.PrintoutSignature1].Value, currentId, null, blackBrush, sessionInitialized + ProcessManager.QuoteProcess(27692), p.Height - rootManager - endBoxes, p.Width / ProcessManager.SearchLine(27696) - (sessionInitialized + ProcessManager.QuoteProcess(27704)), endBoxes, txtOpt);
            }

            if (EmulatorTable.EnableReference(Settings.Instance[SettingNames.OutcomesDrawFooters].Value.ToLower(), StreamEditor.SelectIcon(885)))
            {
                // The second line mirrors the first in the right half, starting past the split
                // point and ending before the right margin, each end inset by lineInset.
                p.Canvas.DrawLine(new PDFPen(new PDFRgbColor(Color.Gray), ProcessManager.SearchLine(27716)), p.Width / ProcessManager.SearchLine(27724) + ProcessManager.PublishConfig(27732) * lineInset, p.Height - rootManager - endBoxes, p.Width - parentTimer - ProcessManager.PublishConfig(27736) * lineInset, p.Height - rootManager - endBoxes);
                // The second signature box starts a fixed offset past the split point, and its
                // width is reduced by the right margin.
                p.Canvas.DrawTextBox(Settings.Instance[SettingNames.PrintoutSignature2].Value, currentId, null, blackBrush, p.Width / ProcessManager.SearchLine(27744) + ProcessManager.SearchLine(27752), p.Height - rootManager - endBoxes, p.Width / ProcessManager.SearchLine(27760) - (parentTimer + ProcessManager.QuoteProcess(27768)), endBoxes, txtOpt);
            }
        }
	}
}
