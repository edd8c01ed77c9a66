using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Braneza.Thalia.Settings;
using Braneza.Thalia.Assets;
using Braneza.Thalia.Globalization;
using Braneza.Hephaestus.Data;
using Braneza.Log;
using Braneza.Log.Comp2.Debug;
using Braneza.Hermes.Print;
using Braneza.Log.Comp2.Entities;
using Braneza.Log.Comp2;

namespace Braneza.Zenrilin.External_Interfaces
{
	public partial class Printing : IDisposable
	{

		internal static Bitmap TestView(PCLPrinter printer, User_Interface.OutcomeView view, int logLength)
		{
			// The bitmap is 24 bits per pixel (Graphics cannot draw on an indexed one; the printer
			// reduces it), logLength print lines tall at PrintDpi dots per line; everything drawn
			// below the last line is clipped.
			Bitmap resultingImage = new Bitmap(printer.DotsPerLine, logLength * PrintDpi, PixelFormat.Format24bppRgb);

			Font courier10 = new Font(FPrintFonts.CourierNew, 9.0f, FontStyle.Regular);
			Font arial10 = new Font(FPrintFonts.Arial, 9.0f, FontStyle.Regular);
			Font arial12 = new Font(FPrintFonts.Arial, 12.0f, FontStyle.Regular);
			SolidBrush drawBrush = new SolidBrush(Color.Black);

			// A quarter of the full printer width, used as the split point between the two footer
			// texts.
			int centerOnX = printer.DotsPerLine / 4;

			using (Graphics gfx = Graphics.FromImage(resultingImage))
			{
				gfx.Clear(Color.White);

				using (Pen aPen = new Pen(Color.Black, 10))
				{
					// Only normal results have a QC record; curQC stays null otherwise and is used
					// only under the same test.
					bool IsNormal = view.Type == OutcomeTypes.Normal.ToString();
					QC curQC;
					if(IsNormal)
						curQC = QCs.Instance[Convert.ToInt32(view.QCKey)];
					else
						curQC = null;

					// Vertical position counted in print lines; each DrawString multiplies it by
					// PrintDpi to get dots.
					int printVLoc = 35;

					gfx.DrawString(Thalia.Globalization.TranslateExtension.Translate(Strings.SampleID_Colon) + " " + view.SampleID, arial12, drawBrush, 0, printVLoc++ * PrintDpi);
					gfx.DrawString(view.Date, courier10, drawBrush, 0, printVLoc++ * PrintDpi);
					gfx.DrawString(Thalia.Globalization.TranslateExtension.Translate(Thalia.Globalization.TranslateExtension.GetTranslateAttribute((OutcomeTypes)Enum.Parse(typeof(OutcomeTypes), view.Type, false))) +
								   " " + Thalia.Globalization.TranslateExtension.Translate(Strings.Assay_Colon) + " " + view.LimitName, courier10, drawBrush, 0, printVLoc++ * PrintDpi);
					if (IsNormal)
						gfx.DrawString(Thalia.Globalization.TranslateExtension.Translate(Strings.Factory_ID_Colon) + " " + curQC.FactoryID, courier10, drawBrush, 0, printVLoc++ * PrintDpi);

					// The comment rows are printed only when at least one of the three comments is
					// non-empty; then all three label rows appear, even empty ones.
					if (view.Comment1.Length + view.Comment2.Length + view.Comment3.Length != 0)
					{
						gfx.DrawString(Settings.Instance[SettingNames.Comment1].Value.Trim(), courier10, drawBrush, 0, printVLoc * PrintDpi);
						// The comment is offset by the label width measured in arial10 although
						// the label is drawn in courier10, so the two widths can differ.
						gfx.DrawString(view.Comment1,
									   arial10,
									   drawBrush,
									   0 + (gfx.MeasureString(Settings.Instance[SettingNames.Comment1].Value.Trim(), arial10).Width), printVLoc++ * PrintDpi);
						gfx.DrawString(Settings.Instance[SettingNames.Comment2].Value.Trim(), courier10, drawBrush, 0, printVLoc * PrintDpi);
						gfx.DrawString(view.Comment2,
									   arial10,
									   drawBrush,
									   0 + (gfx.MeasureString(Settings.Instance[SettingNames.Comment2].Value.Trim(), arial10).Width), printVLoc++ * PrintDpi);
						gfx.DrawString(Settings.Instance[SettingNames.Comment3].Value.Trim(), courier10, drawBrush, 0, printVLoc * PrintDpi);
						gfx.DrawString(view.Comment3,
									   arial10,
									   drawBrush,
									   0 + (gfx.MeasureString(Settings.Instance[SettingNames.Comment3].Value.Trim(), arial10).Width), printVLoc++ * PrintDpi);
					}
					gfx.DrawLine(aPen, 0, printVLoc * PrintDpi, printer.BodyDotsPerLine, printVLoc * PrintDpi);

					// Remembered so the right-hand charts can start level with the first parameter
					// row.
					int printVLocBeforeParams = printVLoc;
					string[] wbcFlagSettings = Settings.Instance[SettingNames.PrintoutSchemaWBC].Value.Split(';');
					int paramsPrinted = 0;
					foreach (string curPrintoutSchema in wbcFlagSettings)
					{
						// Columns start at multiples of BodyDotsPerLine*40/39, so with 3 columns
						// the 2nd and 3rd start past a width of 1000 dots at about 1025 and 2051
						// for a 1000-dot body.
						int printHLoc = (paramsPrinted % 3) * printer.BodyDotsPerLine * 40 / (13 * 3);
						int printVLocPInner = printVLoc;

						String[] schemaSettings = curPrintoutSchema.Split(',');

						// Each entry is "Name,flag"; an entry without a comma makes index 1 throw,
						// and a name not in the enum makes Enum.Parse throw, so the whole print
						// fails on a malformed setting.
						if (schemaSettings[1].ToLower( ) == GlobalVars.trueString.ToLower( ))
						{
							switch ((PrintoutSchemasWBC)Enum.Parse(typeof(PrintoutSchemasWBC), schemaSettings[0], false))
							{
								case PrintoutSchemasWBC.WBC:
									ToggleToolbar(gfx, Strings.B_C, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 13 / (13 * 3));
									break;
								case PrintoutSchemasWBC.NEUT:
									ToggleToolbar(gfx, Strings.NEUT_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 13 / (13 * 3));
									break;
								case PrintoutSchemasWBC.LYMPH:
									ToggleToolbar(gfx, Strings.LYMPH_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 13 / (13 * 3));
									break;
								case PrintoutSchemasWBC.MONO:
									ToggleToolbar(gfx, Strings.MONO_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 13 / (13 * 3));
									break;
								case PrintoutSchemasWBC.EO:
									ToggleToolbar(gfx, Strings.EO_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 13 / (13 * 3));
									break;
								case PrintoutSchemasWBC.BASO:
									ToggleToolbar(gfx, Strings.BASO_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 13 / (13 * 3));
									break;
								case PrintoutSchemasWBC.ALYMPH:
									ToggleToolbar(gfx, Strings.A_LYMPH_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 13 / (13 * 3));
									break;
								case PrintoutSchemasWBC.ALYMPHPC:
									ToggleToolbar(gfx, Strings.ALYMPHPC_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 13 / (13 * 3));
									break;
								case PrintoutSchemasWBC.IMMGRAN:
									ToggleToolbar(gfx, Strings.IMM_GRAN_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 13 / (13 * 3));
									break;
								case PrintoutSchemasWBC.XBL:
									ToggleToolbar(gfx, Strings.XBL_DB_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 13 / (13 * 3));
									break;
								case PrintoutSchemasWBC.XBM:
									ToggleToolbar(gfx, Strings.XBM_DM_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 13 / (13 * 3));
									break;
							}
							// Only enabled entries advance the column counter, so disabled entries
							// leave no gaps; every third printed value moves down one row.
							if ((paramsPrinted++ % 3) == 2)
								printVLoc += 1;
						}
					}
					// Closes a partly filled last row; when the count is a multiple of three the
					// row was already advanced inside the loop. The post-increment here has no
					// further effect since the counter is reset before the next use.
					if ((paramsPrinted++ % 3) != 0)
						printVLoc += 1;

					printVLoc += 1;

					paramsPrinted = 0;
					foreach (string curPrintoutSchema in Settings.Instance[SettingNames.PrintoutSchemaRBC].Value.Split(';'))
					{
						// Two columns for the RBC block, each start at a multiple of
						// BodyDotsPerLine*40/34; the column width passed below is half the body
						// width.
						int printHLoc = (paramsPrinted % 2) * printer.BodyDotsPerLine * 40 / (17 * 2);
						int printVLocPInner = printVLoc;

						String[] schemaSettings = curPrintoutSchema.Split(',');

						if (schemaSettings[1].ToLower( ) == GlobalVars.trueString.ToLower( ))
						{
							switch ((PrintoutSchemasRBC)Enum.Parse(typeof(PrintoutSchemasRBC), schemaSettings[0], false))
							{
								case PrintoutSchemasRBC.RBC:
									ToggleToolbar(gfx, Strings.RBC_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 17 / (17 * 2));
									break;
								case PrintoutSchemasRBC.HGB:
									ToggleToolbar(gfx, Strings.HGB_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 17 / (17 * 2));
									break;
								case PrintoutSchemasRBC.HCT:
									ToggleToolbar(gfx, Strings.HCT_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 17 / (17 * 2));
									break;
								case PrintoutSchemasRBC.MCV:
									ToggleToolbar(gfx, Strings.MCV_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 17 / (17 * 2));
									break;
								case PrintoutSchemasRBC.MCH:
									ToggleToolbar(gfx, Strings.MCH_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 17 / (17 * 2));
									break;
								case PrintoutSchemasRBC.MCHC:
									ToggleToolbar(gfx, Strings.MCHC_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 17 / (17 * 2));
									break;
								case PrintoutSchemasRBC.HPLUSC:
									ToggleToolbar(gfx, Strings.H_PLUS_C_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 17 / (17 * 2));
									break;
								case PrintoutSchemasRBC.MPV:
									ToggleToolbar(gfx, Strings.MPV_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 17 / (17 * 2));
									break;
							}
							if ((paramsPrinted++ % 2) == 1)
								printVLoc += 1;
						}
					}
					if ((paramsPrinted++ % 2) != 0)
						printVLoc += 1;

					printVLoc += 1;

					paramsPrinted = 0;
					foreach (string curPrintoutSchema in Settings.Instance[SettingNames.PrintoutSchemaPLT].Value.Split(';'))
					{
						// Three columns for the PLT block, each start at a multiple of
						// BodyDotsPerLine*40/45, about 889 dots for a 1000-dot body.
						int printHLoc = (paramsPrinted % 3) * printer.BodyDotsPerLine * 40 / (15 * 3);
						int printVLocPInner = printVLoc;

						String[] schemaSettings = curPrintoutSchema.Split(',');

						if (schemaSettings[1].ToLower( ) == GlobalVars.trueString.ToLower( ))
						{
							switch ((PrintoutSchemasPLT)Enum.Parse(typeof(PrintoutSchemasPLT), schemaSettings[0], false))
							{
								case PrintoutSchemasPLT.PLT:
									ToggleToolbar(gfx, Strings.PLT_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 15 / (15 * 3));
									break;
								case PrintoutSchemasPLT.MPV:
									ToggleToolbar(gfx, Strings.MPV_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 15 / (15 * 3));
									break;
								case PrintoutSchemasPLT.PCT:
									ToggleToolbar(gfx, Strings.PCT_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 15 / (15 * 3));
									break;
								case PrintoutSchemasPLT.PDW:
									ToggleToolbar(gfx, Strings.PDW_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 15 / (15 * 3));
									break;
								case PrintoutSchemasPLT.PLCC:
									ToggleToolbar(gfx, Strings.PLCC_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 15 / (15 * 3));
									break;
								case PrintoutSchemasPLT.PLCR:
									ToggleToolbar(gfx, Strings.PLCR_UPPERCASE, view, printHLoc, printVLocPInner * PrintDpi, false, printer.BodyDotsPerLine * 15 / (15 * 3));
									break;
							}
							if ((paramsPrinted++ % 3) == 2)
								printVLoc += 1;
						}
					}
					if ((paramsPrinted++ % 3) != 0)
						printVLoc += 1;

					// Flags
					if (view.WBCFlags.Length > 0)
					{
						// Height in lines assumes about 52 characters fit per line: a
						// 110-character text gives 110/52+1 = 3 lines. The estimate also sets how
						// far the cursor moves, so the next block starts below it.
						int WBCFlagsHeight = (Thalia.Globalization.TranslateExtension.Translate(Strings.WBC_Flags_Colon) + " " + view.WBCFlags).Length / 52 + 1;
						OpenMethod(gfx, Thalia.Globalization.TranslateExtension.Translate(Strings.WBC_Flags_Colon) + " " + view.WBCFlags, 0, printVLoc * PrintDpi, printer.BodyDotsPerLine * 9 / (13 * 3), PrintDpi * WBCFlagsHeight);
						printVLoc += WBCFlagsHeight;
					}
					if (view.RBCFlags.Length > 0)
					{
						int RBCFlagsHeight = (Thalia.Globalization.TranslateExtension.Translate(Strings.RBC_Flags_Colon) + " " + view.RBCFlags).Length / 52 + 1;
						OpenMethod(gfx, Thalia.Globalization.TranslateExtension.Translate(Strings.RBC_Flags_Colon) + " " + view.RBCFlags, 0, printVLoc * PrintDpi, printer.BodyDotsPerLine * 9 / (13 * 3), PrintDpi * RBCFlagsHeight);
						printVLoc += RBCFlagsHeight;
					}
					if (view.PLTFlags.Length > 0)
					{
						int PLTFlagsHeight = (Thalia.Globalization.TranslateExtension.Translate(Strings.PLT_Flags_Colon) + " " + view.PLTFlags).Length / 52 + 1;
						OpenMethod(gfx, Thalia.Globalization.TranslateExtension.Translate(Strings.PLT_Flags_Colon) + " " + view.PLTFlags, 0, printVLoc * PrintDpi, printer.BodyDotsPerLine * 9 / (13 * 3), PrintDpi * PLTFlagsHeight);
						printVLoc += PLTFlagsHeight;
					}

					if (view.Interpretted.Length > 0)
					{
						int InterpHeight = view.Interpretted.Length / 52 + 1;
						OpenMethod(gfx, view.Interpretted, 0, printVLoc * PrintDpi, printer.BodyDotsPerLine * 9 / (13 * 3), PrintDpi * InterpHeight);
						printVLoc += InterpHeight;
					}

					// Technical flags and the calibration-limit block print only when
					// ENABLE_INVERSE is not "true"; the charts and footer further down instead
					// require it to equal falseString, so a value that is neither prints the
					// limits but no charts or footer.
					if(view.TechnicalFlags.Length > GlobalVars.emptyString.Length && !Settings.Instance[SettingNames.ENABLE_INVERSE].Value.ToLower(  ).Equals(GlobalVars.trueString)) 
						gfx.DrawString(Thalia.Globalization.TranslateExtension.Translate(Strings.Technical_Flags_Colon) + " " + view.TechnicalFlags, arial10, drawBrush, 0, printVLoc++ * PrintDpi);

					if (!Settings.Instance[SettingNames.ENABLE_INVERSE].Value.ToLower(  ).Equals(GlobalVars.trueString)) 
					{
						gfx.DrawLine(aPen, 0, printVLoc * PrintDpi + (PrintDpi / 2), printer.BodyDotsPerLine * 9 / (13 * 3), printVLoc++ * PrintDpi + (PrintDpi / 2));

						// The limits text is five lines laid out in a box seven lines tall; the
						// cursor moves by the full seven regardless of how much text wraps.
						gfx.DrawString(String.Format("{0} {1} {2} {3} {4}\r\n{5} {6} {7} {8} {9}\r\n{10} {11} {12} {13} {14}\r\n{15} {16} {17} {18}\r\n{19} {20} {21} {22}", Thalia.Globalization.TranslateExtension.Translate(Strings.WBC_Min_Max_Level0), Thalia.Globalization.TranslateExtension.Translate(Strings.Impedance), view.WBCDCLevel0Min, Thalia.Globalization.TranslateExtension.Translate(Strings.Percent), view.WBCDCLevel0Max, Thalia.Globalization.TranslateExtension.Translate(Strings.WBC_Min_Max_Level1), Thalia.Globalization.TranslateExtension.Translate(Strings.Impedance), view.WBCDCLevel1Min, Thalia.Globalization.TranslateExtension.Translate(Strings.Percent), view.WBCDCLevel1Max, Thalia.Globalization.TranslateExtension.Translate(Strings.WBC_Min_Max_Level2), Thalia.Globalization.TranslateExtension.Translate(Strings.Impedance), view.WBCDCLevel2Min, Thalia.Globalization.TranslateExtension.Translate(Strings.Percent), view.WBCDCLevel2Max, Thalia.Globalization.TranslateExtension.Translate(Strings.RBC_Probe_Vrms_Min_Max), view.RBCProbeVMin, Thalia.Globalization.TranslateExtension.Translate(Strings.Percent), view.RBCProbeVMax, Thalia.Globalization.TranslateExtension.Translate(Strings.HGB_Green_Min_Max), view.HGBGreenMin, Thalia.Globalization.TranslateExtension.Translate(Strings.Percent), view.HGBGreenMax), courier10, drawBrush, new Rectangle(0, printVLoc * PrintDpi, printer.BodyDotsPerLine * 9 / (13 * 3), PrintDpi * 7));
						printVLoc += 7;
						// The cursor is not advanced after the original-flags block, so anything
						// drawn later at this position would overlap it.
						gfx.DrawString(String.Format("{0} {1}\r\n{2} {3}\r\n{4} {5}\r\n{6} {7}", Thalia.Globalization.TranslateExtension.Translate(Strings.WBC_Flags), view.WBCFlagsOriginal, Thalia.Globalization.TranslateExtension.Translate(Strings.RBC_Flags), view.RBCFlagsOriginal, Thalia.Globalization.TranslateExtension.Translate(Strings.PLT_Flags), view.PLTFlagsOriginal, Thalia.Globalization.TranslateExtension.Translate(Strings.Technical_Flags), view.TechnicalFlagsOriginal), courier10, drawBrush, new Rectangle(0, printVLoc * PrintDpi, printer.BodyDotsPerLine * 9 / (13 * 3), PrintDpi * 7));
					}

					// Rewinds the cursor to just below the comments divider so the scatter plot
					// and charts are drawn from the same top as the parameter values rather than
					// beneath them.
					printVLoc = printVLocBeforeParams;

					if (Settings.Instance[SettingNames.ENABLE_INVERSE].Value.ToLower(  ).Equals(GlobalVars.falseString))
					{
						Bitmap scatter = GenerateScatter(view, printer.BodyDotsPerLine / 2, printer.BodyDotsPerLine / 2);
						gfx.DrawImage(scatter, 0, printVLoc * PrintDpi);

						scatter.Dispose();

						// Converts the scatter height from dots to print lines, plus one line of
						// spacing: a 1000-dot body at PrintDpi 50 gives 500/50+1 = 11 lines.
						printVLoc += (printer.BodyDotsPerLine / 2) / PrintDpi + 1;

						// Both charts sit in the right half of the page; the first is four lines
						// tall and the cursor moves five to leave a gap.
						Bitmap hourHand = SelectServer(view, NetworkService.On, printer.BodyDotsPerLine / 2, 4 * PrintDpi);
						gfx.DrawImage(hourHand, printer.BodyDotsPerLine / 2, printVLoc * PrintDpi);
						hourHand.Dispose();

						printVLoc += 5;

						// The second chart is seven lines tall, and the cursor moves by exactly
						// that.
						Bitmap caCat = SelectServer(view, NetworkService.On, printer.BodyDotsPerLine / 2, 7 * PrintDpi);
						gfx.DrawImage(caCat, printer.BodyDotsPerLine / 2, printVLoc * PrintDpi);
						caCat.Dispose();

						printVLoc += 7;
					}

					// The footer is anchored to the bottom of the bitmap, one line above its last
					// row, not to the cursor, so its position depends only on logLength.
					if (Settings.Instance[SettingNames.ENABLE_INVERSE].Value.ToLower(  ).Equals(GlobalVars.falseString)) 
						gfx.DrawLine(aPen, 0, resultingImage.Height - PrintDpi, centerOnX - PrintDpi, resultingImage.Height - PrintDpi);
					// The left footer text is centred in the span from the left edge to centerOnX
					// minus one line.
					if (Settings.Instance[SettingNames.ENABLE_INVERSE].Value.ToLower(  ).Equals(GlobalVars.falseString))
						gfx.DrawString(Settings.Instance[SettingNames.PrintoutSignature1].Value, arial10, drawBrush, new Rectangle(0, resultingImage.Height - PrintDpi, centerOnX - PrintDpi, PrintDpi), new StringFormat() { Alignment = StringAlignment.Center });
					if (Settings.Instance[SettingNames.ENABLE_INVERSE].Value.ToLower(  ).Equals(GlobalVars.falseString)) 
						gfx.DrawLine(aPen, centerOnX - PrintDpi, resultingImage.Height - PrintDpi, printer.DotsPerLine - PrintDpi, resultingImage.Height - PrintDpi);
					// The right footer text starts where the left span ends and reuses the same
					// width, so it covers only the next quarter of the line, not the whole
					// remaining width.
					if (Settings.Instance[SettingNames.ENABLE_INVERSE].Value.ToLower(  ).Equals(GlobalVars.falseString))
						gfx.DrawString(Settings.Instance[SettingNames.PrintoutSignature2].Value, arial10, drawBrush, new Rectangle(centerOnX - PrintDpi, resultingImage.Height - PrintDpi, centerOnX - PrintDpi, PrintDpi), new StringFormat() { Alignment = StringAlignment.Near});
				}
			}
			return resultingImage;
		}

	}
}
