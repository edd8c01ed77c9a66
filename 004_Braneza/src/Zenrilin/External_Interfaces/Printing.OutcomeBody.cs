using System;
using System.Drawing;
using System.Drawing.Imaging;
using Braneza.Hephaestus.Data;
using Braneza.Hermes.Print;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.External_Interfaces {
	public partial class Printing : IDisposable {
		/// <summary>
		/// Renders one result onto a fresh bitmap of the given height, drawn top to bottom. Layout
		/// is counted in text rows; a row index becomes a dot offset by multiplying with
		/// Printing.parentTimer, so a row of 3 with a parentTimer of 20 lands at dot 60. The caller
		/// owns the returned bitmap and must dispose it.
		/// </summary>
		private static Bitmap InsertStub(PCLPrinter printer, OutcomeView outcome, int height) {
			// The bitmap spans the full print line, while body content is bounded by
			// printer.BodyDotsPerLine; only the signature footers reach out to DotsPerLine.
			Bitmap bitmap = new Bitmap(printer.DotsPerLine, height, (PixelFormat) ProcessManager.PublishConfig(54636));
			Font textFont = new Font(StreamEditor.SelectIcon(21620), ProcessManager.QuoteProcess(54640), (FontStyle) ProcessManager.PublishConfig(54644));
			Font highlightFont = new Font(StreamEditor.SelectIcon(21620), ProcessManager.QuoteProcess(54648), (FontStyle) ProcessManager.PublishConfig(54652));
			SolidBrush brush = new SolidBrush(Color.Black);
			// The footer width splits the full line into equal slots; the first signature fills
			// the first slot and the second starts just before the slot edge.
			int footerWidth = printer.DotsPerLine / ProcessManager.PublishConfig(54656);
			using (Graphics graphics = Graphics.FromImage(bitmap)) {
				// The bitmap starts unpainted, so it is cleared to white first so that only the
				// black strokes drawn below reach the paper.
				graphics.Clear(Color.White);
				using (Pen linePen = new Pen(Color.Black, ProcessManager.QuoteProcess(54660))) {
					// The QC lookup happens only when the result type matches the configured type;
					// for every other result qualityControl stays null and must not be read.
					bool isQc = EmulatorTable.EnableReference(outcome.Type, ((Braneza.Hephaestus.Data.OutcomeTypes) ProcessManager.PublishConfig(54664)).ToString());
					QC qualityControl = isQc ? QCs.Instance[Convert.ToInt32(outcome.QCKey)] : null;
					int row = ProcessManager.PublishConfig(54668);
					// The sample line uses the highlight font, and the date is drawn on the same
					// row through a rectangle as wide as the body, so its alignment comes from the
					// StringFormat rather than from a measured x position.
					graphics.DrawString(ContextLoader.EnableReference(Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(54672)), StreamEditor.SelectIcon(15031), outcome.SampleID), highlightFont, brush, ProcessManager.QuoteProcess(54676), (float) (row * Printing.parentTimer));
					graphics.DrawString(outcome.Date, textFont, brush, DockingPaneSet.EnableReference(new Rectangle(ProcessManager.PublishConfig(54680), row * Printing.parentTimer, printer.BodyDotsPerLine, Printing.parentTimer)), new StringFormat() {Alignment = (StringAlignment) ProcessManager.PublishConfig(54684)});
					row += ProcessManager.PublishConfig(54688);
					// The second header line is built from parts: the translated caption, a
					// separator, the translated name of the result type and the limit set name,
					// joined into one string before drawing.
					string[] textParts = ImageContext.EnableReference(ProcessManager.PublishConfig(54692));
					textParts[ProcessManager.PublishConfig(54696)] = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(54700));
					textParts[ProcessManager.PublishConfig(54704)] = StreamEditor.SelectIcon(15031);
					// outcome.Type must parse as an OutcomeTypes name; an unknown name makes
					// Enum.Parse throw and aborts the whole printout.
					textParts[ProcessManager.PublishConfig(54708)] = Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.TranslateExtension.GetTranslateAttribute((Enum) Enum.Parse(typeof(Braneza.Hephaestus.Data.OutcomeTypes), outcome.Type, ProcessManager.PublishConfig(54712) != 0)));
					textParts[ProcessManager.PublishConfig(54716)] = StreamEditor.SelectIcon(3894);
					textParts[ProcessManager.PublishConfig(54720)] = outcome.LimitName;
					graphics.DrawString(AssemblyType.EnableReference(textParts), textFont, brush, ProcessManager.QuoteProcess(54724), (float) (row * Printing.parentTimer));
					// The factory ID is read from qualityControl, which is set only when isQc is
					// true, so this block must stay tied to the same flag that guarded the lookup.
					if ((isQc ? 1 : 0) != ProcessManager.PublishConfig(54728)) {
						graphics.DrawString(ContextLoader.EnableReference(Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(54732)), StreamEditor.SelectIcon(15031), qualityControl.FactoryID), textFont, brush, DockingPaneSet.EnableReference(new Rectangle(ProcessManager.PublishConfig(54736), row * Printing.parentTimer, printer.BodyDotsPerLine, Printing.parentTimer)), new StringFormat() {Alignment = (StringAlignment) ProcessManager.PublishConfig(54740)});
					}
					row += ProcessManager.PublishConfig(54744);
					bool skipComments;
					// The comment block is skipped only when all three comments are empty. When
					// any of them has text, all three labelled lines are printed so their
					// positions stay fixed.
					if (outcome.Comment1.Length <= ProcessManager.PublishConfig(54748) && outcome.Comment2.Length <= ProcessManager.PublishConfig(54752)) skipComments = (outcome.Comment3.Length > ProcessManager.PublishConfig(54756) ? 1 : 0) == ProcessManager.PublishConfig(54760);
					else skipComments = ProcessManager.PublishConfig(54764) != 0;
					if (!skipComments) {
						graphics.DrawString(PaneEventArgs.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(54768)].Value.Trim(), StreamEditor.SelectIcon(15031)), textFont, brush, ProcessManager.QuoteProcess(54772), (float) (row * Printing.parentTimer));
						// Each comment value starts right after its label, measured in the
						// highlight font that the value itself uses. Measuring the label in the
						// text font would make the value overlap it or leave a gap.
						graphics.DrawString(outcome.Comment1, highlightFont, brush, ProcessManager.QuoteProcess(54776) + graphics.MeasureString(PaneEventArgs.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(54780)].Value.Trim(), StreamEditor.SelectIcon(15031)), highlightFont).Width, (float) (row * Printing.parentTimer));
						row += ProcessManager.PublishConfig(54784);
						graphics.DrawString(PaneEventArgs.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(54788)].Value.Trim(), StreamEditor.SelectIcon(15031)), textFont, brush, ProcessManager.QuoteProcess(54792), (float) (row * Printing.parentTimer));
						graphics.DrawString(outcome.Comment2, highlightFont, brush, ProcessManager.QuoteProcess(54796) + graphics.MeasureString(PaneEventArgs.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(54800)].Value.Trim(), StreamEditor.SelectIcon(15031)), highlightFont).Width, (float) (row * Printing.parentTimer));
						row += ProcessManager.PublishConfig(54804);
						graphics.DrawString(PaneEventArgs.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(54808)].Value.Trim(), StreamEditor.SelectIcon(15031)), textFont, brush, ProcessManager.QuoteProcess(54812), (float) (row * Printing.parentTimer));
						graphics.DrawString(outcome.Comment3, highlightFont, brush, ProcessManager.QuoteProcess(54816) + graphics.MeasureString(PaneEventArgs.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(54820)].Value.Trim(), StreamEditor.SelectIcon(15031)), highlightFont).Width, (float) (row * Printing.parentTimer));
						row += ProcessManager.PublishConfig(54824);
					}
					// Horizontal rules separate the sections; each is drawn at the current row
					// before the next section begins.
					graphics.DrawLine(linePen, ProcessManager.PublishConfig(54828), row * Printing.parentTimer, printer.BodyDotsPerLine, row * Printing.parentTimer);
					// nextRow tracks the column beside the parameter rows (the scatter plot, then
					// the network images), so the two columns can grow independently and the
					// taller one decides where the flags start.
					int nextRow = row + ProcessManager.PublishConfig(54832);
					if ((EmulatorTable.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(54836)].Value.ToLower(), StreamEditor.SelectIcon(1066)) ? 1 : 0) != ProcessManager.PublishConfig(54840)) {
						// The scatter plot is drawn only when the setting is enabled. It is drawn
						// at an offset within the body width and disposed right after drawing
						// because the graphics object has already copied its pixels.
						Bitmap scatterImage = GenerateScatter(outcome, ProcessManager.PublishConfig(54844) * Printing.parentTimer, ProcessManager.PublishConfig(54848) * Printing.parentTimer);
						graphics.DrawImage(scatterImage, printer.BodyDotsPerLine * ProcessManager.PublishConfig(54852) / ProcessManager.PublishConfig(54856), nextRow * Printing.parentTimer);
						nextRow += ProcessManager.PublishConfig(54860);
						scatterImage.Dispose();
					}
					// Each parameter-row setting holds a list of entries; every entry splits again
					// into fields, one of which says whether it prints and one of which names a
					// schema member. An entry with too few fields throws an index error, and an
					// unknown schema name makes Enum.Parse throw.
					string wbcSequence = Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(54864)].Value;
					char[] separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(54868));
					separators[ProcessManager.PublishConfig(54872)] = (char) ProcessManager.PublishConfig(54876);
					// The separator array is rebuilt inside the loop. Reassigning the variable
					// does not affect the Split already running in the foreach, which was
					// evaluated once at the start.
					foreach (string wbcEntry in wbcSequence.Split(separators)) {
						separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(54884));
						separators[ProcessManager.PublishConfig(54888)] = (char) ProcessManager.PublishConfig(54892);
						string[] wbcFields = wbcEntry.Split(separators);
						if ((GroupSet.EnableReference(wbcFields[ProcessManager.PublishConfig(54896)], StreamEditor.SelectIcon(875)) ? 1 : 0) != ProcessManager.PublishConfig(54900)) {
							// Every schema case draws one labelled row via ToggleToolbar at the
							// current row inside half-width style columns, then advances row by
							// that case's own step. An enabled entry whose name parses but has no
							// case prints nothing and does not move the row.
							switch ((PrintoutSchemasWBC) Enum.Parse(typeof(Braneza.Hephaestus.Data.PrintoutSchemasWBC), wbcFields[ProcessManager.PublishConfig(54904)], ProcessManager.PublishConfig(54908) != 0)) {
							case PrintoutSchemasWBC.None :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(54912), outcome, ProcessManager.PublishConfig(54916), row * Printing.parentTimer, ProcessManager.PublishConfig(54924) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(54928));
								row += ProcessManager.PublishConfig(54920);
								break;
							case PrintoutSchemasWBC.Count :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(54932), outcome, ProcessManager.PublishConfig(54936), row * Printing.parentTimer, ProcessManager.PublishConfig(54944) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(54948));
								row += ProcessManager.PublishConfig(54940);
								break;
							case PrintoutSchemasWBC.Percent :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(54952), outcome, ProcessManager.PublishConfig(54956), row * Printing.parentTimer, ProcessManager.PublishConfig(54964) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(54968));
								row += ProcessManager.PublishConfig(54960);
								break;
							case PrintoutSchemasWBC.Relative :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(54972), outcome, ProcessManager.PublishConfig(54976), row * Printing.parentTimer, ProcessManager.PublishConfig(54984) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(54988));
								row += ProcessManager.PublishConfig(54980);
								break;
							case PrintoutSchemasWBC.Volume :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(54992), outcome, ProcessManager.PublishConfig(54996), row * Printing.parentTimer, ProcessManager.PublishConfig(55004) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55008));
								row += ProcessManager.PublishConfig(55000);
								break;
							case PrintoutSchemasWBC.Conductivity :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55012), outcome, ProcessManager.PublishConfig(55016), row * Printing.parentTimer, ProcessManager.PublishConfig(55024) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55028));
								row += ProcessManager.PublishConfig(55020);
								break;
							case PrintoutSchemasWBC.Opacity :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55032), outcome, ProcessManager.PublishConfig(55036), row * Printing.parentTimer, ProcessManager.PublishConfig(55044) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55048));
								row += ProcessManager.PublishConfig(55040);
								break;
							case PrintoutSchemasWBC.EXPrimary :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55052), outcome, ProcessManager.PublishConfig(55056), row * Printing.parentTimer, ProcessManager.PublishConfig(55064) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55068));
								row += ProcessManager.PublishConfig(55060);
								break;
							case PrintoutSchemasWBC.EXFluo :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55072), outcome, ProcessManager.PublishConfig(55076), row * Printing.parentTimer, ProcessManager.PublishConfig(55084) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55088));
								row += ProcessManager.PublishConfig(55080);
								break;
							case PrintoutSchemasWBC.EXAngle :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55092), outcome, ProcessManager.PublishConfig(55096), row * Printing.parentTimer, ProcessManager.PublishConfig(55104) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55108));
								row += ProcessManager.PublishConfig(55100);
								break;
							case PrintoutSchemasWBC.Imped :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55112), outcome, ProcessManager.PublishConfig(55116), row * Printing.parentTimer, ProcessManager.PublishConfig(55124) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55128));
								row += ProcessManager.PublishConfig(55120);
								break;
							}
						}
					}
					// After the WBC rows the layout continues below whichever column is lower, so
					// the flags never overlap the scatter plot.
					row = Math.Max(row, nextRow);
					if ((outcome.WBCFlags.Length > ProcessManager.PublishConfig(55136) ? 1 : 0) != ProcessManager.PublishConfig(55140)) {
						// The WBC flag text is measured in its own font to estimate how many
						// body-wide lines it wraps into. For example, a width of 1300 dots on a
						// 576-dot body gives 2 full lines, plus the configured extra line. The box
						// height and the row advance both use this count.
						float flagsWidth = graphics.MeasureString(outcome.WBCFlags, new Font(StreamEditor.SelectIcon(21620), ProcessManager.QuoteProcess(55144), (FontStyle) ProcessManager.PublishConfig(55148))).Width;
						int flagLines = (int) (flagsWidth / printer.BodyDotsPerLine) + ProcessManager.PublishConfig(55152);
						OpenMethod(graphics, outcome.WBCFlags, ProcessManager.PublishConfig(55156), row * Printing.parentTimer, printer.BodyDotsPerLine, Printing.parentTimer * flagLines);
						row += flagLines;
					}
					graphics.DrawLine(linePen, ProcessManager.PublishConfig(55160), row * Printing.parentTimer, printer.BodyDotsPerLine, row * Printing.parentTimer);
					nextRow = row + ProcessManager.PublishConfig(55164);
					// The RBC section follows the same column pattern as the WBC section, with an
					// optional network image in place of the scatter plot.
					if ((EmulatorTable.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(55168)].Value.ToLower(), StreamEditor.SelectIcon(1066)) ? 1 : 0) != ProcessManager.PublishConfig(55172)) {
						Bitmap networkImage = SelectServer(outcome, (NetworkService) ProcessManager.PublishConfig(55176), printer.BodyDotsPerLine / ProcessManager.PublishConfig(55180), ProcessManager.PublishConfig(55184) * Printing.parentTimer);
						graphics.DrawImage(networkImage, printer.BodyDotsPerLine * ProcessManager.PublishConfig(55188) / ProcessManager.PublishConfig(55192), nextRow * Printing.parentTimer);
						networkImage.Dispose();
					}
					// The side column's height depends on a setting, so nextRow advances by one of
					// two row counts even when the image itself is not drawn.
					nextRow += EmulatorTable.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(55196)].Value.ToLower(), StreamEditor.SelectIcon(885)) ? ProcessManager.PublishConfig(55204) : ProcessManager.PublishConfig(55200);
					string rbcSequence = Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(55208)].Value;
					separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(55212));
					separators[ProcessManager.PublishConfig(55216)] = (char) ProcessManager.PublishConfig(55220);
					foreach (string rbcEntry in rbcSequence.Split(separators)) {
						separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(55228));
						separators[ProcessManager.PublishConfig(55232)] = (char) ProcessManager.PublishConfig(55236);
						string[] rbcFields = rbcEntry.Split(separators);
						if ((GroupSet.EnableReference(rbcFields[ProcessManager.PublishConfig(55240)], StreamEditor.SelectIcon(875)) ? 1 : 0) != ProcessManager.PublishConfig(55244)) {
							switch ((PrintoutSchemasRBC) Enum.Parse(typeof(Braneza.Hephaestus.Data.PrintoutSchemasRBC), rbcFields[ProcessManager.PublishConfig(55248)], ProcessManager.PublishConfig(55252) != 0)) {
							case PrintoutSchemasRBC.None :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55256), outcome, ProcessManager.PublishConfig(55260), row * Printing.parentTimer, ProcessManager.PublishConfig(55268) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55272));
								row += ProcessManager.PublishConfig(55264);
								break;
							case PrintoutSchemasRBC.MCHC :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55276), outcome, ProcessManager.PublishConfig(55280), row * Printing.parentTimer, ProcessManager.PublishConfig(55288) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55292));
								row += ProcessManager.PublishConfig(55284);
								break;
							case PrintoutSchemasRBC.MCH :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55296), outcome, ProcessManager.PublishConfig(55300), row * Printing.parentTimer, ProcessManager.PublishConfig(55308) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55312));
								row += ProcessManager.PublishConfig(55304);
								break;
							case PrintoutSchemasRBC.MCV :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55316), outcome, ProcessManager.PublishConfig(55320), row * Printing.parentTimer, ProcessManager.PublishConfig(55328) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55332));
								row += ProcessManager.PublishConfig(55324);
								break;
							case PrintoutSchemasRBC.RDWsd :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55336), outcome, ProcessManager.PublishConfig(55340), row * Printing.parentTimer, ProcessManager.PublishConfig(55348) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55352));
								row += ProcessManager.PublishConfig(55344);
								break;
							case PrintoutSchemasRBC.RDWcv :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55356), outcome, ProcessManager.PublishConfig(55360), row * Printing.parentTimer, ProcessManager.PublishConfig(55368) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55372));
								row += ProcessManager.PublishConfig(55364);
								break;
							case PrintoutSchemasRBC.EFA :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55376), outcome, ProcessManager.PublishConfig(55380), row * Printing.parentTimer, ProcessManager.PublishConfig(55388) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55392));
								row += ProcessManager.PublishConfig(55384);
								break;
							case PrintoutSchemasRBC.EFAA :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55396), outcome, ProcessManager.PublishConfig(55400), row * Printing.parentTimer, ProcessManager.PublishConfig(55408) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55412));
								row += ProcessManager.PublishConfig(55404);
								break;
							}
						}
					}
					// Taking the maximum again keeps the RBC flags below both the parameter rows
					// and the image column.
					row = Math.Max(row, nextRow);
					if ((outcome.RBCFlags.Length > ProcessManager.PublishConfig(55420) ? 1 : 0) != ProcessManager.PublishConfig(55424)) {
						// RBC flags get a fixed-height box rather than a measured one, so longer
						// text is clipped to that box.
						OpenMethod(graphics, outcome.RBCFlags, ProcessManager.PublishConfig(55428), row * Printing.parentTimer, printer.BodyDotsPerLine, Printing.parentTimer * ProcessManager.PublishConfig(55432));
						row += ProcessManager.PublishConfig(55436);
					}
					graphics.DrawLine(linePen, ProcessManager.PublishConfig(55440), row * Printing.parentTimer, printer.BodyDotsPerLine, row * Printing.parentTimer);
					nextRow = row + ProcessManager.PublishConfig(55444);
					if ((EmulatorTable.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(55448)].Value.ToLower(), StreamEditor.SelectIcon(1066)) ? 1 : 0) != ProcessManager.PublishConfig(55452)) {
						Bitmap networkImage = SelectServer(outcome, (NetworkService) ProcessManager.PublishConfig(55456), printer.BodyDotsPerLine / ProcessManager.PublishConfig(55460), ProcessManager.PublishConfig(55464) * Printing.parentTimer);
						graphics.DrawImage(networkImage, printer.BodyDotsPerLine * ProcessManager.PublishConfig(55468) / ProcessManager.PublishConfig(55472), nextRow * Printing.parentTimer);
						networkImage.Dispose();
					}
					// The PLT section repeats the same side-column rule as RBC, with its own
					// setting.
					nextRow += EmulatorTable.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(55476)].Value.ToLower(), StreamEditor.SelectIcon(885)) ? ProcessManager.PublishConfig(55484) : ProcessManager.PublishConfig(55480);
					string pltSequence = Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(55488)].Value;
					separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(55492));
					separators[ProcessManager.PublishConfig(55496)] = (char) ProcessManager.PublishConfig(55500);
					foreach (string pltEntry in pltSequence.Split(separators)) {
						separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(55508));
						separators[ProcessManager.PublishConfig(55512)] = (char) ProcessManager.PublishConfig(55516);
						string[] pltFields = pltEntry.Split(separators);
						if ((GroupSet.EnableReference(pltFields[ProcessManager.PublishConfig(55520)], StreamEditor.SelectIcon(875)) ? 1 : 0) != ProcessManager.PublishConfig(55524)) {
							switch ((PrintoutSchemasPLT) Enum.Parse(typeof(Braneza.Hephaestus.Data.PrintoutSchemasPLT), pltFields[ProcessManager.PublishConfig(55528)], ProcessManager.PublishConfig(55532) != 0)) {
							case PrintoutSchemasPLT.None :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55536), outcome, ProcessManager.PublishConfig(55540), row * Printing.parentTimer, ProcessManager.PublishConfig(55548) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55552));
								row += ProcessManager.PublishConfig(55544);
								break;
							case PrintoutSchemasPLT.PLT :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55556), outcome, ProcessManager.PublishConfig(55560), row * Printing.parentTimer, ProcessManager.PublishConfig(55568) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55572));
								row += ProcessManager.PublishConfig(55564);
								break;
							case PrintoutSchemasPLT.Mpv :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55576), outcome, ProcessManager.PublishConfig(55580), row * Printing.parentTimer, ProcessManager.PublishConfig(55588) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55592));
								row += ProcessManager.PublishConfig(55584);
								break;
							case PrintoutSchemasPLT.Pct :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55596), outcome, ProcessManager.PublishConfig(55600), row * Printing.parentTimer, ProcessManager.PublishConfig(55608) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55612));
								row += ProcessManager.PublishConfig(55604);
								break;
							case PrintoutSchemasPLT.PDW :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55616), outcome, ProcessManager.PublishConfig(55620), row * Printing.parentTimer, ProcessManager.PublishConfig(55628) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55632));
								row += ProcessManager.PublishConfig(55624);
								break;
							case PrintoutSchemasPLT.PCT :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55636), outcome, ProcessManager.PublishConfig(55640), row * Printing.parentTimer, ProcessManager.PublishConfig(55648) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55652));
								row += ProcessManager.PublishConfig(55644);
								break;
							case PrintoutSchemasPLT.PLCR :
								ToggleToolbar(graphics, (Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55656), outcome, ProcessManager.PublishConfig(55660), row * Printing.parentTimer, ProcessManager.PublishConfig(55668) != 0, printer.BodyDotsPerLine / ProcessManager.PublishConfig(55672));
								row += ProcessManager.PublishConfig(55664);
								break;
							}
						}
					}
					row = Math.Max(row, nextRow);
					if ((outcome.PLTFlags.Length > ProcessManager.PublishConfig(55680) ? 1 : 0) != ProcessManager.PublishConfig(55684)) {
						// PLT flags get a single-row box and a fixed row advance.
						OpenMethod(graphics, outcome.PLTFlags, ProcessManager.PublishConfig(55688), row * Printing.parentTimer, printer.BodyDotsPerLine, Printing.parentTimer);
						row += ProcessManager.PublishConfig(55692);
					}
					graphics.DrawLine(linePen, ProcessManager.PublishConfig(55696), row * Printing.parentTimer, printer.BodyDotsPerLine, row * Printing.parentTimer);
					if ((outcome.Interpretted.Length > ProcessManager.PublishConfig(55700) ? 1 : 0) != ProcessManager.PublishConfig(55704)) {
						OpenMethod(graphics, outcome.Interpretted, ProcessManager.PublishConfig(55708), row * Printing.parentTimer, printer.BodyDotsPerLine, Printing.parentTimer * ProcessManager.PublishConfig(55712));
						row += ProcessManager.PublishConfig(55716);
					}
					// Technical flags print only when there is flag text and the related setting
					// allows it; empty flag text always skips this block, whatever the setting
					// says.
					bool skipTechnical = outcome.TechnicalFlags.Length <= ProcessManager.PublishConfig(55720) ? ProcessManager.PublishConfig(55732) != 0 : (GroupSet.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(55724)].Value.ToLower(), StreamEditor.SelectIcon(885)) ? 1 : 0) == ProcessManager.PublishConfig(55728);
					if (!skipTechnical) {
						OpenMethod(graphics, ContextLoader.EnableReference(Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55736)), StreamEditor.SelectIcon(15031), outcome.TechnicalFlags), ProcessManager.PublishConfig(55740), row * Printing.parentTimer, printer.BodyDotsPerLine, Printing.parentTimer * ProcessManager.PublishConfig(55744));
						row += ProcessManager.PublishConfig(55748);
					}
					// The technical detail block uses a separate font and fills two lines: the
					// first gives min/max pairs for the listed channels, the second gives the flag
					// strings as held before any later edit, each with its translated label.
					if ((EmulatorTable.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(55752)].Value.ToLower(), StreamEditor.SelectIcon(885)) ? 1 : 0) != ProcessManager.PublishConfig(55756)) {
						Font detailFont = new Font(StreamEditor.SelectIcon(21620), ProcessManager.QuoteProcess(55760), (FontStyle) ProcessManager.PublishConfig(55764));
						textParts = ImageContext.EnableReference(ProcessManager.PublishConfig(55768));
						textParts[ProcessManager.PublishConfig(55772)] = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55776));
						textParts[ProcessManager.PublishConfig(55780)] = StreamEditor.SelectIcon(15036);
						textParts[ProcessManager.PublishConfig(55784)] = outcome.WBCDCLevel0Min;
						textParts[ProcessManager.PublishConfig(55788)] = StreamEditor.SelectIcon(8128);
						textParts[ProcessManager.PublishConfig(55792)] = outcome.WBCDCLevel0Max;
						textParts[ProcessManager.PublishConfig(55796)] = StreamEditor.SelectIcon(15041);
						textParts[ProcessManager.PublishConfig(55800)] = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55804));
						textParts[ProcessManager.PublishConfig(55808)] = StreamEditor.SelectIcon(15036);
						textParts[ProcessManager.PublishConfig(55812)] = outcome.WBCDCLevel1Min;
						textParts[ProcessManager.PublishConfig(55816)] = StreamEditor.SelectIcon(8128);
						textParts[ProcessManager.PublishConfig(55820)] = outcome.WBCDCLevel1Max;
						textParts[ProcessManager.PublishConfig(55824)] = StreamEditor.SelectIcon(15041);
						textParts[ProcessManager.PublishConfig(55828)] = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55832));
						textParts[ProcessManager.PublishConfig(55836)] = StreamEditor.SelectIcon(15036);
						textParts[ProcessManager.PublishConfig(55840)] = outcome.WBCDCLevel2Min;
						textParts[ProcessManager.PublishConfig(55844)] = StreamEditor.SelectIcon(8128);
						textParts[ProcessManager.PublishConfig(55848)] = outcome.WBCDCLevel2Max;
						textParts[ProcessManager.PublishConfig(55852)] = StreamEditor.SelectIcon(15041);
						textParts[ProcessManager.PublishConfig(55856)] = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55860));
						textParts[ProcessManager.PublishConfig(55864)] = StreamEditor.SelectIcon(15036);
						textParts[ProcessManager.PublishConfig(55868)] = outcome.RBCProbeVMin;
						textParts[ProcessManager.PublishConfig(55872)] = StreamEditor.SelectIcon(8128);
						textParts[ProcessManager.PublishConfig(55876)] = outcome.RBCProbeVMax;
						textParts[ProcessManager.PublishConfig(55880)] = StreamEditor.SelectIcon(15041);
						textParts[ProcessManager.PublishConfig(55884)] = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55888));
						textParts[ProcessManager.PublishConfig(55892)] = StreamEditor.SelectIcon(15036);
						textParts[ProcessManager.PublishConfig(55896)] = outcome.HGBGreenMin;
						textParts[ProcessManager.PublishConfig(55900)] = StreamEditor.SelectIcon(8128);
						textParts[ProcessManager.PublishConfig(55904)] = outcome.HGBGreenMax;
						textParts[ProcessManager.PublishConfig(55908)] = StreamEditor.SelectIcon(15048);
						graphics.DrawString(AssemblyType.EnableReference(textParts), detailFont, brush, ProcessManager.QuoteProcess(55912), (float) (row * Printing.parentTimer));
						row += ProcessManager.PublishConfig(55916);
						textParts = ImageContext.EnableReference(ProcessManager.PublishConfig(55920));
						textParts[ProcessManager.PublishConfig(55924)] = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55928));
						textParts[ProcessManager.PublishConfig(55932)] = StreamEditor.SelectIcon(15031);
						textParts[ProcessManager.PublishConfig(55936)] = outcome.WBCFlagsOriginal;
						textParts[ProcessManager.PublishConfig(55940)] = StreamEditor.SelectIcon(1731);
						textParts[ProcessManager.PublishConfig(55944)] = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55948));
						textParts[ProcessManager.PublishConfig(55952)] = StreamEditor.SelectIcon(15031);
						textParts[ProcessManager.PublishConfig(55956)] = outcome.RBCFlagsOriginal;
						textParts[ProcessManager.PublishConfig(55960)] = StreamEditor.SelectIcon(1731);
						textParts[ProcessManager.PublishConfig(55964)] = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55968));
						textParts[ProcessManager.PublishConfig(55972)] = StreamEditor.SelectIcon(15031);
						textParts[ProcessManager.PublishConfig(55976)] = outcome.PLTFlagsOriginal;
						textParts[ProcessManager.PublishConfig(55980)] = StreamEditor.SelectIcon(1731);
						textParts[ProcessManager.PublishConfig(55984)] = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings) ProcessManager.PublishConfig(55988));
						textParts[ProcessManager.PublishConfig(55992)] = StreamEditor.SelectIcon(15031);
						textParts[ProcessManager.PublishConfig(55996)] = outcome.TechnicalFlagsOriginal;
						graphics.DrawString(AssemblyType.EnableReference(textParts), detailFont, brush, ProcessManager.QuoteProcess(56000), (float) (row * Printing.parentTimer));
						row += ProcessManager.PublishConfig(56004);
					}
					// The signature footers are placed from the bitmap bottom rather than the
					// running row, so they stay on the last line whatever the content height. If
					// the content already reaches that line, they overlap it.
					if ((EmulatorTable.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(56008)].Value.ToLower(), StreamEditor.SelectIcon(885)) ? 1 : 0) != ProcessManager.PublishConfig(56012)) {
						graphics.DrawLine(linePen, ProcessManager.PublishConfig(56016), bitmap.Height - Printing.parentTimer, footerWidth - ProcessManager.PublishConfig(56020), bitmap.Height - Printing.parentTimer);
						graphics.DrawString(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(56024)].Value, textFont, brush, DockingPaneSet.EnableReference(new Rectangle(ProcessManager.PublishConfig(56028), bitmap.Height - Printing.parentTimer, footerWidth - ProcessManager.PublishConfig(56032), Printing.parentTimer)), new StringFormat() {Alignment = (StringAlignment) ProcessManager.PublishConfig(56036)});
					}
					// The second signature starts near footerWidth and its line runs to just short
					// of the full print width, while its text box is only footerWidth wide.
					if ((EmulatorTable.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(56040)].Value.ToLower(), StreamEditor.SelectIcon(885)) ? 1 : 0) != ProcessManager.PublishConfig(56044)) {
						graphics.DrawLine(linePen, footerWidth - ProcessManager.PublishConfig(56048), bitmap.Height - Printing.parentTimer, printer.DotsPerLine - ProcessManager.PublishConfig(56052), bitmap.Height - Printing.parentTimer);
						graphics.DrawString(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames) ProcessManager.PublishConfig(56056)].Value, textFont, brush, DockingPaneSet.EnableReference(new Rectangle(footerWidth - ProcessManager.PublishConfig(56060), bitmap.Height - Printing.parentTimer, footerWidth - ProcessManager.PublishConfig(56064), Printing.parentTimer)), new StringFormat() {Alignment = (StringAlignment) ProcessManager.PublishConfig(56068)});
					}
				}
			}
			return bitmap;
		}
	}
}
