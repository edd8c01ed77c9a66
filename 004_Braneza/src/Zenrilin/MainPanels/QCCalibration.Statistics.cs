using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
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

        #region Calibration data

        /// <summary>
        /// The calibrated parameters, each with its calibration data ID and the number of its
        /// target (Cn of the calibration) and factor (Fn of the factor record).
        /// </summary>
        private static readonly System.Tuple<CalibrationDataIDs, Parameters, int>[] calibratedParameters = new[]
        {
            System.Tuple.Create(CalibrationDataIDs.WBC, Parameters.WBC, 13),
            System.Tuple.Create(CalibrationDataIDs.RBC, Parameters.RBC, 0),
            System.Tuple.Create(CalibrationDataIDs.HGB, Parameters.HGB, 1),
            System.Tuple.Create(CalibrationDataIDs.MCV, Parameters.MCV, 2),
            System.Tuple.Create(CalibrationDataIDs.RDWcv, Parameters.RDWcv, 7),
            System.Tuple.Create(CalibrationDataIDs.PLT, Parameters.PLT, 8),
            System.Tuple.Create(CalibrationDataIDs.MPV, Parameters.MPV, 9)
        };

        /// <summary>
        /// One row per calibrated parameter from the calibration runs of the session (and the
        /// given outcome, when it is not one of them): the runs' values, their mean and CV, the
        /// target of the calibration demand, the factor in use (old) and the factor that brings
        /// the mean onto the target (new = old * target / mean), in the current units.
        /// </summary>
        public static List<CalibrationDataView> GetCalibrationData(Outcome outcome)
        {
            var runs = new List<Outcome>(calibrationOutcomes);
            if (outcome != null && !runs.Contains(outcome))
                runs.Add(outcome);

            Factor lastFactor = Factors.Instance.GetLastByLevel(samplingMode == SamplingModes.CBC ? FactorLevels.CBC : FactorLevels.DIFF);
            var rows = new List<CalibrationDataView>();

            foreach (var item in calibratedParameters)
            {
                PropertyInfo value = typeof(Outcome).GetProperties().Single(p => p.GetCustomAttributes(typeof(ParameterNameAttribute), false).Cast<ParameterNameAttribute>().Any(a => a.Parameter == item.Item2));
                UnitCharacteristicsAttribute unit = MainPage.UpdatePath(value);
                string format = "F" + unit.Precision;

                double target = calibrationDemand == null ? 0 : (double)typeof(Calibration).GetProperty("C" + item.Item3).GetValue(calibrationDemand, null);
                double oldFactor = lastFactor == null ? 1 : (double)typeof(Factor).GetProperty("F" + item.Item3).GetValue(lastFactor, null);
                List<double> values = runs.Select(run => (double)value.GetValue(run, null)).ToList();
                double mean = values.Count > 0 ? values.Average() : 0;

                var row = new CalibrationDataView
                {
                    ID = item.Item1,
                    Name = item.Item2.GetTranslateAttribute().Translate(),
                    Unit = unit.Unit.GetTranslateAttribute().Translate(),
                    Precision = unit.Precision,
                    LowLimit = unit.CalibrationMin.ToString(format),
                    HighLimit = unit.CalibrationMax.ToString(format),
                    Target = (target * unit.ChangeRatio).ToString(format),
                    OldFactor = oldFactor.ToString(),
                    NewFactor = (mean > 0 && target > 0 ? oldFactor * target / mean : oldFactor).ToString(),
                    Mean_ = mean,
                    Mean = values.Count > 0 ? (mean * unit.ChangeRatio).ToString(format) : string.Empty,
                    CV = values.Count > 1 && mean != 0 ? (TestTextFile(values) / mean * 100).ToString("F1") : string.Empty,
                    ChangeRatio_ = unit.ChangeRatio,
                    PropertyInf = value,
                    PropertyInfParameter = item.Item2.ToString()
                };
                // Seven slots; runs past the seventh are counted in the mean only.
                for (int index = 0; index < values.Count && index < 7; index++)
                    row.SetCalibrationValue(index, (values[index] * unit.ChangeRatio).ToString(format));

                rows.Add(row);
            }

            return rows;
        }

        #endregion
    }
}
