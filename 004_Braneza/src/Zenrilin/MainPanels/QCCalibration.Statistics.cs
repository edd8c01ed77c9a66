using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class QCCalibration
    {
        #region Statistics

        /// <summary>
        /// The values of one parameter in the views, read from the view's property of the
        /// parameter's name. Texts that are no number (no result, flags) are left out.
        /// </summary>
        private static List<double> ReadValues(IEnumerable<OutcomeView> views, string parameter)
        {
            var values = new List<double>();
            PropertyInfo property = typeof(OutcomeView).GetProperty(parameter);
            if (property == null)
                return values;

            foreach (OutcomeView view in views)
            {
                double value;
                if (double.TryParse(property.GetValue(view, null) as string, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                    values.Add(value);
            }

            return values;
        }

        /// <summary>
        /// The standard deviation (SD) and the coefficient of variation (CV, in % of the mean) of
        /// one parameter over the views, as "SD (CV)". Empty when no view holds a value.
        /// </summary>
        internal static string CalculateDeviation(List<OutcomeView> views, string parameter)
        {
            List<double> values = ReadValues(views, parameter);
            if (values.Count == 0)
                return string.Empty;

            double deviation = TestTextFile(values);
            double mean = values.Average();
            double cv = mean == 0 ? 0 : deviation / mean * 100;

            return deviation.ToString("0.###") + " (" + cv.ToString("0.#") + ")";
        }

        /// <summary>
        /// The mean of one parameter over the views. Empty when no view holds a value.
        /// </summary>
        internal static string CalculateMean(IEnumerable<OutcomeView> views, Parameters parameter)
        {
            List<double> values = ReadValues(views, parameter.ToString());

            return values.Count == 0 ? string.Empty : values.Average().ToString("0.###");
        }

        #endregion
    }
}
