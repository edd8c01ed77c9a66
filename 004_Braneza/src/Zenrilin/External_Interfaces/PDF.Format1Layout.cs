using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Graphics;
using O2S.Components.PDF4NET.Graphics.Fonts;
using O2S.Components.PDF4NET.Graphics.Shapes;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;
using System;
using System.Drawing;

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class PDF
    {
        /// <summary>
        /// Draws one report page top to bottom with a single running y coordinate: header,
        /// comments, the three side-by-side result columns, charts, flags, interpretation,
        /// technical flags, the optional raw limits block, and the signature lines anchored to the
        /// page bottom. Every vertical step goes through RegisterSymbol(ref y), so the order of the
        /// calls below is the order of the rows on the page.
        /// </summary>
        private static void UncheckReference(PDFPage page, OutcomeView outcome)
        {
            // Usable width between the left and right margins; the column widths and chart boxes
            // below are all taken as fractions of this value.
            double contentWidth = page.Width - PDF.sessionInitialized - PDF.parentTimer;
            PDFBrush brush = new PDFBrush((PDFColor)new PDFRgbColor(Color.Black));
            float y = PDF.childName;
            // Horizontal inset used to pull the signature lines in from their half-page edges.
            int lineInset = ProcessManager.PublishConfig(27772);
            bool isQC = EmulatorTable.EnableReference(outcome.Type, ((object)(OutcomeTypes)ProcessManager.PublishConfig(27776)).ToString());
            // qc is read only when isQC is true, because the lookup converts outcome.QCKey to an
            // integer. Any later use of qc has to stay behind the same isQC test.
            QC qc = isQC ? ((DBController<QC>)QCs.Instance)[Convert.ToInt32(outcome.QCKey)] : StubFactory.sessionInitialized;
            ((PDFBasicCanvas)page.Canvas).DrawText(ContextLoader.EnableReference(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(27780)), StreamEditor.SelectIcon(15031), outcome.SampleID), (PDFFontBase)PDF.keywordsInstance, (PDFPen)null, brush, PDF.sessionInitialized, y, ProcessManager.SearchLine(27784), (PDFTextAlign)ProcessManager.PublishConfig(27792));
            ((PDFBasicCanvas)page.Canvas).DrawText(outcome.Date, (PDFFontBase)PDF.currentId, (PDFPen)null, brush, page.Width - PDF.parentTimer, (double)PDF.RegisterSymbol(ref y), ProcessManager.SearchLine(27796), (PDFTextAlign)ProcessManager.PublishConfig(27804));
            // The header row is written in two passes. The sample ID goes at the left margin and
            // the date is right-aligned at the right margin. The date call advances y, so this
            // type/limit line lands one row lower.
            PDFCanvas canvas = page.Canvas;
            string[] typeParts = ImageContext.EnableReference(ProcessManager.PublishConfig(27808));
            typeParts[ProcessManager.PublishConfig(27812)] = TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(27816));
            typeParts[ProcessManager.PublishConfig(27820)] = StreamEditor.SelectIcon(15031);
            // Enum.Parse throws if outcome.Type is not a name in OutcomeTypes. The parts array is
            // filled by index, so the slot positions set the order in which the pieces are joined.
            OutcomeTypes outcomeType = (OutcomeTypes)Enum.Parse(typeof(OutcomeTypes), outcome.Type, ProcessManager.PublishConfig(27828) != 0);
            typeParts[ProcessManager.PublishConfig(27824)] = TranslateExtension.Translate(TranslateExtension.GetTranslateAttribute((Enum)outcomeType));
            typeParts[ProcessManager.PublishConfig(27832)] = StreamEditor.SelectIcon(3894);
            typeParts[ProcessManager.PublishConfig(27836)] = outcome.LimitName;
            ((PDFBasicCanvas)canvas).DrawText(AssemblyType.EnableReference(typeParts), (PDFFontBase)PDF.currentId, (PDFPen)null, brush, (double)(PDF.sessionInitialized + ProcessManager.QuoteProcess(27840)), (double)y, ProcessManager.SearchLine(27844), (PDFTextAlign)ProcessManager.PublishConfig(27852));
            // The QC factory ID shares the row of the type/limit text at the right margin and is
            // drawn only for QC outcomes. y is not advanced until the next line.
            if ((isQC ? 1 : 0) != ProcessManager.PublishConfig(27856))
                ((PDFBasicCanvas)page.Canvas).DrawText(ContextLoader.EnableReference(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(27860)), StreamEditor.SelectIcon(15031), qc.FactoryID), (PDFFontBase)PDF.currentId, (PDFPen)null, brush, page.Width - PDF.parentTimer, y, ProcessManager.SearchLine(27864), (PDFTextAlign)ProcessManager.PublishConfig(27872));
            PDF.RegisterSymbol(ref y);
            bool hideComments;
            // The comment block is skipped only when all three comments are empty. Any non-empty
            // comment shows all three label/value rows, so the layout stays fixed.
            if (outcome.Comment1.Length <= ProcessManager.PublishConfig(27876) && outcome.Comment2.Length <= ProcessManager.PublishConfig(27880))
                hideComments = (outcome.Comment3.Length > ProcessManager.PublishConfig(27884) ? 1 : 0) == ProcessManager.PublishConfig(27888);
            else
                hideComments = ProcessManager.PublishConfig(27892) != 0;
            // Each comment value starts right after its label. The x offset adds the measured
            // width of the same trimmed label text, which keeps labels and values aligned when the
            // label setting changes.
            if (!hideComments)
            {
                ((PDFBasicCanvas)page.Canvas).DrawText(PaneEventArgs.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(27896)].Value.Trim(), StreamEditor.SelectIcon(15031)), (PDFFontBase)PDF.currentId, (PDFPen)null, brush, PDF.sessionInitialized + ProcessManager.QuoteProcess(27900), (double)y, ProcessManager.SearchLine(27904), (PDFTextAlign)ProcessManager.PublishConfig(27912));
                ((PDFBasicCanvas)page.Canvas).DrawText(outcome.Comment1, (PDFFontBase)PDF.keywordsInstance, (PDFPen)null, brush, PDF.sessionInitialized + ProcessManager.QuoteProcess(27916) + ((PDFFontBase)PDF.currentId).MeasureString(PaneEventArgs.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(27920)].Value.Trim(), StreamEditor.SelectIcon(15031))), (double)PDF.RegisterSymbol(ref y), ProcessManager.SearchLine(27924), (PDFTextAlign)ProcessManager.PublishConfig(27932));
                ((PDFBasicCanvas)page.Canvas).DrawText(PaneEventArgs.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(27936)].Value.Trim(), StreamEditor.SelectIcon(15031)), (PDFFontBase)PDF.currentId, (PDFPen)null, brush, PDF.sessionInitialized + ProcessManager.QuoteProcess(27940), (double)y, ProcessManager.SearchLine(27944), (PDFTextAlign)ProcessManager.PublishConfig(27952));
                ((PDFBasicCanvas)page.Canvas).DrawText(outcome.Comment2, (PDFFontBase)PDF.keywordsInstance, (PDFPen)null, brush, PDF.sessionInitialized + ProcessManager.QuoteProcess(27956) + ((PDFFontBase)PDF.currentId).MeasureString(PaneEventArgs.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(27960)].Value.Trim(), StreamEditor.SelectIcon(15031))), PDF.RegisterSymbol(ref y), ProcessManager.SearchLine(27964), (PDFTextAlign)ProcessManager.PublishConfig(27972));
                ((PDFBasicCanvas)page.Canvas).DrawText(PaneEventArgs.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(27976)].Value.Trim(), StreamEditor.SelectIcon(15031)), (PDFFontBase)PDF.currentId, (PDFPen)null, brush, (double)(PDF.sessionInitialized + ProcessManager.QuoteProcess(27980)), (double)y, ProcessManager.SearchLine(27984), (PDFTextAlign)ProcessManager.PublishConfig(27992));
                ((PDFBasicCanvas)page.Canvas).DrawText(outcome.Comment3, (PDFFontBase)PDF.keywordsInstance, (PDFPen)null, brush, PDF.sessionInitialized + ProcessManager.QuoteProcess(27996) + ((PDFFontBase)PDF.currentId).MeasureString(PaneEventArgs.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(28000)].Value.Trim(), StreamEditor.SelectIcon(15031))), PDF.RegisterSymbol(ref y), ProcessManager.SearchLine(28004), (PDFTextAlign)ProcessManager.PublishConfig(28012));
            }
            ((PDFBasicCanvas)page.Canvas).DrawLine(new PDFPen((PDFColor)new PDFRgbColor(Color.Gray), ProcessManager.SearchLine(28016)), PDF.sessionInitialized, y, page.Width - PDF.parentTimer, (double)y);
            // Leaves a fraction of a row below the gray separator before the result columns start.
            y += PDF.categorySet / ProcessManager.QuoteProcess(28024);
            // The WBC, RBC and PLT columns all start at this same y. Each loop rewinds y to
            // sectionTop, and afterwards y is set to the deepest of the three, so the columns
            // stand side by side.
            float sectionTop = y;

            // The setting is a list of schema entries. Each entry is split again into fields: one
            // field enables the entry, and another names a PrintoutSchemasWBC member. Entries that
            // are switched off are skipped without moving y.
            string wbcSetting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(28028)].Value;
            char[] separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(28032));
            separators[ProcessManager.PublishConfig(28036)] = (char)ProcessManager.PublishConfig(28040);
            string[] wbcSchemas = wbcSetting.Split(separators);
            for (int index = ProcessManager.PublishConfig(28044); index < (int)DialogSite.EnableReference(wbcSchemas); index += ProcessManager.PublishConfig(28296))
            {
                string entry = wbcSchemas[index];
                char[] fieldSeparators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(28048));
                fieldSeparators[ProcessManager.PublishConfig(28052)] = (char)ProcessManager.PublishConfig(28056);
                string[] fields = entry.Split(fieldSeparators);
                if ((GroupSet.EnableReference(fields[ProcessManager.PublishConfig(28060)], StreamEditor.SelectIcon(875)) ? 1 : 0) != ProcessManager.PublishConfig(28064))
                {
                    // Enum.Parse throws on a name that is not in the enum, so one bad entry in the
                    // setting stops the whole page. A valid name with no case here draws nothing
                    // and leaves y where it was.
                    switch ((PrintoutSchemasWBC)Enum.Parse(typeof(PrintoutSchemasWBC), fields[ProcessManager.PublishConfig(28068)], ProcessManager.PublishConfig(28072) != 0))
                    {
                        case PrintoutSchemasWBC.WBC_Normal:
                            // WBC sections sit at the left margin. RegisterSymbol is evaluated as
                            // an argument, so y moves down one row before each section is drawn.
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28076), outcome, PDF.sessionInitialized, PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28080) / ProcessManager.SearchLine(28088));
                            break;
                        case PrintoutSchemasWBC.WBC_DC0:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28096), outcome, PDF.sessionInitialized, PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28100) / ProcessManager.SearchLine(28108));
                            break;
                        case PrintoutSchemasWBC.WBC_DC1:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28116), outcome, PDF.sessionInitialized, PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28120) / ProcessManager.SearchLine(28128));
                            break;
                        case PrintoutSchemasWBC.WBC_DC2:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28136), outcome, PDF.sessionInitialized, PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28140) / ProcessManager.SearchLine(28148));
                            break;
                        case PrintoutSchemasWBC.WBC_Atypicals:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28156), outcome, PDF.sessionInitialized, PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28160) / ProcessManager.SearchLine(28168));
                            break;
                        case PrintoutSchemasWBC.WBC_LeftShift:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28176), outcome, PDF.sessionInitialized, PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28180) / ProcessManager.SearchLine(28188));
                            break;
                        case PrintoutSchemasWBC.WBC_Blast:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28196), outcome, PDF.sessionInitialized, PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28200) / ProcessManager.SearchLine(28208));
                            break;
                        case PrintoutSchemasWBC.WBC_Blood_Clots:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28216), outcome, PDF.sessionInitialized, PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28220) / ProcessManager.SearchLine(28228));
                            break;
                        case PrintoutSchemasWBC.WBC_Lympholysed:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28236), outcome, PDF.sessionInitialized, PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28240) / ProcessManager.SearchLine(28248));
                            break;
                        case PrintoutSchemasWBC.WBC_ATYPICAL_LYMPHO:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28256), outcome, PDF.sessionInitialized, PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28260) / ProcessManager.SearchLine(28268));
                            break;
                        case PrintoutSchemasWBC.WBC_BLAST_LYMPHO:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28276), outcome, PDF.sessionInitialized, PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28280) / ProcessManager.SearchLine(28288));
                            break;
                    }
                }
            }
            // Holds the WBC column depth, because y is reused for the RBC column.
            float wbcBottom = y;
            y = sectionTop;

            string rbcSetting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(28300)].Value;
            separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(28304));
            separators[ProcessManager.PublishConfig(28308)] = (char)ProcessManager.PublishConfig(28312);
            string[] rbcSchemas = rbcSetting.Split(separators);
            for (int index = ProcessManager.PublishConfig(28316); index < (int)DialogSite.EnableReference(rbcSchemas); index += ProcessManager.PublishConfig(28636))
            {
                string entry = rbcSchemas[index];
                char[] fieldSeparators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(28320));
                fieldSeparators[ProcessManager.PublishConfig(28324)] = (char)ProcessManager.PublishConfig(28328);
                string[] fields = entry.Split(fieldSeparators);
                if ((GroupSet.EnableReference(fields[ProcessManager.PublishConfig(28332)], StreamEditor.SelectIcon(875)) ? 1 : 0) != ProcessManager.PublishConfig(28336))
                {
                    // Same entry format as the WBC list, parsed against PrintoutSchemasRBC. The
                    // column x is the left margin plus a fraction of contentWidth.
                    switch ((PrintoutSchemasRBC)Enum.Parse(typeof(PrintoutSchemasRBC), fields[ProcessManager.PublishConfig(28340)], ProcessManager.PublishConfig(28344) != 0))
                    {
                        case PrintoutSchemasRBC.RBC_Normal:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28348), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28352) / ProcessManager.SearchLine(28360), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28368) / ProcessManager.SearchLine(28376));
                            break;
                        case PrintoutSchemasRBC.RBC_MarkedHypochromia:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28384), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28388) / ProcessManager.SearchLine(28396), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28404) / ProcessManager.SearchLine(28412));
                            break;
                        case PrintoutSchemasRBC.RBC_MarkedAniso:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28420), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28424) / ProcessManager.SearchLine(28432), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28440) / ProcessManager.SearchLine(28448));
                            break;
                        case PrintoutSchemasRBC.RBC_MarkedPoik:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28456), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28460) / ProcessManager.SearchLine(28468), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28476) / ProcessManager.SearchLine(28484));
                            break;
                        case PrintoutSchemasRBC.RBC_FewSchist:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28492), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28496) / ProcessManager.SearchLine(28504), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28512) / ProcessManager.SearchLine(28520));
                            break;
                        case PrintoutSchemasRBC.RBC_OccSchist:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28528), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28532) / ProcessManager.SearchLine(28540), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28548) / ProcessManager.SearchLine(28556));
                            break;
                        case PrintoutSchemasRBC.RBC_Clumped:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28564), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28568) / ProcessManager.SearchLine(28576), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28584) / ProcessManager.SearchLine(28592));
                            break;
                        case PrintoutSchemasRBC.RBC_MarkedMacro:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28600), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28604) / ProcessManager.SearchLine(28612), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28620) / ProcessManager.SearchLine(28628));
                            break;
                    }
                }
            }
            // Holds the RBC column depth before PLT rewinds y.
            float rbcBottom = y;
            y = sectionTop;

            string pltSetting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(28640)].Value;
            separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(28644));
            separators[ProcessManager.PublishConfig(28648)] = (char)ProcessManager.PublishConfig(28652);
            string[] pltSchemas = pltSetting.Split(separators);
            for (int index = ProcessManager.PublishConfig(28656); index < (int)DialogSite.EnableReference(pltSchemas); index += ProcessManager.PublishConfig(28940))
            {
                string entry = pltSchemas[index];
                char[] fieldSeparators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(28660));
                fieldSeparators[ProcessManager.PublishConfig(28664)] = (char)ProcessManager.PublishConfig(28668);
                string[] fields = entry.Split(fieldSeparators);
                if ((GroupSet.EnableReference(fields[ProcessManager.PublishConfig(28672)], StreamEditor.SelectIcon(875)) ? 1 : 0) != ProcessManager.PublishConfig(28676))
                {
                    // Same entry format again, parsed against PrintoutSchemasPLT, for the third
                    // column.
                    switch ((PrintoutSchemasPLT)Enum.Parse(typeof(PrintoutSchemasPLT), fields[ProcessManager.PublishConfig(28680)], ProcessManager.PublishConfig(28684) != 0))
                    {
                        case PrintoutSchemasPLT.PLT_Normal:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28688), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28692) / ProcessManager.SearchLine(28700), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28708) / ProcessManager.SearchLine(28716));
                            break;
                        case PrintoutSchemasPLT.PLT_Branched:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28724), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28728) / ProcessManager.SearchLine(28736), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28744) / ProcessManager.SearchLine(28752));
                            break;
                        case PrintoutSchemasPLT.PLT_Clumped:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28760), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28764) / ProcessManager.SearchLine(28772), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28780) / ProcessManager.SearchLine(28788));
                            break;
                        case PrintoutSchemasPLT.PLT_LargePlt:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28796), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28800) / ProcessManager.SearchLine(28808), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28816) / ProcessManager.SearchLine(28824));
                            break;
                        case PrintoutSchemasPLT.PLT_GiantPlt:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28832), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28836) / ProcessManager.SearchLine(28844), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28852) / ProcessManager.SearchLine(28860));
                            break;
                        case PrintoutSchemasPLT.PLT_NoPltEst:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28868), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28872) / ProcessManager.SearchLine(28880), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28888) / ProcessManager.SearchLine(28896));
                            break;
                        case PrintoutSchemasPLT.PLT_Schistocytes:
                            PDF.TestView(page, (Strings)ProcessManager.PublishConfig(28904), outcome, PDF.sessionInitialized + contentWidth * ProcessManager.SearchLine(28908) / ProcessManager.SearchLine(28916), PDF.RegisterSymbol(ref y), contentWidth * ProcessManager.SearchLine(28924) / ProcessManager.SearchLine(28932));
                            break;
                    }
                }
            }
            // Continue below whichever column ran longest. For example, with WBC ending at 300,
            // RBC at 340 and PLT at 320, y becomes 340.
            y = Math.Max(Math.Max(y, wbcBottom), rbcBottom);
            // Each chart is turned on by its own setting, compared without regard to case. All
            // charts share the same top y and sit at different x offsets across the content width.
            if ((EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(28944)].Value.ToLower(), StreamEditor.SelectIcon(1066)) ? 1 : 0) != ProcessManager.PublishConfig(28948))
                PDF.ToggleToolbar(page, outcome, new RectangleF(PDF.sessionInitialized, y, (float)contentWidth * ProcessManager.QuoteProcess(28952) / ProcessManager.QuoteProcess(28956), (float)contentWidth * ProcessManager.QuoteProcess(28960) / ProcessManager.QuoteProcess(28964)));
            if ((EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(28968)].Value.ToLower(), StreamEditor.SelectIcon(1066)) ? 1 : 0) != ProcessManager.PublishConfig(28972))
                PDF.OpenMethod(page, outcome, (PDF.FileTree)ProcessManager.PublishConfig(28976), new RectangleF(PDF.sessionInitialized + (float)contentWidth * ProcessManager.QuoteProcess(28980) / ProcessManager.QuoteProcess(28984), y, (float)contentWidth * ProcessManager.QuoteProcess(28988) / ProcessManager.QuoteProcess(28992), PDF.categorySet * ProcessManager.QuoteProcess(28996)));
            if ((EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(29000)].Value.ToLower(), StreamEditor.SelectIcon(1066)) ? 1 : 0) != ProcessManager.PublishConfig(29004))
                PDF.OpenMethod(page, outcome, (PDF.FileTree)ProcessManager.PublishConfig(29008), new RectangleF(PDF.sessionInitialized + (float)contentWidth * ProcessManager.QuoteProcess(29012) / ProcessManager.QuoteProcess(29016), y, (float)contentWidth * ProcessManager.QuoteProcess(29020) / ProcessManager.QuoteProcess(29024), PDF.categorySet * ProcessManager.QuoteProcess(29028)));
            // The vertical advance depends on which chart setting is on. The width-based height is
            // used when that setting is on, and a fixed number of rows is used when it is off.
            // This must match the height of the chart box drawn above, or the flags will overlap
            // the chart.
            y += EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(29032)].Value.ToLower(), StreamEditor.SelectIcon(1066)) ? (float)contentWidth * ProcessManager.QuoteProcess(29040) / ProcessManager.QuoteProcess(29044) : PDF.categorySet * ProcessManager.QuoteProcess(29036);
            PDF.RegisterSymbol(ref y);
            bool hideFlags;
            // Like the comments, the flag columns appear when any one of WBC, RBC or PLT flags is
            // non-empty.
            if (outcome.WBCFlags.Length <= ProcessManager.PublishConfig(29048) && outcome.RBCFlags.Length <= ProcessManager.PublishConfig(29052))
                hideFlags = (outcome.PLTFlags.Length > ProcessManager.PublishConfig(29056) ? 1 : 0) == ProcessManager.PublishConfig(29060);
            else
                hideFlags = ProcessManager.PublishConfig(29064) != 0;
            if (!hideFlags)
            {
                // Estimated line count for the box height: the text length divided by an assumed
                // number of characters per line, plus one. This uses integer division, so a short
                // string still gets at least one line.
                int wbcLines = outcome.WBCFlags.Length / ProcessManager.PublishConfig(29068) + ProcessManager.PublishConfig(29072);
                PDF.BatchBuildSolution(page, outcome.WBCFlags, PDF.sessionInitialized, y, (float)contentWidth * ProcessManager.QuoteProcess(29076) / ProcessManager.QuoteProcess(29080), PDF.categorySet * wbcLines);
                int rbcLines = outcome.RBCFlags.Length / ProcessManager.PublishConfig(29084) + ProcessManager.PublishConfig(29088);
                PDF.BatchBuildSolution(page, outcome.RBCFlags, PDF.sessionInitialized + (float)contentWidth * ProcessManager.QuoteProcess(29092) / ProcessManager.QuoteProcess(29096), y, (float)contentWidth * ProcessManager.QuoteProcess(29100) / ProcessManager.QuoteProcess(29104), PDF.categorySet * rbcLines);
                int pltLines = outcome.PLTFlags.Length / ProcessManager.PublishConfig(29108) + ProcessManager.PublishConfig(29112);
                PDF.BatchBuildSolution(page, outcome.PLTFlags, PDF.sessionInitialized + (float)contentWidth * ProcessManager.QuoteProcess(29116) / ProcessManager.QuoteProcess(29120), y, (float)contentWidth * ProcessManager.QuoteProcess(29124) / ProcessManager.QuoteProcess(29128), PDF.categorySet * pltLines);
                // Advances past the tallest of the three flag boxes, so the next row clears all of
                // them.
                PDF.RegisterSymbol(ref y, Math.Max(wbcLines, Math.Max(rbcLines, pltLines)));
            }
            ((PDFBasicCanvas)page.Canvas).DrawLine(new PDFPen((PDFColor)new PDFRgbColor(Color.LightGray), ProcessManager.SearchLine(29132)), PDF.sessionInitialized, y, page.Width - PDF.parentTimer, (double)y);
            PDF.RegisterSymbol(ref y);
            if ((outcome.Interpretted.Length > ProcessManager.PublishConfig(29140) ? 1 : 0) != ProcessManager.PublishConfig(29144))
            {
                // Interpretation text spans from the left margin and is given a fixed height of
                // several rows. y moves down both before and after it.
                PDF.BatchBuildSolution(page, outcome.Interpretted, PDF.sessionInitialized, PDF.RegisterSymbol(ref y), page.Width - PDF.parentTimer - PDF.parentTimer - PDF.sessionInitialized, PDF.categorySet * ProcessManager.QuoteProcess(29148));
                PDF.RegisterSymbol(ref y);
            }
            bool hideTechnicalFlags;
            // Technical flags are shown only when there are some and the setting matches. An empty
            // value hides the row whatever the setting says.
            if (outcome.TechnicalFlags.Length > ProcessManager.PublishConfig(29152))
                hideTechnicalFlags = (GroupSet.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(29156)].Value.ToLower(), StreamEditor.SelectIcon(885)) ? 1 : 0) == ProcessManager.PublishConfig(29160);
            else
                hideTechnicalFlags = ProcessManager.PublishConfig(29164) != 0;
            if (!hideTechnicalFlags)
                PDF.BatchBuildSolution(page, ContextLoader.EnableReference(TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(29168)), StreamEditor.SelectIcon(15031), outcome.TechnicalFlags), PDF.sessionInitialized, PDF.RegisterSymbol(ref y), page.Width - PDF.parentTimer, PDF.categorySet);
            // Optional diagnostic block of raw limits and the original, untranslated flag strings.
            // It is drawn in its own TrueType font, chosen by comparing the language setting.
            if ((EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(29172)].Value.ToLower(), StreamEditor.SelectIcon(885)) ? 1 : 0) != ProcessManager.PublishConfig(29176))
            {
                TrueTypeFont trueTypeFont = new TrueTypeFont(EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(29180)].Value, ((object)(Languages)ProcessManager.PublishConfig(29184)).ToString()) ? StreamEditor.SelectIcon(14992) : StreamEditor.SelectIcon(14951), ProcessManager.SearchLine(29188), ProcessManager.PublishConfig(29196) != 0, ProcessManager.PublishConfig(29200) != 0);
                PDFCanvas limitsCanvas = page.Canvas;
                // The parts array is filled by index, then joined. Each limit is written as label,
                // opening mark, min, separator, max, closing mark, and the slot indexes fix that
                // order.
                string[] limitParts = ImageContext.EnableReference(ProcessManager.PublishConfig(29204));
                limitParts[ProcessManager.PublishConfig(29208)] = TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(29212));
                limitParts[ProcessManager.PublishConfig(29216)] = StreamEditor.SelectIcon(15036);
                limitParts[ProcessManager.PublishConfig(29220)] = outcome.WBCDCLevel0Min;
                limitParts[ProcessManager.PublishConfig(29224)] = StreamEditor.SelectIcon(8128);
                limitParts[ProcessManager.PublishConfig(29228)] = outcome.WBCDCLevel0Max;
                limitParts[ProcessManager.PublishConfig(29232)] = StreamEditor.SelectIcon(15041);
                limitParts[ProcessManager.PublishConfig(29236)] = TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(29240));
                limitParts[ProcessManager.PublishConfig(29244)] = StreamEditor.SelectIcon(15036);
                limitParts[ProcessManager.PublishConfig(29248)] = outcome.WBCDCLevel1Min;
                limitParts[ProcessManager.PublishConfig(29252)] = StreamEditor.SelectIcon(8128);
                limitParts[ProcessManager.PublishConfig(29256)] = outcome.WBCDCLevel1Max;
                limitParts[ProcessManager.PublishConfig(29260)] = StreamEditor.SelectIcon(15041);
                limitParts[ProcessManager.PublishConfig(29264)] = TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(29268));
                limitParts[ProcessManager.PublishConfig(29272)] = StreamEditor.SelectIcon(15036);
                limitParts[ProcessManager.PublishConfig(29276)] = outcome.WBCDCLevel2Min;
                limitParts[ProcessManager.PublishConfig(29280)] = StreamEditor.SelectIcon(8128);
                limitParts[ProcessManager.PublishConfig(29284)] = outcome.WBCDCLevel2Max;
                limitParts[ProcessManager.PublishConfig(29288)] = StreamEditor.SelectIcon(15041);
                limitParts[ProcessManager.PublishConfig(29292)] = TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(29296));
                limitParts[ProcessManager.PublishConfig(29300)] = StreamEditor.SelectIcon(15036);
                limitParts[ProcessManager.PublishConfig(29304)] = outcome.RBCProbeVMin;
                limitParts[ProcessManager.PublishConfig(29308)] = StreamEditor.SelectIcon(8128);
                limitParts[ProcessManager.PublishConfig(29312)] = outcome.RBCProbeVMax;
                limitParts[ProcessManager.PublishConfig(29316)] = StreamEditor.SelectIcon(15041);
                limitParts[ProcessManager.PublishConfig(29320)] = TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(29324));
                limitParts[ProcessManager.PublishConfig(29328)] = StreamEditor.SelectIcon(15036);
                limitParts[ProcessManager.PublishConfig(29332)] = outcome.HGBGreenMin;
                limitParts[ProcessManager.PublishConfig(29336)] = StreamEditor.SelectIcon(8128);
                limitParts[ProcessManager.PublishConfig(29340)] = outcome.HGBGreenMax;
                limitParts[ProcessManager.PublishConfig(29344)] = StreamEditor.SelectIcon(15048);
                ((PDFBasicCanvas)limitsCanvas).DrawText(AssemblyType.EnableReference(limitParts), (PDFFontBase)trueTypeFont, (PDFPen)null, brush, PDF.sessionInitialized, (double)PDF.RegisterSymbol(ref y), ProcessManager.SearchLine(29348), (PDFTextAlign)ProcessManager.PublishConfig(29356));
                PDFCanvas flagsCanvas = page.Canvas;
                string[] flagParts = ImageContext.EnableReference(ProcessManager.PublishConfig(29360));
                flagParts[ProcessManager.PublishConfig(29364)] = TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(29368));
                flagParts[ProcessManager.PublishConfig(29372)] = StreamEditor.SelectIcon(15031);
                flagParts[ProcessManager.PublishConfig(29376)] = outcome.WBCFlagsOriginal;
                flagParts[ProcessManager.PublishConfig(29380)] = StreamEditor.SelectIcon(1731);
                flagParts[ProcessManager.PublishConfig(29384)] = TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(29388));
                flagParts[ProcessManager.PublishConfig(29392)] = StreamEditor.SelectIcon(15031);
                flagParts[ProcessManager.PublishConfig(29396)] = outcome.RBCFlagsOriginal;
                flagParts[ProcessManager.PublishConfig(29400)] = StreamEditor.SelectIcon(1731);
                flagParts[ProcessManager.PublishConfig(29404)] = TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(29408));
                flagParts[ProcessManager.PublishConfig(29412)] = StreamEditor.SelectIcon(15031);
                flagParts[ProcessManager.PublishConfig(29416)] = outcome.PLTFlagsOriginal;
                flagParts[ProcessManager.PublishConfig(29420)] = StreamEditor.SelectIcon(1731);
                flagParts[ProcessManager.PublishConfig(29424)] = TranslateExtension.Translate((Strings)ProcessManager.PublishConfig(29428));
                flagParts[ProcessManager.PublishConfig(29432)] = StreamEditor.SelectIcon(15031);
                flagParts[ProcessManager.PublishConfig(29436)] = outcome.TechnicalFlagsOriginal;
                ((PDFBasicCanvas)flagsCanvas).DrawText(AssemblyType.EnableReference(flagParts), (PDFFontBase)trueTypeFont, (PDFPen)null, brush, (double)PDF.sessionInitialized, (double)y, ProcessManager.SearchLine(29440), (PDFTextAlign)ProcessManager.PublishConfig(29448));
            }
            PDFTextFormatOptions footerOptions = new PDFTextFormatOptions();
            footerOptions.Align = (PDFTextAlign)ProcessManager.PublishConfig(29452);
            footerOptions.ClipText = (PDFClipText)ProcessManager.PublishConfig(29456);
            // Footer height is the measured value of one sample string in the normal font. It is
            // used both to raise the signature line above the bottom margin and as the height of
            // the text box under that line.
            double footerHeight = ((PDFFontBase)PDF.currentId).MeasureString(StreamEditor.SelectIcon(15051));
            // The left signature sits in the left half of the page, inset by lineInset from the
            // margin and from the page centre. It is placed relative to the page bottom, not to y,
            // so it can overlap content when the body runs long.
            if ((EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(29460)].Value.ToLower(), StreamEditor.SelectIcon(885)) ? 1 : 0) != ProcessManager.PublishConfig(29464))
            {
                ((PDFBasicCanvas)page.Canvas).DrawLine(new PDFPen((PDFColor)new PDFRgbColor(Color.Gray), ProcessManager.SearchLine(29468)), PDF.sessionInitialized + ProcessManager.PublishConfig(29476) * lineInset, page.Height - PDF.rootManager - footerHeight, page.Width / ProcessManager.SearchLine(29480) - ProcessManager.PublishConfig(29488) * lineInset, page.Height - PDF.rootManager - footerHeight);
                ((PDFBasicCanvas)page.Canvas).DrawTextBox(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(29492)].Value, (PDFFontBase)PDF.currentId, (PDFPen)null, brush, PDF.sessionInitialized + ProcessManager.QuoteProcess(29496), page.Height - PDF.rootManager - footerHeight, page.Width / ProcessManager.SearchLine(29500) - (PDF.sessionInitialized + ProcessManager.QuoteProcess(29508)), footerHeight, footerOptions);
            }
            // The right signature mirrors the left one across the page centre and ends at the
            // right margin minus the inset.
            if ((EmulatorTable.EnableReference(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(29512)].Value.ToLower(), StreamEditor.SelectIcon(885)) ? 1 : 0) != ProcessManager.PublishConfig(29516))
            {
                ((PDFBasicCanvas)page.Canvas).DrawLine(new PDFPen((PDFColor)new PDFRgbColor(Color.Gray), ProcessManager.SearchLine(29520)), page.Width / ProcessManager.SearchLine(29528) + ProcessManager.PublishConfig(29536) * lineInset, page.Height - PDF.rootManager - footerHeight, page.Width - PDF.parentTimer - ProcessManager.PublishConfig(29540) * lineInset, page.Height - PDF.rootManager - footerHeight);
                ((PDFBasicCanvas)page.Canvas).DrawTextBox(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(29544)].Value, (PDFFontBase)PDF.currentId, (PDFPen)null, brush, page.Width / ProcessManager.SearchLine(29548) + ProcessManager.SearchLine(29556), page.Height - PDF.rootManager - footerHeight, page.Width / ProcessManager.SearchLine(29564) - (PDF.parentTimer + ProcessManager.QuoteProcess(29572)), footerHeight, footerOptions);
            }
        }
    }
}
