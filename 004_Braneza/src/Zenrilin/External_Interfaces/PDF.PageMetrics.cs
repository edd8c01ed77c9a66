using System;
using System.Reflection;
using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Graphics;
using O2S.Components.PDF4NET.Graphics.Fonts;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;
using Braneza.Thalia.Globalization;

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class PDF
    {
        #region page metrics
        // The page layouts (PDF.DefaultLayout, PDF.Format1Layout, PDF.Format2Layout, PDF.QCTargetSheet) share these. Their values were set where the class
        // reads its hidden constants, a part that is missing: until it is found they start at 0.

        /// <summary>
        /// Left margin: the x where rows start.
        /// </summary>
        private static float sessionInitialized;

        /// <summary>
        /// Right margin, taken off the page width.
        /// </summary>
        private static float parentTimer;

        /// <summary>
        /// Bottom margin under the signature rows.
        /// </summary>
        private static float rootManager;

        /// <summary>
        /// Top of an outcome page's body: set by the header (PDF.PageParts) below its text.
        /// </summary>
        private static float childName;

        /// <summary>
        /// Top margin: where the header (PDF.PageParts) and a QC page start.
        /// </summary>
        private static float logLength;

        /// <summary>
        /// Added to the top margin where the header text starts.
        /// </summary>
        private static float keywordsDisposed;

        /// <summary>
        /// Line height: one RegisterSymbol step.
        /// </summary>
        private static float categorySet;
        #endregion page metrics

        #region fonts
        // Built by ReduceVector for each page in the display language and cleared after it.

        /// <summary>
        /// Labels, dates and footer text (26).
        /// </summary>
        private static TrueTypeFont currentId;

        /// <summary>
        /// Sample ID and the values beside labels (36, bold).
        /// </summary>
        private static TrueTypeFont keywordsInstance;

        /// <summary>
        /// Table text (30).
        /// </summary>
        private static TrueTypeFont currentValues;
        #endregion fonts

        #region cached delegates
        private static Func<SettingNames, string> windowHeader;

        private static Func<string, string, string> managerID;
        #endregion cached delegates

        /// <summary>
        /// Draws one result row: the translated label at x and, right-aligned at x + width, the
        /// outcome's value of the parameter that bears the label's name in any letter case (for
        /// example Strings.Neu and OutcomeView.NEU). A label that names no parameter of the view
        /// is drawn alone.
        /// </summary>
        private static void TestView(PDFPage page, Strings label, OutcomeView outcome, double x, double y, double width)
        {
            PDFBrush brush = new PDFBrush();

            page.Canvas.DrawText(label.Translate(), currentId, null, brush, x, y, 0, PDFTextAlign.TopLeft);

            PropertyInfo parameter = typeof(OutcomeView).GetProperty(label.ToString(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (parameter != null)
                page.Canvas.DrawText(Convert.ToString(parameter.GetValue(outcome, null)), keywordsInstance, null, brush, x + width, y, 0, PDFTextAlign.TopRight);
        }
    }
}
