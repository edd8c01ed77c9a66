using System;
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
        // Methods
        private static void ReplaceOptions(PDFPage page, OutcomeView outcome)
        {
            // Usable text width between the left and right page margins; every column position,
            // table width and graph box below is a fraction of this value, so changing either
            // margin rescales the whole layout.
            double contentWidth = page.Width - sessionInitialized - parentTimer;
            PDFBrush brush = new PDFBrush(new PDFRgbColor(Color.Black));
            // Running vertical cursor for the left-hand flow. RegisterSymbol advances it by
            // reference, and several calls pass it as the Y argument, so the text is drawn at the
            // old position before the cursor moves on.
            float currentY = childName;
            int indent = ProcessManager.PublishConfig(29576);
            // qc is read only when isQC is true, to print the factory ID. A non-QC outcome never
            // touches it.
            QC qc = null;
            bool isQC = EmulatorTable.EnableReference(outcome.Type, OutcomeTypes.QC.ToString());
            if (isQC)
            {
                // Convert.ToInt32 throws on a QCKey that is not numeric, and the indexer is used
                // as is, so a QC outcome has to carry a key that exists in QCs.Instance.
                qc = QCs.Instance[Convert.ToInt32(outcome.QCKey)];
            }
            else
            {
                qc = StubFactory.sessionInitialized;
            }
            page.Canvas.DrawText(ContextLoader.EnableReference(Strings.SampleID.Translate(), StreamEditor.SelectIcon(15031), outcome.SampleID), keywordsInstance, null, brush, sessionInitialized, currentY, ProcessManager.SearchLine(29588), PDFTextAlign.TopLeft);
            // The date is drawn right-aligned on the same row as the sample ID. RegisterSymbol
            // runs while the arguments are being evaluated, so the date uses the current row and
            // the cursor then moves to the next row.
            page.Canvas.DrawText(outcome.Date, currentId, null, brush, page.Width - parentTimer, RegisterSymbol(ref currentY), ProcessManager.SearchLine(29600), PDFTextAlign.TopRight);
            PDFCanvas canvas = page.Canvas;

            string[] typeParts = ImageContext.EnableReference(5);
            typeParts[0] = Strings.Type.Translate();
            typeParts[1] = StreamEditor.SelectIcon(15031);
            // Enum.Parse throws if outcome.Type is not an OutcomeTypes name. The third argument
            // chooses whether the match ignores case.
            typeParts[2] = TranslateExtension.Translate(TranslateExtension.GetTranslateAttribute((OutcomeTypes)Enum.Parse(typeof(OutcomeTypes), outcome.Type, ProcessManager.PublishConfig(29632) != 0)));
            typeParts[3] = StreamEditor.SelectIcon(3894);
            typeParts[4] = outcome.LimitName;
            canvas.DrawText(AssemblyType.EnableReference(typeParts), currentId, null, brush, sessionInitialized + ProcessManager.QuoteProcess(29644), currentY, ProcessManager.SearchLine(29648), PDFTextAlign.TopLeft);
            // The factory ID shares the row with the type text. The cursor is advanced only
            // afterwards, so both strings sit on the same row whether or not the outcome is QC.
            if (isQC)
            {
                page.Canvas.DrawText(ContextLoader.EnableReference(Strings.FactoryID.Translate(), StreamEditor.SelectIcon(15031), qc.FactoryID), currentId, null, brush, page.Width - parentTimer, currentY, ProcessManager.SearchLine(29668), PDFTextAlign.TopRight);
            }
            RegisterSymbol(ref currentY);
            // All three comment rows are printed, empty ones included, as soon as any one comment
            // has text. This keeps the three titles together as a block. Each Comment property
            // must be non-null, because Length is read from it.
            if ((outcome.Comment1.Length > 0) || (outcome.Comment2.Length > 0) || (outcome.Comment3.Length > 0))
            {
                page.Canvas.DrawText(PaneEventArgs.EnableReference(Settings.Instance[SettingNames.Comment1].Value.Trim(), StreamEditor.SelectIcon(15031)), currentId, null, brush, sessionInitialized + ProcessManager.QuoteProcess(29704), currentY, ProcessManager.SearchLine(29708), PDFTextAlign.TopLeft);
                // Each comment value starts just after its bold title. Its X is the title's X plus
                // the measured width of the title text, so the title string here has to match the
                // title drawn on the line above it.
                page.Canvas.DrawText(outcome.Comment1, keywordsInstance, null, brush, sessionInitialized + ProcessManager.QuoteProcess(29720) + currentId.MeasureString(PaneEventArgs.EnableReference(Settings.Instance[SettingNames.Comment1].Value.Trim(), StreamEditor.SelectIcon(15031))), RegisterSymbol(ref currentY), ProcessManager.SearchLine(29728), PDFTextAlign.TopLeft);
                page.Canvas.DrawText(PaneEventArgs.EnableReference(Settings.Instance[SettingNames.Comment2].Value.Trim(), StreamEditor.SelectIcon(15031)), currentId, null, brush, sessionInitialized + ProcessManager.QuoteProcess(29744), currentY, ProcessManager.SearchLine(29748), PDFTextAlign.TopLeft);
                page.Canvas.DrawText(outcome.Comment2, keywordsInstance, null, brush, sessionInitialized + ProcessManager.QuoteProcess(29760) + currentId.MeasureString(PaneEventArgs.EnableReference(Settings.Instance[SettingNames.Comment2].Value.Trim(), StreamEditor.SelectIcon(15031))), RegisterSymbol(ref currentY), ProcessManager.SearchLine(29768), PDFTextAlign.TopLeft);
                page.Canvas.DrawText(PaneEventArgs.EnableReference(Settings.Instance[SettingNames.Comment3].Value.Trim(), StreamEditor.SelectIcon(15031)), currentId, null, brush, sessionInitialized + ProcessManager.QuoteProcess(29784), currentY, ProcessManager.SearchLine(29788), PDFTextAlign.TopLeft);
                page.Canvas.DrawText(outcome.Comment3, keywordsInstance, null, brush, sessionInitialized + ProcessManager.QuoteProcess(29800) + currentId.MeasureString(PaneEventArgs.EnableReference(Settings.Instance[SettingNames.Comment3].Value.Trim(), StreamEditor.SelectIcon(15031))), RegisterSymbol(ref currentY), ProcessManager.SearchLine(29808), PDFTextAlign.TopLeft);
            }
            page.Canvas.DrawLine(new PDFPen(new PDFRgbColor(Color.Gray), ProcessManager.SearchLine(29820)), sessionInitialized, currentY, page.Width - parentTimer, currentY);
            // A half-step gap under the separator line. categorySet is the row step that the flag
            // boxes and graph boxes below also scale from.
            currentY += categorySet / ProcessManager.QuoteProcess(29828);
            // Remembered so the graph column on the right can start level with the first table row
            // after the left-hand tables are drawn.
            float sectionTop = currentY;

            // Each schema entry holds a name and a visibility flag joined by a separator. Entries
            // are split by one character and then into parts by another. An entry without a second
            // part throws an IndexOutOfRangeException at parts[1].
            string[] wbcSchema = Settings.Instance[SettingNames.PrintoutSchemaWBC].Value.Split(new char[] { (char)ProcessManager.PublishConfig(29844) });
            int column = 0;
            for (int i = 0; i < wbcSchema.Length; i++)
            {
                // Items fill a fixed number of columns in turn. The X offset is (column index
                // modulo column count) times a fraction of contentWidth, so only visible items
                // take a slot; hidden items do not leave gaps.
                double columnX = sessionInitialized + column % ProcessManager.PublishConfig(29856) * contentWidth * ProcessManager.SearchLine(29860) / ProcessManager.SearchLine(29868);
                float rowY = currentY;
                string[] parts = wbcSchema[i].Split(new char[] { (char)ProcessManager.PublishConfig(29884) });
                if (GroupSet.EnableReference(parts[1], StreamEditor.SelectIcon(875)))
                {
                    // A name that is not a PrintoutSchemasWBC member makes Enum.Parse throw. A
                    // member with no case here still takes a column slot without drawing anything.
                    switch ((PrintoutSchemasWBC)Enum.Parse(typeof(PrintoutSchemasWBC), parts[0], ProcessManager.PublishConfig(29900) != 0))
                    {
                        case PrintoutSchemasWBC.Neu:
                            TestView(page, Strings.Neu, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(29908) / ProcessManager.SearchLine(29916));
                            break;

                        case PrintoutSchemasWBC.Lym:
                            TestView(page, Strings.Lym, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(29928) / ProcessManager.SearchLine(29936));
                            break;

                        case PrintoutSchemasWBC.Mon:
                            TestView(page, Strings.Mon, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(29948) / ProcessManager.SearchLine(29956));
                            break;

                        case PrintoutSchemasWBC.Eos:
                            TestView(page, Strings.Eos, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(29968) / ProcessManager.SearchLine(29976));
                            break;

                        case PrintoutSchemasWBC.Bas:
                            TestView(page, Strings.Bas, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(29988) / ProcessManager.SearchLine(29996));
                            break;

                        case PrintoutSchemasWBC.Ig:
                            TestView(page, Strings.Ig, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30008) / ProcessManager.SearchLine(30016));
                            break;

                        case PrintoutSchemasWBC.Blasts:
                            TestView(page, Strings.Blasts, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30028) / ProcessManager.SearchLine(30036));
                            break;

                        case PrintoutSchemasWBC.AbnormalLymphocytes:
                            TestView(page, Strings.AbnormalLymphocytes, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30048) / ProcessManager.SearchLine(30056));
                            break;

                        case PrintoutSchemasWBC.AbnormalMonocytes:
                            TestView(page, Strings.AbnormalMonocytes, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30068) / ProcessManager.SearchLine(30076));
                            break;

                        case PrintoutSchemasWBC.Eos_atypical:
                            TestView(page, Strings.EosAtypical, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30088) / ProcessManager.SearchLine(30096));
                            break;

                        case PrintoutSchemasWBC.Nrbc:
                            TestView(page, Strings.Nrbc, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30108) / ProcessManager.SearchLine(30116));
                            break;
                    }
                    // The column counter goes up only for visible entries. previousColumn is the
                    // slot just filled, and the test below moves the cursor down a row when that
                    // slot closes a row of the grid.
                    int previousColumn = column;
                    column = previousColumn + 1;
                    if (previousColumn % ProcessManager.PublishConfig(30128) == ProcessManager.PublishConfig(30132))
                    {
                        RegisterSymbol(ref currentY);
                    }
                }
            }
            // After the loop, the count of filled slots is checked again to finish a partly filled
            // last row. Which remainder triggers this, compared with the in-loop test, decides
            // whether a full last row gets one advance or two.
            if (column % ProcessManager.PublishConfig(30148) == ProcessManager.PublishConfig(30152))
            {
                RegisterSymbol(ref currentY);
            }
            // One extra blank row separates the white-cell table from the red-cell table.
            RegisterSymbol(ref currentY);

            // Same grid layout and schema format as the white-cell table, read from the red-cell
            // setting. The column counter is reset so this table starts at the left column.
            string[] rbcSchema = Settings.Instance[SettingNames.PrintoutSchemaRBC].Value.Split(new char[] { (char)ProcessManager.PublishConfig(30172) });
            column = 0;
            for (int j = 0; j < rbcSchema.Length; j++)
            {
                double columnX = sessionInitialized + column % ProcessManager.PublishConfig(30184) * contentWidth * ProcessManager.SearchLine(30188) / ProcessManager.SearchLine(30196);
                float rowY = currentY;
                string[] parts = rbcSchema[j].Split(new char[] { (char)ProcessManager.PublishConfig(30212) });
                if (GroupSet.EnableReference(parts[1], StreamEditor.SelectIcon(875)))
                {
                    switch ((PrintoutSchemasRBC)Enum.Parse(typeof(PrintoutSchemasRBC), parts[0], ProcessManager.PublishConfig(30228) != 0))
                    {
                        case PrintoutSchemasRBC.RBCMorph:
                            TestView(page, Strings.RBCMorph, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30236) / ProcessManager.SearchLine(30244));
                            break;

                        case PrintoutSchemasRBC.RBCInclusions:
                            TestView(page, Strings.RBCInclusions, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30256) / ProcessManager.SearchLine(30264));
                            break;

                        case PrintoutSchemasRBC.RBCPolicilies:
                            TestView(page, Strings.RBCPolicilies, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30276) / ProcessManager.SearchLine(30284));
                            break;

                        case PrintoutSchemasRBC.RBCElipticity:
                            TestView(page, Strings.RBCElipticity, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30296) / ProcessManager.SearchLine(30304));
                            break;

                        case PrintoutSchemasRBC.RBCInclusionFlag:
                            TestView(page, Strings.RBCInclusionFlag, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30316) / ProcessManager.SearchLine(30324));
                            break;

                        case PrintoutSchemasRBC.Reticulocytes:
                            TestView(page, Strings.Reticulocytes, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30336) / ProcessManager.SearchLine(30344));
                            break;

                        case PrintoutSchemasRBC.Counter:
                            TestView(page, Strings.Counter, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30356) / ProcessManager.SearchLine(30364));
                            break;

                        case PrintoutSchemasRBC.Fragments:
                            TestView(page, Strings.Fragments, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30376) / ProcessManager.SearchLine(30384));
                            break;
                    }
                    int previousColumn = column;
                    column = previousColumn + 1;
                    if (previousColumn % ProcessManager.PublishConfig(30396) == ProcessManager.PublishConfig(30400))
                    {
                        RegisterSymbol(ref currentY);
                    }
                }
            }
            if (column % ProcessManager.PublishConfig(30416) == ProcessManager.PublishConfig(30420))
            {
                RegisterSymbol(ref currentY);
            }
            // One extra blank row separates the red-cell table from the platelet table.
            RegisterSymbol(ref currentY);

            // Same grid layout and schema format as the white-cell table, read from the platelet
            // setting.
            string[] pltSchema = Settings.Instance[SettingNames.PrintoutSchemaPLT].Value.Split(new char[] { (char)ProcessManager.PublishConfig(30440) });
            column = 0;
            for (int k = 0; k < pltSchema.Length; k++)
            {
                double columnX = sessionInitialized + column % ProcessManager.PublishConfig(30452) * contentWidth * ProcessManager.SearchLine(30456) / ProcessManager.SearchLine(30464);
                float rowY = currentY;
                string[] parts = pltSchema[k].Split(new char[] { (char)ProcessManager.PublishConfig(30480) });
                if (GroupSet.EnableReference(parts[1], StreamEditor.SelectIcon(875)))
                {
                    switch ((PrintoutSchemasPLT)Enum.Parse(typeof(PrintoutSchemasPLT), parts[0], ProcessManager.PublishConfig(30496) != 0))
                    {
                        case PrintoutSchemasPLT.Plts:
                            TestView(page, Strings.Plts, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30504) / ProcessManager.SearchLine(30512));
                            break;

                        case PrintoutSchemasPLT.PltClumps:
                            TestView(page, Strings.PltClumps, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30524) / ProcessManager.SearchLine(30532));
                            break;

                        case PrintoutSchemasPLT.Blasts:
                            TestView(page, Strings.PltBlasts, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30544) / ProcessManager.SearchLine(30552));
                            break;

                        case PrintoutSchemasPLT.LargeImGrFraction:
                            TestView(page, Strings.LargeImGrFraction, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30564) / ProcessManager.SearchLine(30572));
                            break;

                        case PrintoutSchemasPLT.LargeImGrCount:
                            TestView(page, Strings.LargeImGrCount, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30584) / ProcessManager.SearchLine(30592));
                            break;

                        case PrintoutSchemasPLT.ActivatedPlt:
                            TestView(page, Strings.ActivatedPlt, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30604) / ProcessManager.SearchLine(30612));
                            break;

                        case PrintoutSchemasPLT.ActivatedPltFraction:
                            TestView(page, Strings.ActivatedPltFraction, outcome, columnX, rowY, contentWidth * ProcessManager.SearchLine(30624) / ProcessManager.SearchLine(30632));
                            break;
                    }
                    int previousColumn = column;
                    column = previousColumn + 1;
                    if (previousColumn % ProcessManager.PublishConfig(30644) == ProcessManager.PublishConfig(30648))
                    {
                        RegisterSymbol(ref currentY);
                    }
                }
            }
            if (column % ProcessManager.PublishConfig(30664) == ProcessManager.PublishConfig(30668))
            {
                RegisterSymbol(ref currentY);
            }
            // Each flag block is drawn in a wrapping box whose height is a multiple of the row
            // step. The cursor then moves down by a fixed number of rows, whatever the length of
            // the text. Long flag text can therefore run into the next block.
            if (outcome.WBCFlags.Length > 0)
            {
                BatchBuildSolution(page, ContextLoader.EnableReference(Strings.WBCFlags.Translate(), StreamEditor.SelectIcon(15031), outcome.WBCFlags), sessionInitialized, currentY, (float)contentWidth * ProcessManager.QuoteProcess(30688) / ProcessManager.QuoteProcess(30692), categorySet * ProcessManager.QuoteProcess(30696));
                RegisterSymbol(ref currentY, ProcessManager.PublishConfig(30700));
            }
            if (outcome.RBCFlags.Length > 0)
            {
                BatchBuildSolution(page, ContextLoader.EnableReference(Strings.RBCFlags.Translate(), StreamEditor.SelectIcon(15031), outcome.RBCFlags), sessionInitialized, currentY, (float)contentWidth * ProcessManager.QuoteProcess(30716) / ProcessManager.QuoteProcess(30720), categorySet * ProcessManager.QuoteProcess(30724));
                RegisterSymbol(ref currentY, ProcessManager.PublishConfig(30728));
            }
            if (outcome.PLTFlags.Length > 0)
            {
                BatchBuildSolution(page, ContextLoader.EnableReference(Strings.PLTFlags.Translate(), StreamEditor.SelectIcon(15031), outcome.PLTFlags), sessionInitialized, currentY, (float)contentWidth * ProcessManager.QuoteProcess(30744) / ProcessManager.QuoteProcess(30748), categorySet * ProcessManager.QuoteProcess(30752));
                RegisterSymbol(ref currentY, ProcessManager.PublishConfig(30756));
            }
            if (outcome.Interpretted.Length > 0)
            {
                BatchBuildSolution(page, outcome.Interpretted, sessionInitialized, currentY, (float)contentWidth * ProcessManager.QuoteProcess(30768) / ProcessManager.QuoteProcess(30772), categorySet * ProcessManager.QuoteProcess(30776));
                RegisterSymbol(ref currentY, ProcessManager.PublishConfig(30780));
            }
            // Technical flags print only when there are some and the PrintTechnicalFlags setting
            // matches, compared in lower case.
            if ((outcome.TechnicalFlags.Length > 0) && GroupSet.EnableReference(Settings.Instance[SettingNames.PrintTechnicalFlags].Value.ToLower(), StreamEditor.SelectIcon(885)))
            {
                BatchBuildSolution(page, ContextLoader.EnableReference(Strings.TechnicalFlags.Translate(), StreamEditor.SelectIcon(15031), outcome.TechnicalFlags), sessionInitialized, currentY, (float)contentWidth * ProcessManager.QuoteProcess(30804) / ProcessManager.QuoteProcess(30808), categorySet * ProcessManager.QuoteProcess(30812));
                RegisterSymbol(ref currentY, ProcessManager.PublishConfig(30816));
            }
            // The limits block is optional and sits under the flags. It is drawn in a separate
            // font: the Language setting picks one of two face names, one of them for Chinese, so
            // translated labels can be shown.
            if (EmulatorTable.EnableReference(Settings.Instance[SettingNames.PrintLimits].Value.ToLower(), StreamEditor.SelectIcon(885)))
            {
                // A light rule, indented and half a row below the cursor, sets the limits apart
                // from the flags above it.
                page.Canvas.DrawLine(new PDFPen(new PDFRgbColor(Color.LightGray), ProcessManager.SearchLine(30828)), sessionInitialized + indent, currentY + categorySet / ProcessManager.QuoteProcess(30836), contentWidth * ProcessManager.SearchLine(30840) / ProcessManager.SearchLine(30848) + sessionInitialized, (double)(currentY + categorySet / ProcessManager.QuoteProcess(30856)));
                RegisterSymbol(ref currentY);
                TrueTypeFont limitsFont = new TrueTypeFont(EmulatorTable.EnableReference(Settings.Instance[SettingNames.LanguageExterior].Value, Languages.Chn.ToString()) ? StreamEditor.SelectIcon(14992) : StreamEditor.SelectIcon(14951), ProcessManager.SearchLine(30868), ProcessManager.PublishConfig(30876) != 0, ProcessManager.PublishConfig(30880) != 0);
                PDFCanvas limitsCanvas = page.Canvas;

                // Thirty parts make five groups of six: a label, then min and max joined by
                // separators, then a closing separator. The last group ends with a different
                // closing string from the others. Adding a limit means enlarging the array and
                // keeping this six-part pattern.
                string[] limitParts = ImageContext.EnableReference(30);
                limitParts[0] = Strings.WBCDCLevel0.Translate();
                limitParts[1] = StreamEditor.SelectIcon(15036);
                limitParts[2] = outcome.WBCDCLevel0Min;
                limitParts[3] = StreamEditor.SelectIcon(8128);
                limitParts[4] = outcome.WBCDCLevel0Max;
                limitParts[5] = StreamEditor.SelectIcon(15041);
                limitParts[6] = Strings.WBCDCLevel1.Translate();
                limitParts[7] = StreamEditor.SelectIcon(15036);
                limitParts[8] = outcome.WBCDCLevel1Min;
                limitParts[9] = StreamEditor.SelectIcon(8128);
                limitParts[10] = outcome.WBCDCLevel1Max;
                limitParts[11] = StreamEditor.SelectIcon(15041);
                limitParts[12] = Strings.WBCDCLevel2.Translate();
                limitParts[13] = StreamEditor.SelectIcon(15036);
                limitParts[14] = outcome.WBCDCLevel2Min;
                limitParts[15] = StreamEditor.SelectIcon(8128);
                limitParts[16] = outcome.WBCDCLevel2Max;
                limitParts[17] = StreamEditor.SelectIcon(15041);
                limitParts[18] = Strings.RBCProbeV.Translate();
                limitParts[19] = StreamEditor.SelectIcon(15036);
                limitParts[20] = outcome.RBCProbeVMin;
                limitParts[21] = StreamEditor.SelectIcon(8128);
                limitParts[22] = outcome.RBCProbeVMax;
                limitParts[23] = StreamEditor.SelectIcon(15041);
                limitParts[24] = Strings.HGBGreen.Translate();
                limitParts[25] = StreamEditor.SelectIcon(15036);
                limitParts[26] = outcome.HGBGreenMin;
                limitParts[27] = StreamEditor.SelectIcon(8128);
                limitParts[28] = outcome.HGBGreenMax;
                limitParts[29] = StreamEditor.SelectIcon(15048);
                string limitsText = AssemblyType.EnableReference(limitParts);
                double limitsX = sessionInitialized;
                double limitsY = currentY;
                double limitsWidth = (float)contentWidth * ProcessManager.QuoteProcess(31028) / ProcessManager.QuoteProcess(31032);
                double limitsHeight = categorySet * ProcessManager.QuoteProcess(31036);
                PDFTextFormatOptions limitsOptions = new PDFTextFormatOptions
                {
                    Align = PDFTextAlign.TopLeft
                };
                // ClipText 0 lets the text run past the box height rather than being cut at the
                // bottom of the box.
                limitsOptions.ClipText = 0;
                limitsCanvas.DrawTextBox(limitsText, limitsFont, null, brush, limitsX, limitsY, limitsWidth, limitsHeight, limitsOptions);
                // The cursor moves down a fixed number of rows to make room for the limits box,
                // then moves once more when originalFlagsY is taken below.
                RegisterSymbol(ref currentY, ProcessManager.PublishConfig(31048));
                PDFCanvas originalFlagsCanvas = page.Canvas;

                // Fifteen parts make four label, separator and value groups with a separator
                // between groups. There is no separator after the last group.
                string[] originalFlagParts = ImageContext.EnableReference(15);
                originalFlagParts[0] = Strings.WBCFlagsOriginal.Translate();
                originalFlagParts[1] = StreamEditor.SelectIcon(15031);
                originalFlagParts[2] = outcome.WBCFlagsOriginal;
                originalFlagParts[3] = StreamEditor.SelectIcon(1731);
                originalFlagParts[4] = Strings.RBCFlagsOriginal.Translate();
                originalFlagParts[5] = StreamEditor.SelectIcon(15031);
                originalFlagParts[6] = outcome.RBCFlagsOriginal;
                originalFlagParts[7] = StreamEditor.SelectIcon(1731);
                originalFlagParts[8] = Strings.PLTFlagsOriginal.Translate();
                originalFlagParts[9] = StreamEditor.SelectIcon(15031);
                originalFlagParts[10] = outcome.PLTFlagsOriginal;
                originalFlagParts[11] = StreamEditor.SelectIcon(1731);
                originalFlagParts[12] = Strings.TechnicalFlagsOriginal.Translate();
                originalFlagParts[13] = StreamEditor.SelectIcon(15031);
                originalFlagParts[14] = outcome.TechnicalFlagsOriginal;
                string originalFlagsText = AssemblyType.EnableReference(originalFlagParts);
                double originalFlagsX = sessionInitialized;
                // The Y comes from the value RegisterSymbol returns. This also moves the cursor,
                // although nothing later in the left-hand flow reads it before it is reset.
                double originalFlagsY = RegisterSymbol(ref currentY);
                double originalFlagsWidth = (float)contentWidth * ProcessManager.QuoteProcess(31132) / ProcessManager.QuoteProcess(31136);
                double originalFlagsHeight = categorySet * ProcessManager.QuoteProcess(31140);
                PDFTextFormatOptions originalFlagsOptions = new PDFTextFormatOptions
                {
                    Align = PDFTextAlign.TopLeft
                };
                originalFlagsOptions.ClipText = 0;
                originalFlagsCanvas.DrawTextBox(originalFlagsText, limitsFont, null, brush, originalFlagsX, originalFlagsY, originalFlagsWidth, originalFlagsHeight, originalFlagsOptions);
            }
            // The graphs go in a right-hand column that starts level with the first table row,
            // independent of how far the tables and flags ran down.
            currentY = sectionTop;
            // Graphs are drawn only when the PrintGraphs setting matches. The comparison is made
            // in lower case.
            if (EmulatorTable.EnableReference(Settings.Instance[SettingNames.PrintGraphs].Value.ToLower(), StreamEditor.SelectIcon(1066)))
            {
                // The scatter area is square: its width and height come from the same fraction of
                // contentWidth. The cursor then moves down by that same height so the histograms
                // start below it.
                ToggleToolbar(page, outcome, new RectangleF((float)(contentWidth * ProcessManager.SearchLine(31160) / ProcessManager.SearchLine(31168)) + sessionInitialized, currentY, (float)contentWidth * ProcessManager.QuoteProcess(31176) / ProcessManager.QuoteProcess(31180), (float)contentWidth * ProcessManager.QuoteProcess(31184) / ProcessManager.QuoteProcess(31188)));
                currentY += (float)contentWidth * ProcessManager.QuoteProcess(31192) / ProcessManager.QuoteProcess(31196);
                RegisterSymbol(ref currentY);
                // The red-cell and platelet histograms share the same X and width. Each one is a
                // fixed number of rows high, and the cursor moves down by a fixed row count after
                // each.
                OpenMethod(page, outcome, FileTree.parentTimer, new RectangleF((float)(contentWidth * ProcessManager.SearchLine(31204) / ProcessManager.SearchLine(31212)) + sessionInitialized, currentY, (float)contentWidth * ProcessManager.QuoteProcess(31220) / ProcessManager.QuoteProcess(31224), categorySet * ProcessManager.QuoteProcess(31228)));
                RegisterSymbol(ref currentY, ProcessManager.PublishConfig(31232));
                OpenMethod(page, outcome, FileTree.logLength, new RectangleF((float)(contentWidth * ProcessManager.SearchLine(31240) / ProcessManager.SearchLine(31248)) + sessionInitialized, currentY, (float)contentWidth * ProcessManager.QuoteProcess(31256) / ProcessManager.QuoteProcess(31260), categorySet * ProcessManager.QuoteProcess(31264)));
                RegisterSymbol(ref currentY, ProcessManager.PublishConfig(31268));
            }
            PDFTextFormatOptions format = new PDFTextFormatOptions
            {
                Align = PDFTextAlign.TopCenter
            };
            format.ClipText = 0;
            // The height of a single text line, used as the height of the signature label box.
            // Both signature lines sit this far plus the bottom margin above the page bottom.
            double footerHeight = currentId.MeasureString(StreamEditor.SelectIcon(15051));
            if (EmulatorTable.EnableReference(Settings.Instance[SettingNames.PrintoutShowSignature1].Value.ToLower(), StreamEditor.SelectIcon(885)))
            {
                // The first signature takes the left half of the page, from the left margin to the
                // page midpoint, inset at both ends by multiples of indent.
                page.Canvas.DrawLine(new PDFPen(new PDFRgbColor(Color.Gray), ProcessManager.SearchLine(31288)), sessionInitialized + ProcessManager.PublishConfig(31296) * indent, page.Height - rootManager - footerHeight, page.Width / ProcessManager.SearchLine(31300) - ProcessManager.PublishConfig(31308) * indent, page.Height - rootManager - footerHeight);
                // The label is centred in the left half just below the signature line. ClipText 0
                // lets a long label run outside the box instead of being cut.
                page.Canvas.DrawTextBox(Settings.Instance[SettingNames.PrintoutSignature1].Value, currentId, null, brush, sessionInitialized + ProcessManager.QuoteProcess(31316), page.Height - rootManager - footerHeight, page.Width / ProcessManager.SearchLine(31320) - (sessionInitialized + ProcessManager.QuoteProcess(31328)), footerHeight, format);
            }
            if (EmulatorTable.EnableReference(Settings.Instance[SettingNames.PrintoutShowSignature2].Value.ToLower(), StreamEditor.SelectIcon(885)))
            {
                // The second signature takes the right half, from the page midpoint to the right
                // margin, with the same indent at both ends. With both enabled, the two lines are
                // symmetric about the centre.
                page.Canvas.DrawLine(new PDFPen(new PDFRgbColor(Color.Gray), ProcessManager.SearchLine(31340)), page.Width / ProcessManager.SearchLine(31348) + ProcessManager.PublishConfig(31356) * indent, page.Height - rootManager - footerHeight, page.Width - parentTimer - ProcessManager.PublishConfig(31360) * indent, page.Height - rootManager - footerHeight);
                page.Canvas.DrawTextBox(Settings.Instance[SettingNames.PrintoutSignature2].Value, currentId, null, brush, page.Width / ProcessManager.SearchLine(31368) + ProcessManager.SearchLine(31376), page.Height - rootManager - footerHeight, page.Width / ProcessManager.SearchLine(31384) - (parentTimer + ProcessManager.QuoteProcess(31392)), footerHeight, format);
            }
        }
    }
}
