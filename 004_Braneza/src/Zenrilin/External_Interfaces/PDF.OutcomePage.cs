using System;
using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Graphics;
using O2S.Components.PDF4NET.Graphics.Filters;
using O2S.Components.PDF4NET.Graphics.Fonts;
using Braneza.Zenrilin.User_Interface;
using Braneza.Zenrilin.Utilities;
using System.IO;
using Braneza.Zenrilin.MainPanels;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using System.Collections.Generic;
using static Braneza.Zenrilin.MainPanels.QCCalibration;

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class PDF
    {
        public static byte[] GenerateQC(QCTargetView qtv, List<System.Collections.Generic.KeyValuePair<LineChartTypes, string>> values, List<System.Collections.Generic.KeyValuePair<LineChartTypes, string>> headers, ProgressDelegate progressProc)
        {
            PDFDocument pdfDoc = new PDFDocument();

            // The whole QC page set is built before saving, so the returned bytes always hold a
            // complete document.
            SaveMenu(pdfDoc, qtv, values, headers, progressProc);

            var ms = new System.IO.MemoryStream();

            pdfDoc.Save(ms);

            return ms.ToArray();
        }

        /// <summary>
        /// This procedure updates the pixel coordinates we draw things
        /// with, ready for the next item to be drawn.
        /// </summary>
        /// <param name="position">The coordinate to advance.</param>
        /// <returns>The coordinate before it was advanced.</returns>
        private static float RegisterSymbol(ref float position)
        {
            return RegisterSymbol(ref position, 1);
        }

        /// <summary>
        /// This procedure updates the pixel coordinates we draw things
        /// with, ready for the next item to be drawn.
        /// </summary>
        /// <param name="position">The coordinate to advance.</param>
        /// <param name="steps">The number of steps to advance by.</param>
        /// <returns>The coordinate before it was advanced.</returns>
        private static float RegisterSymbol(ref float position, int steps)
        {
            float previous = position;

            // Each step moves the coordinate by categorySet; with categorySet 40 and steps 3, a
            // position of 100 becomes 220 and 100 is returned.
            position += categorySet * steps;

            return previous;
        }

        /// <summary>
        /// This procedure adds a page for the printout of an outcome
        /// to an Adobe PDF file.
        /// </summary>
        /// <param name="document">The document to add the page to.</param>
        /// <param name="outcome">The printout.</param>
        private static void ReduceVector(PDFDocument document, Outcome outcome)
        {
            // Add a new blank page to the document
            PDFPage page = document.AddPage();

            //Set Page Size to A4
            page.Size = PDFPageSize.A4;

            OutcomeView view = new OutcomeView(outcome);

            // The three fonts are static fields shared by the page-drawing helpers; they are
            // created only when null and chosen by the display language, so Japanese uses MSGOTHIC
            // and every other language uses ARIALUNI. This version's Languages has no Japanese
            // member, so the name is compared as the text it would write.
            if (currentId == null) currentId = new TrueTypeFont(Settings.Instance[SettingNames.LanguageExterior].Value == "ja" ? Resources.MSGOTHIC : Resources.ARIALUNI, 26, false, false);
            if (keywordsInstance == null)
            {
                keywordsInstance = new TrueTypeFont(Settings.Instance[SettingNames.LanguageExterior].Value == "ja" ? Resources.MSGOTHIC : Resources.ARIALUNI, 36, true, false)
                {
                    Bold = true
                };
            }
            if (currentValues == null) currentValues = new TrueTypeFont(Settings.Instance[SettingNames.LanguageExterior].Value == "ja" ? Resources.MSGOTHIC : Resources.ARIALUNI, 30, false, false);

            try
            {

                ProcessImage(page);

                // The layout setting is parsed ignoring case; a value that names no
                // PrintoutFormats member makes Enum.Parse throw, which still reaches the finally
                // block.
                switch ((PrintoutFormats)System.Enum.Parse(typeof(PrintoutFormats), Settings.Instance[SettingNames.PrintoutFormat].Value, true))
                {
                    case PrintoutFormats.Format1:
                        UncheckReference(page, view);
                        break;
                    case PrintoutFormats.Format2:
                        ReplaceOptions(page, view);
                        break;
                    // Default and any unlisted format share the default layout.
                    case PrintoutFormats.Default:
                    default:
                        UncheckActivator(page, view);
                        break;
                }
                InsertStub(page);

                // The outcome's curves are released only after its page has been fully drawn; a
                // stored outcome reloads them from its row when they are read again.
                outcome.Reset();
            }
            finally
            {
                // Clearing the fonts in finally, even when drawing throws, makes the next printout
                // build fresh fonts for whatever language is set at that time.
                currentId = null;
                keywordsInstance = null;
                currentValues = null;
            }                      
        }
    }
}
