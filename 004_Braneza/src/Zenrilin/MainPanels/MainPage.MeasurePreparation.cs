using System;
using System.Collections.Generic;
using System.Linq;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// This class is the main panel for the program.
    /// 
    /// In Main Panel, events from buttons are mapped.
    /// Please See comments for each method.
    /// </summary>
    public static partial class MainPage
    {
        #region Public Methods
        /// <summary>
        /// Prepare 4 Start Measure
        /// Used in Right Panel
        /// </summary>
        public static bool Prepare4StartMeasure(string eventArgs, out Outcome outcome, bool isErMode, DateTime dt)
        {
            outcome = null;
            QC qc;

            // In ER mode the scan is never treated as a QC code. Otherwise a scan that names
            // exactly one QC hands off to the QC path, and the sample fields below are never read.
            if (!isErMode && (qc = GetQCFromScanText(eventArgs)) != null)
            {
                // The selected QC ID is swapped only for the QC preparation call and then put
                // back, so the operator's own selection survives a scanned QC. If
                // Prepare4QCStartMeasure threw past its own catch blocks, the restore would be
                // skipped, because there is no finally.
                string qcSID = QCCalibration.SelectedQCID;
                QCCalibration.SelectedQCID = qc.FactoryID;
                bool isSuccess = Prepare4QCStartMeasure(out outcome);
                QCCalibration.SelectedQCID = qcSID;
                return isSuccess;
            }

            try
            {
                // Every expected key is set to empty first, so the indexer reads below never throw
                // KeyNotFoundException when the scan leaves a field out. An absent field reads as
                // "", not as a missing key.
                SymbolSerializer status1 = new SymbolSerializer();
                status1.sessionInitialized = new Dictionary<string, string>();
                status1.sessionInitialized[StreamEditor.SelectIcon(2283)] = string.Empty;
                status1.sessionInitialized[StreamEditor.SelectIcon(2300)] = string.Empty;
                status1.sessionInitialized[StreamEditor.SelectIcon(2317)] = string.Empty;
                status1.sessionInitialized[StreamEditor.SelectIcon(2334)] = string.Empty;
                status1.sessionInitialized[StreamEditor.SelectIcon(2351)] = string.Empty;
                status1.sessionInitialized[StreamEditor.SelectIcon(2378)] = string.Empty;
                status1.sessionInitialized[StreamEditor.SelectIcon(1221)] = string.Empty;
                status1.sessionInitialized[StreamEditor.SelectIcon(2403)] = string.Empty;
                status1.sessionInitialized[StreamEditor.SelectIcon(2416)] = string.Empty;
                status1.sessionInitialized[StreamEditor.SelectIcon(2441)] = string.Empty;
                status1.sessionInitialized[StreamEditor.SelectIcon(2464)] = string.Empty;
                status1.sessionInitialized[StreamEditor.SelectIcon(2483)] = string.Empty;
                status1.sessionInitialized[StreamEditor.SelectIcon(2504)] = string.Empty;
                status1.sessionInitialized[StreamEditor.SelectIcon(2517)] = string.Empty;
                ////Assign Outcome
                string[] xxx = eventArgs.Split('#');
                // The scan text is split into '#'-separated fields of the form key:value. Only the
                // part between the first and second ':' is kept, so "A:12:30" stores "12". Fields
                // with no ':' are ignored, a later duplicate key overwrites an earlier one, and
                // unknown keys are added without error.
                for (int i = 0; i < xxx.Length; i++)
                {
                    string[] yyy = xxx[i].Split(':');
                    if (yyy.Length >= 2)
                        status1.sessionInitialized[yyy[0]] = yyy[1].Trim();
                }

                status1.parentTimer = status1.sessionInitialized[StreamEditor.SelectIcon(2464)];

                // An existing outcome is looked up only when this field is non-empty.
                // SingleOrDefault throws if more than one stored outcome matches, and that falls
                // to the generic catch as a scanner failure.
                if (!string.IsNullOrEmpty(status1.parentTimer) &&
                    status1.parentTimer.Length > 0)
                {
                    outcome = Outcomes.Instance.GetItems().SingleOrDefault(status1.PublishConfig);
                }

                // No stored outcome matched, so a new record is built from the scanned fields. A
                // matched record keeps its own sample ID, comments, gender and birth date, and
                // only gets its date refreshed.
                if (outcome == null)
                {
                    outcome = new Outcome(dt);
                    outcome.State = OutComeStates.Running;

                    #region Check values

                    outcome.SampleID = status1.sessionInitialized[StreamEditor.SelectIcon(2283)];
                    outcome.Comment1 = status1.sessionInitialized[StreamEditor.SelectIcon(2300)];
                    outcome.Comment2 = status1.sessionInitialized[StreamEditor.SelectIcon(2317)];
                    outcome.Comment3 = status1.sessionInitialized[StreamEditor.SelectIcon(2334)];
                    // Gender codes: "1" is male, "2" is female, and anything else, including an
                    // empty field, is unknown.
                    switch (status1.sessionInitialized[StreamEditor.SelectIcon(2504)])
                    {
                        case "1":
                            outcome.Gender = GenderTypes.Male;
                            break;
                        case "2":
                            outcome.Gender = GenderTypes.Female;
                            break;
                        default:
                            outcome.Gender = GenderTypes.Unspecified;
                            break;
                    }

                    // The birth date is used only when the text is exactly 10 characters long.
                    // Digits are taken at offsets 0–3, 5–6 and 8–9, so "1980-04-17" gives 17 April
                    // 1980, and any single separator character is accepted. Non-numeric parts or
                    // an impossible date throw and end in the generic scanner-failure hint. Any
                    // other length falls back to the DB minimum date.
                    outcome.BirthDate = (status1.sessionInitialized[StreamEditor.SelectIcon(2517)].Length == 10) ?
                        new DateTime(
                            int.Parse(status1.sessionInitialized[StreamEditor.SelectIcon(2517)].Substring(0, 4)),
                            int.Parse(status1.sessionInitialized[StreamEditor.SelectIcon(2517)].Substring(5, 2)),
                            int.Parse(status1.sessionInitialized[StreamEditor.SelectIcon(2517)].Substring(8, 2))
                            ) :
                        MyExtensionMethods.DBDateMinValue(DateTime.Now);

                    #endregion
                }
                else
                    outcome.Date = DateTime.Now;

                // These two fields are set for both new and reused outcomes.
                outcome.SamplingMode = SamplingModes.Automatic;

                outcome.OperatorID = status1.sessionInitialized[StreamEditor.SelectIcon(2483)];

                //try set limit
                if (outcome.LimitKey == OutcomeController.CInvalidKey)
                {
                    // The scanned limit type is honoured only in ER mode with the setting enabled.
                    // Every other case gets the latest Sample limit. Enum.IsDefined is
                    // case-sensitive, so the ignoreCase flag on Parse never widens what is
                    // accepted. The limit is touched only while LimitKey is still the invalid key,
                    // so a reused outcome keeps its limit.
                    if (Enum.IsDefined(typeof (LimitTypes), status1.sessionInitialized[StreamEditor.SelectIcon(1221)]))
                    {
                        if (isErMode && Settings.Instance[SettingNames.IsEnabled].Value.ToLower() == StreamEditor.SelectIcon(885))
                            outcome.LimitKey = Limits.Instance.GetLastByType(
                                (LimitTypes)(Enum.Parse(typeof(LimitTypes), status1.sessionInitialized[StreamEditor.SelectIcon(1221)], true))).ID;
                        else
                            outcome.LimitKey = Limits.Instance.GetLastByType(LimitTypes.Human).ID;
                    }
                    else
                        outcome.LimitKey = Limits.Instance.GetLastByType(LimitTypes.Human).ID;
                }

                //Check SampleID,OperatorID for ErMode
                if (isErMode && Settings.Instance[SettingNames.IsEnabled].Value.ToLower() == StreamEditor.SelectIcon(885) &&
                    outcome.SampleID.Length == 0)
                    throw new OutlineEventArgs(Strings.ThereisNoSampleID.ToString());

                // OperatorID is always assigned from the scan just above, so an empty value here
                // means the scan had no operator field. The check applies only in ER mode with the
                // setting enabled.
                if (isErMode && Settings.Instance[SettingNames.IsEnabled].Value.ToLower() == StreamEditor.SelectIcon(885) &&
                    outcome.OperatorID.Length == 0)
                    throw new PcitureTree(Strings.ThereisNoOperatorID.ToString());

                //Check Cleaning
                if (Supervision.LogLevel != LogLevels.Debug && Management.SendCleaningRecommendedHintIfNeeded(isErMode))
                {
                    // Returns false without building reagent keys when a cleaning hint was sent.
                    // The hint itself is sent from Management, not here. The check is skipped
                    // entirely at DeviceDebugging log level.
                    return false;
                }

                //Assign key
                return InitializeOutcomeReagentKeys(ref outcome);
            }
            catch (OutlineEventArgs)
            {
                //Not Found SampleID
                HintView alarm = new HintView();
                // The outcome is left as built up to the failure, not reset to null. Only the
                // generic catch clears it.
                alarm.Type = HintType.Error;
                alarm.Header = LogTypes.ApplicationError;
                alarm.DataToTranslate = Strings.ThereisNoSampleID;
                alarm.Data = StreamEditor.SelectIcon(2542);
                SendHint(alarm);
            }
            catch (PcitureTree)
            {
                //Not found OperatorID
                HintView alarm = new HintView();
                alarm.Type = HintType.Error;
                alarm.Header = LogTypes.ApplicationManualError;
                alarm.DataToTranslate = Strings.ThereisNoOperatorID;
                alarm.Data = StreamEditor.SelectIcon(2542);
                SendHint(alarm);
            }
            catch (ProjectLayout)
            {
                //Enforcing cleaning is not done
                HintView alarm = new HintView();
                alarm.Type = HintType.Error;
                alarm.Header = LogTypes.ApplicationManualError;
                alarm.DataToTranslate = Strings.ThereisNoCleaning;
                alarm.Data = StreamEditor.SelectIcon(2542);
                SendHint(alarm);
            }
            catch (Exception)
            {
                // Any other failure, including a null eventArgs or a failed birth-date parse, is
                // reported as a scanner capture failure.
                outcome = null;
                HintView alarm = new HintView();
                alarm.Type = HintType.Error;
                alarm.Header = LogTypes.WDG_ScannerError;
                alarm.DataToTranslate = Strings.ScannerCaptureFail;
                alarm.Data = StreamEditor.SelectIcon(2542);
                SendHint(alarm);
            }

            return false;
        }


        /// <summary>
        /// Get QC from scanned text
        /// </summary>
        /// <param name="scanText">text from scanner.</param>
        /// <returns>found QC or null</returns>
        private static QC GetQCFromScanText(string scanText)
        {
            QC qc = null;
            try
            {
                DialogProvider controlEditor = new DialogProvider();
                string[] parts = scanText.Split('#');
                // The predicate delegate is cached in a static field and created only on first
                // use.
                if (uriCount == null)
                    uriCount = new Func<string, bool>(NavigatePackage);
                // Single throws when zero or several fields match the predicate. That is caught
                // below and means "not a QC scan", so the caller goes on with the sample path.
                controlEditor.sessionInitialized = parts.Single(uriCount).Replace(StreamEditor.SelectIcon(2587), string.Empty);

                //find QC
                qc = QCs.Instance.GetItems().SingleOrDefault(controlEditor.SelectIcon);
            }
            catch (Exception)
            {
                // Any failure means the scan is not a QC code. This method never throws.
                return null;
            }

            return qc;
        }

        /// <summary>
        /// Prepare 4 QC Measure
        /// </summary>
        /// <param name="outcome">created outcome</param>
        /// <returns>success?</returns>
        public static bool Prepare4QCStartMeasure(out Outcome outcome)
        {
            outcome = null;
            try
            {
                NodeScope reader = new NodeScope();

                //Find QC 
                if (QCCalibration.SelectedQCID == string.Empty)
                    throw new PcitureConverter(StreamEditor.SelectIcon(2606));

                // The outcome exists before the QC lookup. If the lookup yields null, reading ID
                // later throws, and the generic catch clears the outcome again.
                outcome = new Outcome();
                if (currentPath == null)
                    currentPath = new Func<QC, bool>(FreeView);
                reader.sessionInitialized = QCs.Instance.GetItems().SingleOrDefault(currentPath);

                IEnumerable<Outcome> outcomes = Outcomes.Instance.GetItems().Where(reader.SelectIcon);
                if (lastTimer == null)
                    lastTimer = new Func<Outcome, DateTime>(AttachDialog);
                // The most recent earlier outcome for this QC, ordered by the cached key selector,
                // supplies the running number.
                Outcome outcomeInDB = outcomes.OrderByDescending(lastTimer).FirstOrDefault();

                //Create Outcome
                outcome.SampleID = StreamEditor.SelectIcon(2643) + ((outcomeInDB != null && outcomeInDB.SampleID.Split('-').Length >= 2) ?
                    (int.Parse(outcomeInDB.SampleID.Split('-')[1])+1).ToString() : StreamEditor.SelectIcon(2650));
                outcome.Date = DateTime.Now;
                // QC runs carry no limit key.
                outcome.LimitKey = OutcomeController.CInvalidKey;
                outcome.State = OutComeStates.Running;
                outcome.SamplingMode = SamplingModes.Automatic;
                outcome.Type = OutcomeTypes.QC;
                outcome.QCKey = reader.sessionInitialized.ID;

                //Check Cleaning
                if (Supervision.LogLevel != LogLevels.Debug && Management.SendCleaningRecommendedHintIfNeeded(false))
                {
                    return false;
                }

                return InitializeOutcomeReagentKeys(ref outcome);
            }
            catch (PcitureConverter)
            {
                HintView alarm = new HintView();
                alarm.Type = HintType.Error;
                alarm.Header = LogTypes.ApplicationManualError;
                alarm.DataToTranslate = Strings.NoSelectedQC;
                SendHint(alarm);
            }
            catch (Exception)
            {
                outcome = null;
                HintView alarm = new HintView();
                alarm.Type = HintType.Error;
                alarm.Header = LogTypes.WDG_ScannerError;
                alarm.DataToTranslate = Strings.ScannerCaptureFail;
                alarm.Data = StreamEditor.SelectIcon(2653);
                SendHint(alarm);
            }

            return false;
        }

        /// <summary>
        /// Prepare 4 Calibration Measure
        /// </summary>
        /// <param name="outcome">created outcome</param>
        /// <returns>success?</returns>
        public static bool Prepare4CalibrationStartMeasure(out Outcome outcome)
        {
            outcome = null;
            try
            {
                //Find Calibration Demand
                if (QCCalibration.CalibrationItemCount < 1)
                {
                    // Returns false without an outcome when there is nothing to calibrate.
                    HintView alarm = new HintView();
                    alarm.Type = HintType.Error;
                    alarm.Header = LogTypes.ApplicationManualError;
                    alarm.DataToTranslate = Strings.CalibrationItemAreNotValid;
                    SendHint(alarm);
                    return false;
                }

                //Prepare outcome
                outcome = new Outcome();
                // The displayed number is one-based: running index 0 gives prefix + "1".
                outcome.SampleID = StreamEditor.SelectIcon(2702) + (QCCalibration.CalibrationRunningIndex + 1).ToString();
                outcome.Date = DateTime.Now;
                outcome.LimitKey = OutcomeController.CInvalidKey;
                outcome.State = OutComeStates.Running;
                outcome.SamplingMode = SamplingModes.Automatic;
                outcome.Type = OutcomeTypes.Calibration;
                outcome.CalibrationKey = QCCalibration.CalibrationDemand.ID;

                return InitializeOutcomeReagentKeys(ref outcome);
            }
            catch (Exception)
            {
                outcome = null;
                HintView alarm = new HintView();
                alarm.Type = HintType.Error;
                alarm.Header = LogTypes.WDG_ScannerError;
                alarm.DataToTranslate = Strings.ScannerCaptureFail;
                alarm.Data = StreamEditor.SelectIcon(2727);
                SendHint(alarm);
            }

            return false;
        }

        /// <summary>
        /// Prepare 4 Fast Blank Measure
        /// </summary>
        /// <param name="outcome">created outcome</param>
        /// <returns>success?</returns>
        public static bool Prepare4FastBlankStartMeasure(out Outcome outcome)
        {
            outcome = null;

            try
            {

                // Fast blank only needs reagent keys. Date, state, type and limit keep the Outcome
                // defaults.
                outcome = new Outcome();
                
                return InitializeOutcomeReagentKeys(ref outcome);
            }
            catch (Exception)
            {
                outcome = null;
                HintView alarm = new HintView();
                alarm.Type = HintType.Error;
                alarm.Header = LogTypes.WDG_ScannerError;
                alarm.DataToTranslate = Strings.ScannerCaptureFail;
                alarm.Data = StreamEditor.SelectIcon(2794);
                SendHint(alarm);
            }

            return false;
        }

        /// <summary>
        /// Initialize Outcome Reagent Keys
        /// </summary>
        /// <param name="outcome">in>outcome from scanner or QC Measure or Calibration Measure or FastBlank, out>Outcome wiht reagent Keys</param>
        /// <returns>success?</returns>
        public static bool InitializeOutcomeReagentKeys(ref Outcome outcome)
        {
            try
            {
                //Is /Are Reagent(s) Valid
                int lessRemainingPercent;
                UIData formMain = Reags.GetReagentState(out lessRemainingPercent);
                // The reagent state comes as text and is parsed without regard to case. An unknown
                // name throws ArgumentException, which is reported as a reagent operation failure.
                ReagentStates reagentState = (ReagentStates)Enum.Parse(typeof(ReagentStates), formMain.DataMain, true);
                // Only Valid and Warning may proceed. Unavailable and Empty get their own hints,
                // and every other state is reported as wrong reagent information.
                if (reagentState != ReagentStates.Valid && reagentState != ReagentStates.Warning)
                {
                    if (reagentState == ReagentStates.Unavailable)
                        throw new EmulatorStream(StreamEditor.SelectIcon(2857));
                    if (reagentState == ReagentStates.Empty)
                        throw new MenuItemInfo(StreamEditor.SelectIcon(2912));
                    throw new ContextEditor(StreamEditor.SelectIcon(2941));
                }

                //same key assignment to outcome
                var reagents = Reags.GetCurrentReagents();
                if (messageCollection == null)
                    messageCollection = new Func<Reagent, bool>(AllocateDatabase);
                // Exactly one reagent must match each role. A missing or duplicated reagent makes
                // Single throw, which ends in the generic reagent-failure catch.
                Reagent diluent = reagents.Single(messageCollection);
                if (queryCache == null)
                    queryCache = new Func<Reagent, bool>(SplitActivity);
                Reagent cleaner = reagents.Single(queryCache);
                if (cancelMap == null)
                    cancelMap = new Func<Reagent, bool>(ShowBookmark);
                Reagent lyse = reagents.Single(cancelMap);

                // Keys are assigned only after all three reagents are found, so a failure never
                // leaves a partly keyed outcome. In that case the generic catch sets it to null
                // anyway.
                outcome.ReagentKey_Diluent = diluent.ID;
                outcome.ReagentKey_Cleaner = cleaner.ID;
                outcome.ReagentKey_Lyse = lyse.ID;
            }
            catch (EmulatorStream)
            {
                HintView alarm = new HintView();
                alarm.Type = HintType.Error;
                alarm.Header = LogTypes.ReagentState;
                alarm.DataToTranslate = Strings.Alert_DETECTED_REAGENTS_ARE_UNAVAILABLE;
                SendHint(alarm);
                return false;
            }
            catch (ContextEditor)
            {
                HintView alarm = new HintView();
                alarm.Type = HintType.Error;
                alarm.Header = LogTypes.ApplicationManualError;
                alarm.DataToTranslate = Strings.WrongReagentInformation;
                SendHint(alarm);
                return false;
            }
            catch (MenuItemInfo)
            {
                HintView alarm = new HintView();
                alarm.Type = HintType.Error;
                alarm.Header = LogTypes.ApplicationManualError;
                alarm.DataToTranslate = Strings.CheckQuantityReagent;
                SendHint(alarm);
                return false;
            }

            catch (Exception)
            {
                // Only this catch nulls the caller's outcome through ref. The reagent-state
                // catches above leave it intact but still return false.
                outcome = null;
                HintView alarm = new HintView();
                alarm.Type = HintType.Error;
                alarm.Header = LogTypes.ApplicationError;
                alarm.DataToTranslate = Strings.ReagentOperationFail;
                alarm.Data = StreamEditor.SelectIcon(3054);
                SendHint(alarm);
                return false;
            }

            return true;
        }
        #endregion
    }
}
