using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;

using Braneza.Hephaestus.Data;
using static Braneza.Zenrilin.MainPanels.QCCalibration;

using O2S.Components.PDF4NET;


namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class PDF
    {
        // This can be changed by the developer to disable PDF's in a given build
        public static bool PDFTestIsActive = false;

        /// <summary>
        /// Returns null when cancellation is seen after page building. Otherwise returns the saved
        /// document bytes, which hold no pages if mode is Calibration.
        /// </summary>
        public static byte[] Generate(List<Outcome> items, PDFMode mode, ProgressDelegate progressProc, Func<bool> isCancelled)
        {
            PDFDocument document = new PDFDocument();

            #region main code

            // When true, the test pass replaces normal output. Progress and cancellation are never
            // checked, and items are rendered many times over rather than once each. The pass
            // walks the settings of another product (chart styles, pixel values, regressions)
            // that this analyzer does not declare, so it stays out of the build (PDF_TEST).
#if PDF_TEST
            if (PDFTestIsActive)
            {
                #region backup settings

                // The original values are captured as strings before anything is modified, so the
                // finally block can put them back even if rendering throws.
                string origStyle = Settings.Instance[SettingNames.Style].Value;
                string origPixels = Settings.Instance[SettingNames.PixelValues].Value;
                string origValue = Settings.Instance[SettingNames.Values].Value;
                string origIntervals = Settings.Instance[SettingNames.Intervals].Value;
                string origRegression = Settings.Instance[SettingNames.RegressionMode].Value;
                string origAdjust = Settings.Instance[SettingNames.AdjustIntercepts].Value;
                string origMA = Settings.Instance[SettingNames.MinimumAbsorbance].Value;
                string origChart = Settings.Instance[SettingNames.ChartType].Value;
                string origPlateVis = Settings.Instance[SettingNames.PlateVis].Value;
                string origContext = Settings.Instance[SettingNames.PlateContext].Value;
                Setting settingStyle = Settings.Instance[SettingNames.Style];
                Setting settingPixels = Settings.Instance[SettingNames.PixelValues];
                Setting settingValue = Settings.Instance[SettingNames.Values];
                Setting settingIntervals = Settings.Instance[SettingNames.Intervals];
                Setting settingRegression = Settings.Instance[SettingNames.RegressionMode];
                Setting settingAdjust = Settings.Instance[SettingNames.AdjustIntercepts];
                Setting settingMA = Settings.Instance[SettingNames.MinimumAbsorbance];
                Setting settingCharts = Settings.Instance[SettingNames.ChartType];
                Setting settingPlateVis = Settings.Instance[SettingNames.PlateVis];
                Setting settingContext = Settings.Instance[SettingNames.PlateContext];

                #endregion

                // Every setting changed below must be restored in the finally block; a new setting
                // added here needs a backup line and a restore line too.
                try
                {
                    int testCount = 10;
                    // Seeding from a fresh Guid hash gives a different random ordering on each
                    // run, so results are not reproducible between runs.
                    Random rng = new Random(Guid.NewGuid().GetHashCode());
                    List<PrintoutTest> toProcess = new List<PrintoutTest>();

                    #region build list of tests to process

                    List<string> styleValues = new List<string>();
                    List<string> pixelValues = new List<string>();
                    List<string> regressionValues = new List<string>();

                    // Each entry is every public static member name of the type, shuffled and
                    // joined with ';', then ";0" or ";1" appended. For example, with three members
                    // the entry could read "B;A;C;1".
                    for (int i = 0; i < testCount; i++)
                    {
                        styleValues.Add(typeof(ChartStyle).GetMembers(BindingFlags.Public | BindingFlags.Static).Select(v => v.Name).OrderBy(v => rng.Next()).Aggregate((c, name) => c + ";" + name) + ";" + rng.Next(2));

                        pixelValues.Add(typeof(PixelValue).GetMembers(BindingFlags.Public | BindingFlags.Static).Select(v => v.Name).OrderBy(v => rng.Next()).Aggregate((c, name) => c + ";" + name) + ";" + rng.Next(2));

                        regressionValues.Add(typeof(RegressionModes).GetMembers(BindingFlags.Public | BindingFlags.Static).Select(v => v.Name).OrderBy(v => rng.Next()).Aggregate((c, name) => c + ";" + name) + ";" + rng.Next(2));
                    }

                    toProcess.Add(new PrintoutTest(SettingNames.Style, styleValues.ToArray()));
                    toProcess.Add(new PrintoutTest(SettingNames.PixelValues, pixelValues.ToArray()));
                    toProcess.Add(new PrintoutTest(SettingNames.RegressionMode, regressionValues.ToArray()));

                    // Chart type is not randomised. Every member name is rendered in turn inside
                    // each of the testCount passes.
                    toProcess.Add(new PrintoutTest(SettingNames.ChartType, typeof(LineChartTypes).GetMembers(BindingFlags.Public | BindingFlags.Static).ToList().Select(v => v.Name).ToArray()));

                    toProcess.Add(new PrintoutTest(SettingNames.Values, new string[] { "True", "False" }));
                    toProcess.Add(new PrintoutTest(SettingNames.Intervals, new string[] { "True", "False" }));
                    toProcess.Add(new PrintoutTest(SettingNames.AdjustIntercepts, new string[] { "True", "False" }));
                    toProcess.Add(new PrintoutTest(SettingNames.MinimumAbsorbance, new string[] { "True", "False" }));
                    toProcess.Add(new PrintoutTest(SettingNames.PlateVis, new string[] { "True", "False" }));
                    toProcess.Add(new PrintoutTest(SettingNames.PlateContext, new string[] { "True", "False" }));

                    #endregion

                    #region generate pdfs

                    // Style, pixel and regression values are indexed by i, so their lists must
                    // hold at least testCount entries.
                    for (int i = 0; i < testCount; i++)
                    {
                        // Single throws if a setting name appears zero times or more than once in
                        // toProcess, so each name must be added exactly once.
                        PrintoutTest temp = toProcess.Single(v => v.Name == SettingNames.Style);

                        settingStyle.Value = temp.ValueList[i];
                        Settings.Instance.Modify(settingStyle);

                        temp = toProcess.Single(v => v.Name == SettingNames.PixelValues);
                        settingPixels.Value = temp.ValueList[i];
                        Settings.Instance.Modify(settingPixels);

                        temp = toProcess.Single(v => v.Name == SettingNames.RegressionMode);
                        settingRegression.Value = temp.ValueList[i];
                        Settings.Instance.Modify(settingRegression);

                        // The boolean settings are chosen at random on each pass, with index 0 or
                        // 1 into the two-entry list.
                        settingValue.Value = toProcess.Single(v => v.Name == SettingNames.Values).ValueList[rng.Next(2)];
                        Settings.Instance.Modify(settingValue);

                        settingIntervals.Value = toProcess.Single(v => v.Name == SettingNames.Intervals).ValueList[rng.Next(2)];
                        Settings.Instance.Modify(settingIntervals);

                        settingAdjust.Value = toProcess.Single(v => v.Name == SettingNames.AdjustIntercepts).ValueList[rng.Next(2)];
                        Settings.Instance.Modify(settingAdjust);

                        settingMA.Value = toProcess.Single(v => v.Name == SettingNames.MinimumAbsorbance).ValueList[rng.Next(2)];
                        Settings.Instance.Modify(settingMA);

                        settingPlateVis.Value = toProcess.Single(v => v.Name == SettingNames.PlateVis).ValueList[rng.Next(2)];
                        Settings.Instance.Modify(settingPlateVis);

                        settingContext.Value = toProcess.Single(v => v.Name == SettingNames.PlateContext).ValueList[rng.Next(2)];
                        Settings.Instance.Modify(settingContext);

                        temp = toProcess.Single(v => v.Name == SettingNames.ChartType);

                        // Pages added per call equal testCount × chart type count × items.Count.
                        // For example, 10 × 3 × 5 items gives 150 pages.
                        for (int j = 0; j < temp.ValueList.Count; j++)
                        {
                            settingCharts.Value = temp.ValueList[j];
                            Settings.Instance.Modify(settingCharts);

                            switch (mode)
                            {
                                case PDFMode.Page:
                                    //page pdfs
                                    items.ForEach(v => ReduceVector(document, v));
                                    break;
                                // Calibration adds no pages in either branch.
                                case PDFMode.Calibration:
                                    break;
                            }
                        }
                    }

                    #endregion
                }
                finally
                {
                    #region restore settings

                    // All values are assigned before any Modify call, so every Setting object
                    // holds its original value before any is written back.
                    settingStyle.Value = origStyle;
                    settingPixels.Value = origPixels;
                    settingValue.Value = origValue;
                    settingIntervals.Value = origIntervals;
                    settingRegression.Value = origRegression;
                    settingAdjust.Value = origAdjust;
                    settingMA.Value = origMA;
                    settingCharts.Value = origChart;
                    settingPlateVis.Value = origPlateVis;
                    settingContext.Value = origContext;

                    Settings.Instance.Modify(settingStyle);
                    Settings.Instance.Modify(settingPixels);
                    Settings.Instance.Modify(settingValue);
                    Settings.Instance.Modify(settingIntervals);
                    Settings.Instance.Modify(settingRegression);
                    Settings.Instance.Modify(settingAdjust);
                    Settings.Instance.Modify(settingMA);
                    Settings.Instance.Modify(settingCharts);
                    Settings.Instance.Modify(settingPlateVis);
                    Settings.Instance.Modify(settingContext);

                    #endregion
                }
            }
            else
#endif
            {
                switch (mode)
                {
                    case PDFMode.Page:
                        //page pdfs
                        if (progressProc != null) progressProc(0);

                        // Cancellation is checked before each page, so pages already added stay in
                        // the document until the null return below.
                        for (int i = 0; i < items.Count && !isCancelled(); i++)
                        {
                            ReduceVector(document, items[i]);

                            // Progress reports the zero-based index of the page just added, so the
                            // last report is items.Count - 1. It reports 0 both before the loop
                            // and after the first page.
                            if (progressProc != null) progressProc(i);
                        }
                        break;
                    case PDFMode.Calibration:
                        //calibration pdf
                        break;
                }
            }
            #endregion

            // Checked once more after building, so a cancellation that arrives after the last page
            // still yields null rather than a file.
            if (isCancelled()) return null;

            MemoryStream destination = new MemoryStream();
            document.Save(destination);

            return destination.ToArray();
        }
    }
}
