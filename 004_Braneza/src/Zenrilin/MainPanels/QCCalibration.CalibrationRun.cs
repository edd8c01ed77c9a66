#region Imports

using System;
using System.Collections.Generic;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;
using System.Reflection;
using System.Linq;
using System.Collections;

#endregion

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class QCCalibration
    {
        // Factor lookups cached on first use by AcceptCalibration.
        private static Func<CalibrationTarget, bool> currentValues;
        private static Func<CalibrationTarget, bool> captionCount;
        private static Func<CalibrationTarget, bool> nodeToken;
        private static Func<CalibrationTarget, bool> parentFilter;
        private static Func<CalibrationTarget, bool> addressList;
        private static Func<CalibrationTarget, bool> windowCount;
        private static Func<CalibrationTarget, bool> syncObjectEnabled;
        private static Func<PropertyInfo, bool> valuesID;

        #region Public

        #region Methods

        #region Static

        public static bool AcceptCalibration(string calibrationFactorDemands)
        {
            List<CalibrationTarget> factors = new List<CalibrationTarget>();
            // The sampling mode defaults to the one stored by StartCalibration and is used to
            // choose the CBC or DIFF factor level.
            SamplingModes samplingMode = QCCalibration.samplingMode;

            #region Load calibration demands from string

            if (!(string.IsNullOrEmpty(calibrationFactorDemands)))
            {
                foreach (string calibrationValueDemand in calibrationFactorDemands.Split(App.CURRENT_UNIT_PARAMETERS_DETAILS_SEPARATOR))
                {
                    string[] factorDetails = calibrationValueDemand.Split(App.FACTOR_DETAILS_SEPARATOR2);

                    // Entries with two or more parts are read as an ID and a target, except the
                    // sampling-mode entry, which the else branch reads.
                    if (!(factorDetails.Length < 2) && !factorDetails[0].StartsWith(StreamEditor.SelectIcon(6023)))
                    {
                        // Enum.Parse ignores case, but throws on an unknown ID; double.Parse
                        // throws on a bad number and follows the current culture's decimal
                        // separator. A repeated ID adds a second entry, which makes the
                        // SingleOrDefault lookups below throw.
                        factors.Add(new CalibrationTarget() { ID = (CalibrationDataIDs)Enum.Parse(typeof(CalibrationDataIDs), factorDetails[0], true), Target = double.Parse(factorDetails[1]) });
                    }
                    else
                    {
                        if ((factorDetails.Length == 2) && (factorDetails[0].StartsWith(StreamEditor.SelectIcon(6023))))
                        {
                            samplingMode = (SamplingModes)Enum.Parse(typeof(SamplingModes), factorDetails[1].Split(App.FACTOR_DETAILS_SEPARATOR2)[0], true);
                        }
                    }
                }
            }

            #endregion

            #region ... or from current

            else
            {
                List<CalibrationDataView> calibrationData = QCCalibration.GetCalibrationData();
                // Uses the stored sampling mode, not samplingMode, to pick the level. In this
                // branch the two are always equal, because samplingMode is only changed while
                // parsing a demand string.
                Factor lastFactor = Factors.Instance.GetLastByLevel(QCCalibration.samplingMode == SamplingModes.CBC ? FactorLevels.CBC : FactorLevels.DIFF);

                factors = new List<CalibrationTarget>
                    {
                        new CalibrationTarget() { ID = CalibrationDataIDs.WBC, Target = lastFactor.F13 },
                        new CalibrationTarget() { ID = CalibrationDataIDs.RBC, Target = lastFactor.F0 },
                        new CalibrationTarget() { ID = CalibrationDataIDs.HGB, Target = lastFactor.F1 },
                        new CalibrationTarget() { ID = CalibrationDataIDs.MCV, Target = lastFactor.F2 },
                        new CalibrationTarget() { ID = CalibrationDataIDs.RDWcv, Target = lastFactor.F7 },
                        new CalibrationTarget() { ID = CalibrationDataIDs.PLT, Target = lastFactor.F8 },
                        new CalibrationTarget() { ID = CalibrationDataIDs.MPV, Target = lastFactor.F9 }
                    };

                foreach (CalibrationDataView calibrationDataView in calibrationData)
                {
                    // SingleOrDefault returns null when no preset entry carries the view's ID, and
                    // setting Target on it then throws; it also throws if two entries share the
                    // ID. Only the seven IDs listed above can be filled from session data.
                    factors.SingleOrDefault(e => e.ID == calibrationDataView.ID).Target = double.Parse(calibrationDataView.NewFactor);
                }
            }

            #endregion

            var newFactor = new Factor() { Level = samplingMode == SamplingModes.CBC ? FactorLevels.CBC : FactorLevels.DIFF };
            // Every one of the seven IDs must appear exactly once in factors. A missing ID makes
            // SingleOrDefault return null and reading Target throws; a duplicate makes
            // SingleOrDefault throw. The predicates are built once and cached in static fields for
            // reuse on later calls.
            newFactor.F13 = factors.SingleOrDefault(currentValues ?? (currentValues = e => e.ID == CalibrationDataIDs.WBC)).Target;
            newFactor.F0 = factors.SingleOrDefault(captionCount ?? (captionCount = e => e.ID == CalibrationDataIDs.RBC)).Target;
            newFactor.F1 = factors.SingleOrDefault(nodeToken ?? (nodeToken = e => e.ID == CalibrationDataIDs.HGB)).Target;
            newFactor.F2 = factors.SingleOrDefault(parentFilter ?? (parentFilter = e => e.ID == CalibrationDataIDs.MCV)).Target;
            newFactor.F7 = factors.SingleOrDefault(addressList ?? (addressList = e => e.ID == CalibrationDataIDs.RDWcv)).Target;
            newFactor.F8 = factors.SingleOrDefault(windowCount ?? (windowCount = e => e.ID == CalibrationDataIDs.PLT)).Target;
            newFactor.F9 = factors.SingleOrDefault(syncObjectEnabled ?? (syncObjectEnabled = e => e.ID == CalibrationDataIDs.MPV)).Target;

            Factor calibrationSessionInitialized = Factors.Instance.Save(newFactor);

            // Rounding digits for the seven quantities, in the same order as the original values
            // logged below. int.Parse throws if a stored setting is not an integer.
            int[] displayRounding = new int[]
                {
                    int.Parse(DBView.GetUnitCharacteristicsOfProperty(typeof(Outcome).GetProperty(StreamEditor.SelectIcon(2192)), DBView.UnitCharacteristicsTypes.DisplayedCurrentRounding)),
                    int.Parse(DBView.GetUnitCharacteristicsOfProperty(typeof(Outcome).GetProperty(StreamEditor.SelectIcon(2121)), DBView.UnitCharacteristicsTypes.DisplayedTransmissionRounding)),
                    int.Parse(DBView.GetUnitCharacteristicsOfProperty(typeof(Outcome).GetProperty(StreamEditor.SelectIcon(2126)), DBView.UnitCharacteristicsTypes.DisplayedChlorophyllARounding)),
                    int.Parse(DBView.GetUnitCharacteristicsOfProperty(typeof(Outcome).GetProperty(StreamEditor.SelectIcon(2131)), DBView.UnitCharacteristicsTypes.DisplayedChlorophyllBRounding)),
                    int.Parse(DBView.GetUnitCharacteristicsOfProperty(typeof(Outcome).GetProperty(StreamEditor.SelectIcon(2156)), DBView.UnitCharacteristicsTypes.DisplayedCatalaseRounding)),
                    int.Parse(DBView.GetUnitCharacteristicsOfProperty(typeof(Outcome).GetProperty(StreamEditor.SelectIcon(2161)), DBView.UnitCharacteristicsTypes.DisplayedIBARRounding)),
                    int.Parse(DBView.GetUnitCharacteristicsOfProperty(typeof(Outcome).GetProperty(StreamEditor.SelectIcon(2166)), DBView.UnitCharacteristicsTypes.DisplayedP680Rounding))
                };


            Log calibrationLog = Braneza.Hephaestus.Data.Logs.Instance.Save(new Log()
            {
                Type = LogTypes.Calibration,
                DataToTranslate = Strings.NEW_CALIBRATION,

                Data = samplingMode.ToString() + Environment.NewLine +
                    newFactor.F13.ToString(StreamEditor.SelectIcon(13)) + StreamEditor.SelectIcon(803) +
                    newFactor.F0.ToString(StreamEditor.SelectIcon(13)) + StreamEditor.SelectIcon(803) +
                    newFactor.F1.ToString(StreamEditor.SelectIcon(13)) + StreamEditor.SelectIcon(803) +
                    newFactor.F2.ToString(StreamEditor.SelectIcon(13)) + StreamEditor.SelectIcon(803) +
                    newFactor.F7.ToString(StreamEditor.SelectIcon(13)) + StreamEditor.SelectIcon(803) +
                    newFactor.F8.ToString(StreamEditor.SelectIcon(13)) + StreamEditor.SelectIcon(803) +
                    newFactor.F9.ToString(StreamEditor.SelectIcon(13)) + Environment.NewLine +

                    Strings.ORIGINAL_PARAMETERS.Translate() + Environment.NewLine +
                    calibrationDemand.C13.ToString(Format(displayRounding[0])) + StreamEditor.SelectIcon(803) +
                    calibrationDemand.C0.ToString(Format(displayRounding[1])) + StreamEditor.SelectIcon(803) +
                    calibrationDemand.C1.ToString(Format(displayRounding[2])) + StreamEditor.SelectIcon(803) +
                    calibrationDemand.C2.ToString(Format(displayRounding[3])) + StreamEditor.SelectIcon(803) +
                    calibrationDemand.C7.ToString(Format(displayRounding[4])) + StreamEditor.SelectIcon(803) +
                    calibrationDemand.C8.ToString(Format(displayRounding[5])) + StreamEditor.SelectIcon(803) +
                    calibrationDemand.C9.ToString(Format(displayRounding[6])),

                Level = Settings.Instance[SettingNames.isLogCalibrationActive].Value == StreamEditor.SelectIcon(885) ? LogLevels.Warning : LogLevels.Info

            });

            // True when Save returned a stored factor. The log entry is written whatever that
            // result is.
            return calibrationSessionInitialized != null;
        }

        public static void StartCalibration(string calibrationDemands)
        {
            try
            {
                calibrationOutcomes.Clear();
                CalibrationRunningIndex = 0;

                calibrationDemand = new Calibration();

                #region Update calibration with parsed arguments

                List<UnitCharacteristicsAttribute> unitCh = MainPage.GetCurrentUnitCharacteristics(); 

                foreach (string calibrationValueDemand in calibrationDemands.Split(App.CURRENT_UNIT_PARAMETERS_DETAILS_SEPARATOR))
                {
                    string[] factorDetails = calibrationValueDemand.Split(App.FACTOR_DETAILS_SEPARATOR2);

                    // As in AcceptCalibration, the sampling-mode entry goes to the else branch,
                    // which reads samplingMode from it.
                    if (!(factorDetails.Length < 2) && !factorDetails[0].StartsWith(StreamEditor.SelectIcon(6023)))
                    {
                        // The CompactInfo property named by the prefix plus the ID must exist
                        // exactly once, otherwise Single throws. Its name, with the prefix
                        // swapped, must also name a Calibration property, otherwise SetValue is
                        // called on null.
                        PropertyInfo valueProperty = typeof(Outcome).GetProperties().Where(valuesID ?? (valuesID = e => true)).Single(e => e.Name == StreamEditor.SelectIcon(6034) + factorDetails[0]);
                        typeof(Calibration).GetProperty(valueProperty.Name.Replace(StreamEditor.SelectIcon(6034), StreamEditor.SelectIcon(6037))).SetValue(calibrationDemand, double.Parse(factorDetails[1]), null);
                    }
                    else
                    {
                        if ((factorDetails.Length == 2) && (factorDetails[0].StartsWith(StreamEditor.SelectIcon(6023))))
                        {
                            samplingMode = (SamplingModes)Enum.Parse(typeof(SamplingModes), factorDetails[1].Split(App.FACTOR_DETAILS_SEPARATOR2)[0], true);
                        }
                    }
                }

                // Values at or above the threshold are divided by the first unit's change ratio.
                // This throws if GetCurrentUnitCharacteristics returns an empty list.
                if (calibrationDemand.C1 >= App.MAIN_WASSERSAUGEN_PARAMETER) calibrationDemand.C1 /= unitCh[0].ChangeRatio;

                #endregion

                // Reaches this point only when parsing succeeded. Any exception is shown in a
                // message box and swallowed, so callers cannot tell a failed start from a
                // successful one.
                calibrationDemand = Calibrations.Instance.Save(calibrationDemand);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        public static List<CalibrationDataView> DeleteCalibration(int index)
        {
            // An index out of range leaves the session unchanged and only returns the current
            // data.
            if (!((index < 0) || (index >= calibrationOutcomes.Count)))
            {
                bool result = Outcomes.Instance.Delete(calibrationOutcomes[index]);
                calibrationOutcomes.RemoveAt(index);
            }

            return GetCalibrationData();
        }

        public static List<CalibrationDataView> ResetCalibration(bool log)
        {
            // Clears the in-memory session only; outcomes already stored are left in place.
            calibrationOutcomes.Clear();
            CalibrationRunningIndex = 0;

            if (log)
            {
                Log calibrationLog = Braneza.Hephaestus.Data.Logs.Instance.Save(new Log()
                {
                    Type = LogTypes.Calibration,
                    DataToTranslate = Strings.CALIBRATION_RESET,
                    Level = Settings.Instance[SettingNames.isLogCalibrationActive].Value == StreamEditor.SelectIcon(885) ? LogLevels.Warning : LogLevels.Info
                });
            }

            return GetEmptyCalibrationData();
        }

        public static List<CalibrationDataView> GetCalibrationData()
        {
            return GetCalibrationData(MemoryList.sessionInitialized);
        }

        public static List<CalibrationDataView> GetCalibrationDataByAssaySheet(QC qc)
        {
            // Starts a new session whose reference values are copied from the assay sheet's
            // targets. Nothing is saved here.
            calibrationOutcomes.Clear();
            CalibrationRunningIndex = 0;

            var newCalibration = new Calibration();
            {
                newCalibration.C13 = qc.T13;
                newCalibration.C0 = qc.T0;
                newCalibration.C1 = qc.T1;
                newCalibration.C2 = qc.T2;
                newCalibration.C7 = qc.T7;
                newCalibration.C8 = qc.T8;
                newCalibration.C9 = qc.T9;
            }

            calibrationDemand = newCalibration;

            return GetCalibrationData();
        }

        public static List<CalibrationDataView> GetEmptyCalibrationData()
        {
            // The session outcomes are set aside while the views are built, then restored, so the
            // shown default data is not mixed with the session's measurements.
            Outcome[] lastOutcomes = new Outcome[calibrationOutcomes.Count];
            calibrationOutcomes.CopyTo(lastOutcomes);

            calibrationOutcomes.Clear();

            Calibration calibration;

            #region Load default or last empty factor

            // Falls back to the built-in defaults when no calibration has been stored, and
            // otherwise uses the first stored one.
            if (Calibrations.Instance.GetItems().Count <= 0)
            {
                calibration = new Calibration()
                {
                    C13 = Constants.DEFAULT_CURRENT,
                    C0 = Constants.DEFAULT_TRANSMISSION,
                    C1 = Constants.DEFAULT_CHLOROPHYLL_A,
                    C2 = Constants.DEFAULT_CHLOROPHYLL_B,
                    C7 = Constants.DEFAULT_CATALASE,
                    C8 = Constants.DEFAULT_IBAR,
                    C9 = Constants.DEFAULT_P680
                };
            }
            else calibration = Calibrations.Instance.GetItems().First();

            #endregion

            calibrationDemand = calibration;

            List<CalibrationDataView> newCalibrationDataView = GetCalibrationData();

            // After building the views the held calibration is replaced by an empty one, so a
            // later AcceptCalibration logs blank original values unless a new calibration is
            // started.
            calibrationDemand = new Calibration();

            calibrationOutcomes.AddRange(lastOutcomes);

            return newCalibrationDataView;
        }

        public static List<CalibrationDataView> GetCalibrationDataByCalibration(Calibration calibration)
        {
            // Unlike GetEmptyCalibrationData, the copied outcomes are never put back, so the
            // session stays empty after this call.
            Outcome[] lastOutcomes = new Outcome[calibrationOutcomes.Count];
            calibrationOutcomes.CopyTo(lastOutcomes);

            calibrationOutcomes.Clear();

            calibrationDemand = calibration;

            List<CalibrationDataView> newCalibrationDataView = GetCalibrationData();

            return newCalibrationDataView;
        }

        /// <summary>
        /// Builds a numeric format string by adding one digit placeholder per unit of precision.
        /// Zero or a negative precision returns the base pattern only.
        /// </summary>
        public static string Format(int precision)
        {
            string format = StreamEditor.SelectIcon(1);

            for (int indexer = 0; indexer < precision; indexer += 1) format += StreamEditor.SelectIcon(875);

            return format;
        }

        private static double TestTextFile(IEnumerable<double> data)
        {
            // Population standard deviation, which divides by n. For 2 and 4 the mean is 3, the
            // squared deviations average to 1 and the result is 1. An empty sequence throws in
            // Average.
            double average = data.Average();

            return Math.Sqrt(data.Average(movement => { return Math.Pow(movement - average, 2); }));
        }

        #endregion

        #endregion

        #endregion

    }
}
