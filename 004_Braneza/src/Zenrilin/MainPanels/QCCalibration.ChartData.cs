#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Braneza.Hephaestus;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;

#endregion

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class QCCalibration
    {
        #region Public / Internal Functions

        internal static string ProcessComponent(OutcomeView[] outcomes,
            Parameters[] parameters, string caption)
        {
            var selection = new ActionInfo();
            selection.sessionInitialized = parameters;
            selection.parentTimer = caption;
            // SingleOrDefault throws if more than one QC item matches, and yields null if none
            // does.
            var currentQC = QCs.Instance.GetItems().SingleOrDefault(ExtractControl);
            var summary = new List<Braneza.Hephaestus.Data.Tuple<PropertyInfo, string>>();
            var properties = typeof (OutcomeView).GetProperties().Where(PublishIcon).ToList();
            properties = properties.Where(selection.PublishConfig).ToList();
            // Deviations are only computed when there are more than two results; otherwise every
            // parameter falls through to the plain listing below.
            if (currentQC != null && outcomes != null && outcomes.Count() > 2)
            {
                for (var i = 0; i < properties.Count; i++)
                {
                    // Indexing [0] throws if a selected property carries no Parameter attribute,
                    // so every property that passes both filters must have one.
                    var segmentFlags = CalculateDeviation(outcomes.ToList(), ((ParameterNameAttribute) properties[i].GetCustomAttributes(typeof (ParameterNameAttribute), false)[0]).Parameter.ToString());
                    summary.Add(new Braneza.Hephaestus.Data.Tuple<PropertyInfo, string>(properties[i],
                        segmentFlags.Contains("p") ? segmentFlags : "-"));
                }

                return
                    summary.Select(selection.UncheckSymbol)
                        .ToList()
                        .Aggregate(CloneDockingPane);
            }

            return properties.Select(ReduceXmlFile).ToList().Aggregate(InsertComponent);
        }

        internal static string ConnectBitmap()
        {
            var flagsInfo = new List<string>();
            var selection = new StoreTree();
            // SingleOrDefault throws if more than one QC item matches; null skips the results and
            // returns an empty string.
            var currentQC = QCs.Instance.GetItems().SingleOrDefault(SearchPane);
            selection.sessionInitialized = currentQC;
            if (currentQC != null)
            {
                IEnumerable<Outcome> scattergrams = null;
                if (SelectedSamplingMode == SamplingModes.ManualCapillaryOne.ToString())
                    scattergrams = Outcomes.Instance.GetItems().Where(selection.SelectIcon);
                else if (SelectedSamplingMode == SamplingModes.ManualCapillaryTwo.ToString())
                    scattergrams = Outcomes.Instance.GetItems().Where(selection.PublishConfig);
                else
                    scattergrams = Outcomes.Instance.GetItems().Where(selection.UncheckSymbol);

                if (scattergrams != null)
                {
                    // Reversing puts the stored results in the opposite order, and the flag string
                    // and the value plot both use that order so their points line up.
                    scattergrams = scattergrams.Reverse();
                    // Each result gives "true" if any WBC, RBC, PLT or technical flag is present
                    // and "false" otherwise. Lower-casing makes the text "true" or "false" rather
                    // than "True" or "False".
                    foreach (var scatter in scattergrams)
                        flagsInfo.Add(((scatter.WBCFlags.Length > 0)
                                       || (scatter.RBCFlags.Length > 0)
                                       || (scatter.PLTFlags.Length > 0)
                                       || (scatter.TechnicalFlags.Length > 0)).ToString().ToLower());
                }
            }
            // Aggregate throws on an empty list, so no current QC or no matching results returns
            // an empty string instead.
            return flagsInfo.Count > 0
                ? flagsInfo.Aggregate(UpdateOptions)
                : string.Empty;
        }

        internal static string RegisterView(LineChartTypes chartType)
        {
            var parameters = new List<Parameters>();
            var showAll =
                Settings.Instance[SettingNames.QCParameters].Value ==
                QCParameters.All.ToString();

            switch (chartType)
            {
                case LineChartTypes.RBC:
                    parameters.AddRange(showAll ? RBCParameters : RBCAllParameters);
                    break;

                case LineChartTypes.PLT:
                    parameters.AddRange(showAll ? PLTParameters : PLTAllParameters);
                    break;

                case LineChartTypes.WBC:
                    parameters.AddRange(showAll ? WBCParameters : WBCAllParameters);
                    break;

                // Any other chart type combines all three groups in PLT, WBC, RBC order, and that
                // order sets the order of the segments in the plot.
                default:
                    parameters.AddRange(showAll ? PLTParameters : PLTAllParameters);
                    parameters.AddRange(showAll ? WBCParameters : WBCAllParameters);
                    parameters.AddRange(showAll ? RBCParameters : RBCAllParameters);
                    break;
            }

            return RegisterView(parameters.ToArray());
        }

        internal static string RegisterView(Parameters[] parameters)
        {
            var selection = new ToolboxStream();
            selection.parentTimer = parameters;
            var plot = string.Empty;
            var currentQC = QCs.Instance.GetItems().SingleOrDefault(AttachServer);
            selection.sessionInitialized = currentQC;
            if (currentQC != null)
            {
                IEnumerable<Outcome> scattergrams = null;
                if (SelectedSamplingMode == SamplingModes.ManualCapillaryOne.ToString())
                    scattergrams = Outcomes.Instance.GetItems().Where(selection.PublishConfig);
                else if (SelectedSamplingMode == SamplingModes.ManualCapillaryTwo.ToString())
                    scattergrams = Outcomes.Instance.GetItems().Where(selection.UncheckSymbol);
                else
                    scattergrams = Outcomes.Instance.GetItems().Where(selection.QuoteProcess);

                if (scattergrams != null)
                {
                    var properties = typeof (OutcomeView).GetProperties().Where(FindDirectory).ToList();
                    properties = properties.Where(selection.SearchLine).ToList();
                    var reference = properties.Select(selection.SaveProject).ToArray();
                    var bounds = properties.Select(selection.AddEditor).ToArray();
                    var segment = new List<string>();
                    scattergrams = scattergrams.Reverse();
                    for (var i = 0; i < properties.Count; i++)
                    {
                        var flags = new List<string>();
                        // The filtered, reversed query is deferred, so it runs again for each
                        // property. Every property therefore sees the same result set in the same
                        // order.
                        foreach (var scatter in scattergrams)
                        {
                            // Rounds to the unit's display precision, then maps the value onto
                            // reference..bound and clamps it to 0..255. With reference 4, bound 6
                            // and value 5.0 the result is (5.0 - 4) / (6 - 4) = 0.5; a value of 3
                            // gives 0.
                            var sheetPage = Math.Max(0,
                                Math.Min(255,
                                    (Math.Round((double) properties[i].GetValue(scatter, null),
                                        MainPage.GetDefaultUnitCharacteristic(properties[i]).Precision) -
                                     reference[i])/
                                    (bounds[i] - reference[i])));

                            // Invariant culture keeps the decimal point a dot on every device
                            // locale. The suffix marks each point as ManualCapillaryOne ("M") or
                            // any other mode ("P").
                            flags.Add(sheetPage.ToString(CultureInfo.InvariantCulture) +
                                               (scatter.SamplingMode == SamplingModes.ManualCapillaryOne
                                                    ? "M"
                                                    : "P"));
                        }

                        // With no matching results no property adds a segment, and the plot stays
                        // empty.
                        if (flags.Count > 0)
                            segment.Add(flags.Aggregate(ProcessView));
                    }

                    if (segment.Count > 0)
                        plot = segment.Aggregate(DisableView);
                }
            }

            return plot;
        }

        #endregion

        #region Closures

        /// <summary>
        /// Closure of ProcessComponent: the parameters to list and the caption put after each
        /// deviation.
        /// </summary>
        private sealed class ActionInfo
        {
            /// <summary>
            /// True for a view property of one of the parameters (the view's property names are
            /// the parameter names).
            /// </summary>
            public bool PublishConfig(PropertyInfo property)
            {
                return this.sessionInitialized.Any(parameter => parameter.ToString() == property.Name);
            }

            public string UncheckSymbol(Braneza.Hephaestus.Data.Tuple<PropertyInfo, string> item)
            {
                return item.Item2 + this.parentTimer;
            }

            public Parameters[] sessionInitialized;

            public string parentTimer;
        }

        /// <summary>
        /// Closure of ConnectBitmap: the selected QC, with one run filter per selected sampling
        /// mode.
        /// </summary>
        private sealed class StoreTree
        {
            public bool SelectIcon(Outcome item)
            {
                return item.QCKey == this.sessionInitialized.ID && item.SamplingMode == SamplingModes.ManualCapillaryOne;
            }

            public bool PublishConfig(Outcome item)
            {
                return item.QCKey == this.sessionInitialized.ID && item.SamplingMode == SamplingModes.ManualCapillaryTwo;
            }

            /// <summary>
            /// Any other selected mode: every run of the QC.
            /// </summary>
            public bool UncheckSymbol(Outcome item)
            {
                return item.QCKey == this.sessionInitialized.ID;
            }

            public QC sessionInitialized;
        }

        /// <summary>
        /// Closure of RegisterView: the selected QC and the parameters to plot, with the run filters
        /// of StoreTree and the plot range of each parameter from the QC's target and delta.
        /// </summary>
        private sealed class ToolboxStream
        {
            public bool PublishConfig(Outcome item)
            {
                return item.QCKey == this.sessionInitialized.ID && item.SamplingMode == SamplingModes.ManualCapillaryOne;
            }

            public bool UncheckSymbol(Outcome item)
            {
                return item.QCKey == this.sessionInitialized.ID && item.SamplingMode == SamplingModes.ManualCapillaryTwo;
            }

            public bool QuoteProcess(Outcome item)
            {
                return item.QCKey == this.sessionInitialized.ID;
            }

            /// <summary>
            /// True for a view property of one of the parameters to plot.
            /// </summary>
            public bool SearchLine(PropertyInfo property)
            {
                return this.parentTimer.Any(parameter => parameter.ToString() == property.Name);
            }

            /// <summary>
            /// The low end of the plot: the QC's target minus its delta.
            /// </summary>
            public double SaveProject(PropertyInfo property)
            {
                return this.QCValue("T", property) - this.QCValue("D", property);
            }

            /// <summary>
            /// The high end of the plot: the QC's target plus its delta.
            /// </summary>
            public double AddEditor(PropertyInfo property)
            {
                return this.QCValue("T", property) + this.QCValue("D", property);
            }

            /// <summary>
            /// The QC's target (T) or delta (D) of the parameter the view property is named after:
            /// the QC value of the same number as the outcome value (Pn) of that parameter.
            /// </summary>
            private double QCValue(string kind, PropertyInfo property)
            {
                PropertyInfo outcomeValue = typeof(Outcome).GetProperties().Single(p => p.GetCustomAttributes(typeof(ParameterNameAttribute), false).Cast<ParameterNameAttribute>().Any(a => a.Parameter.ToString() == property.Name));
                return (double)typeof(QC).GetProperty(kind + outcomeValue.Name.Substring(1)).GetValue(this.sessionInitialized, null);
            }

            public Parameters[] parentTimer;

            public QC sessionInitialized;
        }

        #endregion
    }
}
