using Braneza.Charon.Pneumatics;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// For the kind of things, that you do not know where they belong to.
    /// </summary>
    public static partial class Management
    {
        internal static void RegisterRegistry(String sessionInitialized)
        {
            String memberMethod = sessionInitialized;
            CleanModes primaryCat;
            String nextPath;
            Int32 completionStatus;

            FluidicsOutParameter result;
            FluidicsInParameter parameters = new FluidicsInParameter();
            Boolean keepCurrentPhase = false;

            HintView textEditor;
            Log logEntry;
            HintView warningPane;
            Log subsequentLog;
            HintView informationPane;

            List<Int32> foldingCount;
            FluidicsOutParameter blCount;

            Reagent[] currentReagent;
            Reagent reagDonor, reagCleaner, reagLyse;

            Outcome sampledOutcome;
            String nextBound;
            Outcome oldestOutcome;

            HintView historyView;

            Outcome processedOutcome;
            Double p13Limit, p0Limit, p8Limit;

            Outcome recentOutcome;

            Log offlineHistory;
            MaintenanceWizardView failedWizard, orderedWizard;

            // The command text is split on a character set read from configuration, with one slot
            // overwritten by another configured character. The same pattern is repeated for the
            // phase token further down.
            Char[] hookIdentifier = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(45096));
            hookIdentifier[ProcessManager.PublishConfig(45100)] = (Char)ProcessManager.PublishConfig(45104);
            String[] pathRange = memberMethod.Split(hookIdentifier);

            // SingleOrDefault throws if more than one token matches. If none matches, it returns
            // null and the whole method does nothing.
            nextPath = pathRange.SingleOrDefault(JoinMenu);

            if (!String.IsNullOrEmpty(nextPath))
            {
                // The mode name is the part after the separator. If the separator is missing,
                // IndexOf returns -1 and +1 gives 0, so the whole token is parsed. Enum.Parse is
                // case-sensitive here and throws on a name that is not a CleanModes value.
                primaryCat = (CleanModes)Enum.Parse(typeof(CleanModes), nextPath.Substring(nextPath.IndexOf(StreamEditor.SelectIcon(12748)) + 1), false);

                String deploymentSecurity = sessionInitialized;
                hookIdentifier = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(45120));
                hookIdentifier[ProcessManager.PublishConfig(45124)] = (Char)ProcessManager.PublishConfig(45128);
                String[] appInstance = deploymentSecurity.Split(hookIdentifier);
                nextBound = appInstance.SingleOrDefault(PrintEditor);

                if (!String.IsNullOrEmpty(nextBound))
                {
                    // Int32.Parse throws if the text after the separator is not a whole number.
                    completionStatus = Int32.Parse(nextBound.Substring(nextBound.IndexOf(StreamEditor.SelectIcon(12748)) + 1));
                    Int32 requestedPhase = completionStatus;

                    // Update Wizard
                    StringBuilder sessionCreated = new StringBuilder(StreamEditor.SelectIcon(21197));
                    // This first update tells the wizard that the current phase is running. The
                    // header comes from the translation attribute on the enum field. The sub-mode
                    // is the numeric value of the mode.
                    failedWizard = new MaintenanceWizardView(ManageMaintenanceModes(primaryCat.GetType().GetField(primaryCat.ToString()), ProcessManager.PublishConfig(45140)));
                    failedWizard.Header = TranslateExtension.Translate(TranslateExtension.GetTranslateAttribute(primaryCat));
                    failedWizard.MaintenanceMode = MaintenanceModes.Clean.ToString();
                    failedWizard.MaintenanceSubMode = ((int)primaryCat).ToString();
                    failedWizard.ProcessingPhase = completionStatus.ToString();

                    CyclopsInterface.PostMessage(sessionCreated, failedWizard);

                    // Every fluidics call in this method shares one parameter object. IsService
                    // must be set before any of them. The Pneu1 VAR values and the phase counters
                    // set later stay on the object for the rest of the call.
                    parameters.IsService = true;
                    // Management.sessionInitialized is a static counter that outlives this call
                    // and counts repeated runs of the same step. It goes up by a configured step
                    // only while the incoming phase is above a configured threshold; otherwise it
                    // drops back to a configured start value. The retry checks below compare it
                    // with configured limits, so changing this rule changes how often a phase may
                    // be repeated.
                    Management.sessionInitialized = completionStatus > ProcessManager.PublishConfig(45156)
                        ? Management.sessionInitialized + ProcessManager.PublishConfig(45164)
                        : ProcessManager.PublishConfig(45160);

                    switch (primaryCat)
                    {
                        case CleanModes.Daily:
                            // 0 => 1 / 2 / 3
                            switch (completionStatus)
                            {
                                // Phase 0 only checks whether the process data exists. It then
                                // picks the next phase and forces keepCurrentPhase to true, so the
                                // closing update always moves on. For example, if the check
                                // passes, completionStatus becomes 1 and the wizard is told 2; if
                                // it fails, it becomes 3 and the wizard is told 4, which skips
                                // preparation.
                                case 0:
                                    // Nach Prozessbetrachtung Modus springen
                                    keepCurrentPhase = MainPage.IsExecutable(FluidicsFunctions.DoForDaily_ProcessData);
                                    if (keepCurrentPhase) completionStatus = 1;
                                    else completionStatus = 3;

                                    // This overwrites the IsExecutable result on purpose. By this
                                    // point the result has already chosen the branch, and the true
                                    // value keeps the closing update from sending -1.
                                    keepCurrentPhase = true;
                                    break;

                                // Phase 2 prepares the run. Its call passes true as the extra
                                // argument, like the preparation and emptying calls elsewhere,
                                // while the Daily and Weekly execution calls leave it out.
                                case 2:
                                    // [Vorbereitung Reinigung]
                                    keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForDaily_PreProcess, parameters, out result, true);
                                    break;

                                case 3:
                                    // The warning is saved before the cleaning runs, so it is
                                    // recorded even if the execution fails.
                                    Logs    adapterInstance     = Logs.Instance;
                                    logEntry = new Log
                                    {
                                        Type = LogTypes.CE,
                                        DataToTranslate = Strings.Log_Warning_FluidicsProcessDestroyed,
                                        Level = LogLevels.Warning
                                    };
                                    adapterInstance.Save(logEntry);

                                    // Execute Cleaning
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForDaily_Execution, parameters, out result)))
                                    {
                                        // Error message and go back to start.
                                        textEditor = new HintView();
                                        textEditor.Type = HintType.Error;
                                        textEditor.Header = LogTypes.CE;
                                        textEditor.DataToTranslate = Strings.Log_Error_DCExecution_Step;
                                        textEditor.Data = TranslateExtension.Translate(TranslateExtension.GetTranslateAttribute(primaryCat));
                                        textEditor.IsTechnocratic = false;
                                        MainPage.SendHint(textEditor);
                                    }
                                    break;
                            }
                            break;

                        case CleanModes.Weekly:
                            switch (completionStatus)
                            {
                                case 0:
                                    keepCurrentPhase = MainPage.IsExecutable(FluidicsFunctions.DoForWeekly_ProcessData);
                                    if (keepCurrentPhase) completionStatus = 1;
                                    else completionStatus = 3;

                                    keepCurrentPhase = true;
                                    break;

                                case 2:
                                    keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForWeekly_PreProcess, parameters, out result, true);
                                    break;

                                case 3:
                                    // Weekly logs under Performance, not CE, in both the warning
                                    // and the error hint. The saved log is kept in offlineHistory,
                                    // which is not read again.
                                    Logs    attachmentLogs     = Logs.Instance;
                                    logEntry = new Log
                                    {
                                        Type = LogTypes.Performance,
                                        DataToTranslate = Strings.Log_Warning_FluidicsProcessDestroyed,
                                        Level = LogLevels.Warning
                                    };
                                    offlineHistory = attachmentLogs.Save(logEntry);
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForWeekly_Execution, parameters, out result)))
                                    {
                                        warningPane = new HintView();
                                        warningPane.Type = HintType.Error;
                                        warningPane.Header = LogTypes.Performance;
                                        warningPane.DataToTranslate = Strings.Log_Error_DCExecution_Step;
                                        warningPane.Data = TranslateExtension.Translate(TranslateExtension.GetTranslateAttribute(primaryCat));
                                        warningPane.IsTechnocratic = false;
                                        MainPage.SendHint(warningPane);
                                    }
                                    break;
                            }
                            break;

                        case CleanModes.Pneu1:
                            switch (completionStatus)
                            {
                                case 0:
                                    keepCurrentPhase = MainPage.IsExecutable(FluidicsFunctions.DoForPneu_ProcessData);
                                    if (keepCurrentPhase) completionStatus = ProcessManager.PublishConfig(45320);
                                    else completionStatus = ProcessManager.PublishConfig(45316);

                                    keepCurrentPhase = true;
                                    break;

                                case 2:
                                    keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForPneu_PreProcess, parameters, out result, true);
                                    break;

                                case 3:
                                    Logs    pneumaticLogs     = Logs.Instance;
                                    logEntry = new Log
                                    {
                                        Type = LogTypes.CE,
                                        DataToTranslate = Strings.Log_Warning_FluidicsProcessDestroyed,
                                        Level = LogLevels.Warning
                                    };
                                    pneumaticLogs.Save(logEntry);

                                    // Only Pneu1 sets VAR00 and VAR01, and it does so just before
                                    // its execution call. Both come from configuration and are
                                    // cast to Byte, so any higher bits are dropped.
                                    parameters.VAR00 = (Byte)ProcessManager.PublishConfig(45348);
                                    parameters.VAR01 = (Byte)ProcessManager.PublishConfig(45352);
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForPneu_Execution, parameters, out result)))
                                    {
                                        // When Pneu1 execution fails, the options are saved before
                                        // the error hint is shown.
                                        Options.SaveDialog();

                                        informationPane = new HintView();
                                        informationPane.Type = HintType.Error;
                                        informationPane.Header = LogTypes.CE;
                                        informationPane.DataToTranslate = Strings.Log_Error_DCExecution_Step;
                                        informationPane.Data = TranslateExtension.Translate(TranslateExtension.GetTranslateAttribute(primaryCat));
                                        informationPane.IsTechnocratic = false;
                                        MainPage.SendHint(informationPane);
                                    }
                                    break;
                            }
                            break;

                        case CleanModes.Multi:
                        case CleanModes.Bleach:
                            // The list starts as the shared DomainToken list. Every emptying call
                            // replaces it through its out argument, and the retry test reads only
                            // that returned value.
                            foldingCount = DomainToken.sessionInitialized;
                            switch (completionStatus)
                            {
                                case 0:
                                    // Nach Prozessbetrachtung Modus springen
                                    keepCurrentPhase = MainPage.IsExecutable(FluidicsFunctions.DoForMulti_ProcessData)
                                        && MainPage.IsExecutable(FluidicsFunctions.DoForBleach_ProcessData)
                                        && MainPage.IsExecutable(FluidicsFunctions.DoForEmptySyringe);
                                    if (keepCurrentPhase) completionStatus = 1;
                                    else completionStatus = 7;

                                    keepCurrentPhase = true;
                                    break;

                                case 2:
                                    // Each preparation step runs only if the one before it
                                    // succeeded. The first false value stops the chain and becomes
                                    // the phase result.
                                    keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForReinjection, parameters, out result, true);
                                    if (keepCurrentPhase)
                                        keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part1, parameters, out result, true);

                                    if (keepCurrentPhase)
                                        keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForSetValveIn1, parameters, out result, true);
                                    break;

                                case 3:
                                    // The "process destroyed" warning is written only when the
                                    // counter equals one configured value. A phase that is retried
                                    // does not write the same warning again on each pass.
                                    if (Management.sessionInitialized == ProcessManager.PublishConfig(45448))
                                    {
                                        Logs    adapterHandling     = Logs.Instance;
                                        logEntry = new Log
                                        {
                                            Type = LogTypes.CE,
                                            DataToTranslate = Strings.Log_Warning_FluidicsProcessDestroyed,
                                            Level = LogLevels.Warning
                                        };
                                        subsequentLog = adapterHandling.Save(logEntry);
                                    }

                                    // MultiPhaseCount and MultiPhaseCurrent tell the emptying call
                                    // which part of the sequence this is. Here it is part 0 of 2,
                                    // and phase 4 runs part 1 of 2. The pair must stay in step
                                    // with the phase number.
                                    parameters.MultiPhaseCount = 2;
                                    parameters.MultiPhaseCurrent = 0;
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        // A retry is allowed only if the emptying call returned a
                                        // list with more than one entry and the counter is still
                                        // under its limit. Both conditions must hold. A null list
                                        // or a single entry ends the retry path, and the counter
                                        // is then reset to 0.
                                        if (foldingCount != null && foldingCount.Count > 1 && Management.sessionInitialized < ProcessManager.PublishConfig(45492))
                                        {
                                            // Lowering by 2 points completionStatus from 3 back to
                                            // 1. The break skips the counter reset below.
                                            // keepCurrentPhase is false at this point.
                                            completionStatus -= 2;
                                            break;
                                        }
                                        // With no retry left, the counter is reset so that the
                                        // next run of this mode starts counting from zero.
                                        Management.sessionInitialized = 0;
                                    }
                                    break;

                                case 4:
                                    parameters.MultiPhaseCount = 2;
                                    parameters.MultiPhaseCurrent = 1;
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > 1 && Management.sessionInitialized < ProcessManager.PublishConfig(45536))
                                        {
                                            // Lowering by 3 points completionStatus from 4 back to
                                            // 1, the same target as phase 3.
                                            completionStatus -= 3;
                                            break;
                                        }
                                        Management.sessionInitialized = 0;
                                    }
                                    break;

                                case 5:
                                    parameters.MultiPhaseCount = ProcessManager.PublishConfig(45556);
                                    parameters.MultiPhaseCurrent = ProcessManager.PublishConfig(45560);
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(45576) && Management.sessionInitialized < ProcessManager.PublishConfig(45580))
                                        {
                                            completionStatus -= ProcessManager.PublishConfig(45592);
                                            break;
                                        }
                                        Management.sessionInitialized = ProcessManager.PublishConfig(45596);
                                    }
                                    break;

                                case 6:
                                    parameters.MultiPhaseCount = ProcessManager.PublishConfig(45600);
                                    parameters.MultiPhaseCurrent = ProcessManager.PublishConfig(45604);
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(45620) && Management.sessionInitialized < ProcessManager.PublishConfig(45624))
                                        {
                                            completionStatus -= ProcessManager.PublishConfig(45636);
                                            break;
                                        }

                                        // If the first emptying attempt fails and no retry is
                                        // allowed, it is tried once more in the same call. Only
                                        // after this second attempt fails, and again no retry is
                                        // allowed, does the measurement step below run. The
                                        // measurement block is entered when DoForGetOutValue
                                        // returns true.
                                        if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                        {
                                            if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(45652) && Management.sessionInitialized < ProcessManager.PublishConfig(45656))
                                            {
                                                completionStatus -= ProcessManager.PublishConfig(45668);
                                                break;
                                            }

                                            // The measurement values come back in blCount. The
                                            // same variable is reused for the second measurement,
                                            // so the first one must be processed before the call
                                            // further down.
                                            if (keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForGetOutValue, parameters, out blCount))
                                            {
                                                // Each reagent lookup uses SingleOrDefault, which
                                                // throws if the filter matches more than one
                                                // reagent. When nothing matches, a configured
                                                // fallback key is stored in place of the ID.
                                                currentReagent = Reags.GetCurrentReagents();
                                                reagDonor   = currentReagent.SingleOrDefault(FindBuilder);
                                                reagCleaner = currentReagent.SingleOrDefault(NavigateCommand);
                                                reagLyse    = currentReagent.SingleOrDefault(ClearAssistant);

                                                sampledOutcome = new Outcome
                                                {
                                                    SampleID = StreamEditor.SelectIcon(21297),
                                                    SamplingMode = SamplingModes.PrimaryTube,
                                                    Type = OutcomeTypes.Calibration,
                                                    ReagentKey_Diluent = reagDonor != null ? reagDonor.ID : ProcessManager.PublishConfig(45688),
                                                    ReagentKey_Cleaner = reagCleaner != null ? reagCleaner.ID : ProcessManager.PublishConfig(45692),
                                                    ReagentKey_Lyse = reagLyse != null ? reagLyse.ID : ProcessManager.PublishConfig(45696)
                                                };
                                                // ProcessData may return null. Only a non-null
                                                // outcome is saved, and a null one leaves no trace
                                                // in the hint text.
                                                processedOutcome = MainPage.ProcessData(blCount, sampledOutcome,
                                                    FluidicsFunctions.DoForMulti_PreProcess,
                                                    ProcessManager.PublishConfig(45704));
                                                if (processedOutcome != null) processedOutcome.Save();

                                                if (keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForGetOutValue, parameters, out blCount))
                                                {
                                                    // nextBound held the phase token from the command
                                                    // text. It is cleared here so that the hint shows
                                                    // only the outcome text. In this mode the first
                                                    // outcome is saved but does not appear in the hint.
                                                    nextBound = String.Empty;
                                                    oldestOutcome = new Outcome
                                                    {
                                                        SampleID = StreamEditor.SelectIcon(21322),
                                                        SamplingMode = SamplingModes.PrimaryTube,
                                                        Type = OutcomeTypes.Calibration,
                                                        ReagentKey_Diluent = reagDonor != null ? reagDonor.ID : ProcessManager.PublishConfig(45724),
                                                        ReagentKey_Cleaner = reagCleaner != null ? reagCleaner.ID : ProcessManager.PublishConfig(45728),
                                                        ReagentKey_Lyse = reagLyse != null ? reagLyse.ID : ProcessManager.PublishConfig(45732)
                                                    };
                                                    recentOutcome = MainPage.ProcessData(blCount, oldestOutcome,
                                                        FluidicsFunctions.DoForMulti_Execution,
                                                        ProcessManager.PublishConfig(45740));
                                                    if (recentOutcome != null)
                                                    {
                                                        recentOutcome.Save();
                                                        nextBound = new OutcomeView(recentOutcome).ToString();
                                                    }

                                                    // Saving value pairs
                                                    if (Options.OrderMemory(Options.RecommendedCleanings.Preprocess)) Options.SaveDialog();

                                                    // Push information HintView
                                                    historyView = new HintView();
                                                    historyView.Type = HintType.Information;
                                                    historyView.Header = LogTypes.CE;
                                                    historyView.DataToTranslate = Strings.Log_Info_OutcomeReady;
                                                    // The hint text is the translated mode name, a line
                                                    // break, then the outcome text, which may be empty.
                                                    historyView.Data = ContextLoader.EnableReference(TranslateExtension.Translate(TranslateExtension.GetTranslateAttribute(primaryCat)), Environment.NewLine, nextBound);
                                                    historyView.IsTechnocratic = false;
                                                    MainPage.SendHint(historyView);
                                                }
                                                else if (Management.sessionInitialized < ProcessManager.PublishConfig(45768))
                                                {
                                                    completionStatus -= ProcessManager.PublishConfig(45776);
                                                }
                                            }
                                            else if (Management.sessionInitialized < ProcessManager.PublishConfig(45780))
                                            {
                                                completionStatus -= ProcessManager.PublishConfig(45788);
                                            }
                                        }
                                    }
                                    break;
                            }
                            break;

                        case CleanModes.Rinse:
                        case CleanModes.Ppk:
                            // Rinse and Ppk share one sequence of three emptying parts. Phases 3,
                            // 4 and 5 each step back to 1 on a retry: 3 - 2, 4 - 3 and 5 - 4 all
                            // equal 1.
                            foldingCount = DomainToken.sessionInitialized;
                            switch (completionStatus)
                            {
                                case 0:
                                    // Nach Prozessbetrachtung Modus springen
                                    keepCurrentPhase = MainPage.IsExecutable(FluidicsFunctions.DoForCalibrate_BigBeads_ProcessData) && MainPage.IsExecutable(FluidicsFunctions.DoForCalibrate_Beads_ProcessData)
                                        && MainPage.IsExecutable(FluidicsFunctions.DoForCalibrate_ProcessData);
                                    // If any calibration data is missing, the run jumps to phase
                                    // 8, past every emptying phase.
                                    if (keepCurrentPhase) completionStatus = 1;
                                    else completionStatus = 8;

                                    keepCurrentPhase = true;
                                    // Unlike Daily, Weekly and Pneu1, this mode resets the retry
                                    // counter when it starts. It overrides the value set at the
                                    // top of the call, so phase 0 always begins with a count of
                                    // zero.
                                    Management.sessionInitialized = 0;
                                    break;

                                case 2:
                                    keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForSetValveIn1, parameters, out result, true);
                                    if (keepCurrentPhase)
                                        keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForSetValveIn2, parameters, out result, true);

                                    if (keepCurrentPhase)
                                        keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part1, parameters, out result, true);
                                    break;

                                case 3:
                                    if (Management.sessionInitialized == ProcessManager.PublishConfig(45864))
                                    {
                                        Logs    attachedCount     = Logs.Instance;
                                        logEntry = new Log
                                        {
                                            Type = LogTypes.CE,
                                            DataToTranslate = Strings.Log_Warning_FluidicsProcessDestroyed,
                                            Level = LogLevels.Warning
                                        };
                                        subsequentLog = attachedCount.Save(logEntry);
                                    }

                                    // Here the sequence has three parts, not two. Phases 3, 4 and
                                    // 5 run parts 0, 1 and 2 of 3.
                                    parameters.MultiPhaseCount = 3;
                                    parameters.MultiPhaseCurrent = 0;
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > 1 && Management.sessionInitialized < ProcessManager.PublishConfig(45908))
                                        {
                                            completionStatus -= 2;
                                            break;
                                        }
                                        Management.sessionInitialized = 0;
                                    }
                                    break;

                                case 4:
                                    parameters.MultiPhaseCount = 3;
                                    parameters.MultiPhaseCurrent = 1;
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > 1 && Management.sessionInitialized < ProcessManager.PublishConfig(45952))
                                        {
                                            completionStatus -= 3;
                                            break;
                                        }
                                        Management.sessionInitialized = 0;
                                    }
                                    break;

                                case 5:
                                    parameters.MultiPhaseCount = 3;
                                    parameters.MultiPhaseCurrent = 2;
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > 1 && Management.sessionInitialized < ProcessManager.PublishConfig(45996))
                                        {
                                            // 5 - 4 = 1, so a failed last part sends the wizard
                                            // back to the same phase as a failed first part.
                                            completionStatus -= 4;
                                            break;
                                        }
                                        Management.sessionInitialized = 0;
                                    }
                                    break;

                                case 6:
                                    parameters.MultiPhaseCount = ProcessManager.PublishConfig(46016);
                                    parameters.MultiPhaseCurrent = ProcessManager.PublishConfig(46020);
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(46036) && Management.sessionInitialized < ProcessManager.PublishConfig(46040))
                                        {
                                            completionStatus -= ProcessManager.PublishConfig(46052);
                                            break;
                                        }

                                        // Phase 6 gets up to three emptying attempts in one call.
                                        // Each attempt first checks whether it may step back
                                        // instead of trying again.
                                        if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                        {
                                            if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(46068) && Management.sessionInitialized < ProcessManager.PublishConfig(46072))
                                            {
                                                completionStatus -= ProcessManager.PublishConfig(46084);
                                                break;
                                            }

                                            if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                            {
                                                if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(46100) && Management.sessionInitialized < ProcessManager.PublishConfig(46104))
                                                {
                                                    completionStatus -= ProcessManager.PublishConfig(46116);
                                                    break;
                                                }

                                                if (keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForGetOutValue, parameters, out blCount))
                                                {
                                                    currentReagent = Reags.GetCurrentReagents();
                                                    reagDonor   = currentReagent.SingleOrDefault(SearchDeployment);
                                                    reagCleaner = currentReagent.SingleOrDefault(CloneQueue);
                                                    reagLyse    = currentReagent.SingleOrDefault(SearchToolbox);

                                                    sampledOutcome = new Outcome
                                                    {
                                                        SampleID = StreamEditor.SelectIcon(4316),
                                                        SamplingMode = SamplingModes.PrimaryTube,
                                                        Type = OutcomeTypes.Calibration,
                                                        ReagentKey_Diluent = reagDonor != null ? reagDonor.ID : ProcessManager.PublishConfig(46136),
                                                        ReagentKey_Cleaner = reagCleaner != null ? reagCleaner.ID : ProcessManager.PublishConfig(46140),
                                                        ReagentKey_Lyse = reagLyse != null ? reagLyse.ID : ProcessManager.PublishConfig(46144)
                                                    };
                                                    processedOutcome = MainPage.ProcessData(blCount, sampledOutcome,
                                                        FluidicsFunctions.DoForCalibrate_BigBeads_PreProcess,
                                                        ProcessManager.PublishConfig(46152));
                                                    // Here nextBound is cleared before the first
                                                    // outcome, and the second outcome is appended after
                                                    // a line break. The hint can therefore show both
                                                    // results, one result or nothing.
                                                    nextBound = String.Empty;
                                                    if (processedOutcome != null)
                                                    {
                                                        processedOutcome.Save();
                                                        nextBound = new OutcomeView(processedOutcome).ToString();
                                                    }

                                                    // Validate Gains
                                                    p13Limit = ProcessManager.SearchLine(46156);
                                                    p0Limit = ProcessManager.SearchLine(46164);
                                                    p8Limit = ProcessManager.SearchLine(46172);
                                                    if (processedOutcome != null
                                                        && !double.IsNaN(processedOutcome.P13) && !double.IsNaN(processedOutcome.P0) && !double.IsNaN(processedOutcome.P8) && !(processedOutcome.P13 > p13Limit)
                                                        && !(processedOutcome.P0 > p0Limit) && !(processedOutcome.P8 > p8Limit) && processedOutcome.WBCFlags.Length <= 0 && processedOutcome.RBCFlags.Length <= 0 && processedOutcome.PLTFlags.Length <= 0 && processedOutcome.TechnicalFlags.Length <= 0)
                                                    {
                                                        // The second measurement runs only after the first
                                                        // outcome passes the gain check. If the check fails,
                                                        // the code skips straight to saving and the hint,
                                                        // which then shows only the first result.
                                                        if (keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForGetOutValue, parameters, out blCount))
                                                        {
                                                            oldestOutcome = new Outcome
                                                            {
                                                                SampleID = StreamEditor.SelectIcon(21322),
                                                                SamplingMode = SamplingModes.PrimaryTube,
                                                                Type = OutcomeTypes.Calibration,
                                                                ReagentKey_Diluent = reagDonor != null ? reagDonor.ID : ProcessManager.PublishConfig(46220),
                                                                ReagentKey_Cleaner = reagCleaner != null ? reagCleaner.ID : ProcessManager.PublishConfig(46224),
                                                                ReagentKey_Lyse = reagLyse != null ? reagLyse.ID : ProcessManager.PublishConfig(46228)
                                                            };
                                                            recentOutcome = MainPage.ProcessData(blCount, oldestOutcome,
                                                                FluidicsFunctions.DoForCalibrate_BigBeads_Execution,
                                                                ProcessManager.PublishConfig(46236));
                                                            if (recentOutcome != null)
                                                            {
                                                                recentOutcome.Save();
                                                                nextBound = ContextLoader.EnableReference(nextBound, Environment.NewLine, new OutcomeView(recentOutcome).ToString());
                                                            }
                                                        }
                                                        else if (Management.sessionInitialized < ProcessManager.PublishConfig(46240))
                                                        {
                                                            // This break leaves the phase switch before the save
                                                            // and the hint, so a stepped-back phase shows no
                                                            // result.
                                                            completionStatus -= ProcessManager.PublishConfig(46248);
                                                            break;
                                                        }
                                                    }

                                                    // Saving value pairs
                                                    if (Options.OrderMemory(Options.RecommendedCleanings.Preprocess)) Options.SaveDialog();

                                                    // Push information HintView
                                                    historyView = new HintView();
                                                    historyView.Type = HintType.Information;
                                                    historyView.Header = LogTypes.CE;
                                                    historyView.DataToTranslate = Strings.Log_Info_OutcomeReady;
                                                    historyView.Data = ContextLoader.EnableReference(TranslateExtension.Translate(TranslateExtension.GetTranslateAttribute(primaryCat)), Environment.NewLine, nextBound);
                                                    historyView.IsTechnocratic = false;
                                                    MainPage.SendHint(historyView);
                                                }
                                                else if (Management.sessionInitialized < ProcessManager.PublishConfig(46276))
                                                {
                                                    completionStatus -= ProcessManager.PublishConfig(46284);
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                            break;

                        case CleanModes.Pneu2:
                            // Pneu2 and Pneu3 have six emptying phases (3 to 8) under one count.
                            // Phases 3 to 5 use literal numbers and step back to 1. Phases 6 to 8
                            // take their count, part and step-back from configuration.
                            foldingCount = DomainToken.sessionInitialized;
                            switch (completionStatus)
                            {
                                case 0:
                                    keepCurrentPhase = MainPage.IsExecutable(FluidicsFunctions.DoForPrime_BigBeads_ProcessData) &&
                                        MainPage.IsExecutable(FluidicsFunctions.DoForPrime_Beads_ProcessData) &&
                                        MainPage.IsExecutable(FluidicsFunctions.DoForPrimeWithReagent_ProcessData);
                                    // Pneu2 and Pneu3 jump to phase 3 when data is missing. Phase
                                    // 3 is their first emptying phase, so emptying still runs and
                                    // only preparation is skipped.
                                    if (keepCurrentPhase) completionStatus = 1;
                                    else completionStatus = 3;

                                    keepCurrentPhase = true;
                                    Management.sessionInitialized = 0;
                                    break;

                                case 2:
                                    keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForSetValveIn1, parameters, out result, true);
                                    if (keepCurrentPhase)
                                        keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForReinjection, parameters, out result, true);

                                    if (keepCurrentPhase)
                                        keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part1, parameters, out result, true);
                                    break;

                                case 3:
                                    if (Management.sessionInitialized == ProcessManager.PublishConfig(46360))
                                    {
                                        Logs    attachmentConstant     = Logs.Instance;
                                        logEntry = new Log
                                        {
                                            Type = LogTypes.CE,
                                            DataToTranslate = Strings.Log_Warning_FluidicsProcessDestroyed,
                                            Level = LogLevels.Warning
                                        };
                                        attachmentConstant.Save(logEntry);
                                    }

                                    parameters.MultiPhaseCount = 3;
                                    parameters.MultiPhaseCurrent = 0;
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > 1 && Management.sessionInitialized < ProcessManager.PublishConfig(46404))
                                        {
                                            completionStatus -= 2;
                                            break;
                                        }
                                        Management.sessionInitialized = 0;
                                    }
                                    break;

                                case 4:
                                    parameters.MultiPhaseCount = 3;
                                    parameters.MultiPhaseCurrent = 1;
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > 1 && Management.sessionInitialized < ProcessManager.PublishConfig(46448))
                                        {
                                            completionStatus -= 3;
                                            break;
                                        }
                                        Management.sessionInitialized = 0;
                                    }
                                    break;

                                case 5:
                                    parameters.MultiPhaseCount = 3;
                                    parameters.MultiPhaseCurrent = 2;
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > 1 && Management.sessionInitialized < ProcessManager.PublishConfig(46492))
                                        {
                                            completionStatus -= 4;
                                            break;
                                        }
                                        Management.sessionInitialized = 0;
                                    }
                                    break;

                                case 6:
                                    parameters.MultiPhaseCount = ProcessManager.PublishConfig(46512);
                                    parameters.MultiPhaseCurrent = ProcessManager.PublishConfig(46516);
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(46532) && Management.sessionInitialized < ProcessManager.PublishConfig(46536))
                                        {
                                            completionStatus -= ProcessManager.PublishConfig(46548);
                                            break;
                                        }
                                        // On a final failure, phases 6 and 7 reset the counter to
                                        // a configured value, not to 0.
                                        Management.sessionInitialized = ProcessManager.PublishConfig(46552);
                                    }
                                    break;

                                case 7:
                                    parameters.MultiPhaseCount = ProcessManager.PublishConfig(46556);
                                    parameters.MultiPhaseCurrent = ProcessManager.PublishConfig(46560);
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(46576) && Management.sessionInitialized < ProcessManager.PublishConfig(46580))
                                        {
                                            completionStatus -= ProcessManager.PublishConfig(46592);
                                            break;
                                        }
                                        Management.sessionInitialized = ProcessManager.PublishConfig(46596);
                                    }
                                    break;

                                // Phase 8 repeats phase 6 of the shorter modes: up to three
                                // emptying attempts, then the two measurements.
                                case 8:
                                    parameters.MultiPhaseCount = ProcessManager.PublishConfig(46600);
                                    parameters.MultiPhaseCurrent = ProcessManager.PublishConfig(46604);
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(46620) && Management.sessionInitialized < ProcessManager.PublishConfig(46624))
                                        {
                                            completionStatus -= ProcessManager.PublishConfig(46636);
                                            break;
                                        }

                                        if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                        {
                                            if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(46652) && Management.sessionInitialized < ProcessManager.PublishConfig(46656))
                                            {
                                                completionStatus -= ProcessManager.PublishConfig(46668);
                                                break;
                                            }

                                            if (keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForGetOutValue, parameters, out blCount))
                                            {
                                                currentReagent = Reags.GetCurrentReagents();
                                                reagDonor   = currentReagent.SingleOrDefault(ExtractControl);
                                                reagCleaner = currentReagent.SingleOrDefault(PublishIcon);
                                                reagLyse    = currentReagent.SingleOrDefault(CloneDockingPane);

                                                sampledOutcome = new Outcome
                                                {
                                                    SampleID = StreamEditor.SelectIcon(21297),
                                                    SamplingMode = SamplingModes.PrimaryTube,
                                                    Type = OutcomeTypes.Calibration,
                                                    ReagentKey_Diluent = reagDonor != null ? reagDonor.ID : ProcessManager.PublishConfig(46688),
                                                    ReagentKey_Cleaner = reagCleaner != null ? reagCleaner.ID : ProcessManager.PublishConfig(46692),
                                                    ReagentKey_Lyse = reagLyse != null ? reagLyse.ID : ProcessManager.PublishConfig(46696)
                                                };
                                                processedOutcome = MainPage.ProcessData(blCount, sampledOutcome,
                                                    FluidicsFunctions.DoForPrime_BigBeads_PreProcess,
                                                    ProcessManager.PublishConfig(46704));
                                                if (processedOutcome != null) processedOutcome.Save();

                                                if (keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForGetOutValue, parameters, out blCount))
                                                {
                                                    // As in Multi, only the second outcome reaches the
                                                    // hint here. The first is saved but not shown.
                                                    nextBound = String.Empty;
                                                    oldestOutcome = new Outcome
                                                    {
                                                        SampleID = StreamEditor.SelectIcon(21322),
                                                        SamplingMode = SamplingModes.PrimaryTube,
                                                        Type = OutcomeTypes.Calibration,
                                                        ReagentKey_Diluent = reagDonor != null ? reagDonor.ID : ProcessManager.PublishConfig(46724),
                                                        ReagentKey_Cleaner = reagCleaner != null ? reagCleaner.ID : ProcessManager.PublishConfig(46728),
                                                        ReagentKey_Lyse = reagLyse != null ? reagLyse.ID : ProcessManager.PublishConfig(46732)
                                                    };
                                                    recentOutcome = MainPage.ProcessData(blCount, oldestOutcome,
                                                        FluidicsFunctions.DoForPrime_BigBeads_Execution,
                                                        ProcessManager.PublishConfig(46740));
                                                    if (recentOutcome != null)
                                                    {
                                                        recentOutcome.Save();
                                                        nextBound = new OutcomeView(recentOutcome).ToString();
                                                    }

                                                    // Saving value pairs
                                                    if (Options.OrderMemory(Options.RecommendedCleanings.Preprocess)) Options.SaveDialog();

                                                    // Push information HintView
                                                    historyView = new HintView();
                                                    historyView.Type = HintType.Information;
                                                    historyView.Header = LogTypes.CE;
                                                    historyView.DataToTranslate = Strings.Log_Info_OutcomeReady;
                                                    historyView.Data = ContextLoader.EnableReference(TranslateExtension.Translate(TranslateExtension.GetTranslateAttribute(primaryCat)), Environment.NewLine, nextBound);
                                                    historyView.IsTechnocratic = false;
                                                    MainPage.SendHint(historyView);
                                                }
                                                else if (Management.sessionInitialized < ProcessManager.PublishConfig(46768))
                                                {
                                                    completionStatus -= ProcessManager.PublishConfig(46776);
                                                }
                                            }
                                            else if (Management.sessionInitialized < ProcessManager.PublishConfig(46780))
                                            {
                                                completionStatus -= ProcessManager.PublishConfig(46788);
                                            }
                                        }
                                    }
                                    break;
                            }
                            break;

                        case CleanModes.Pneu3:
                            foldingCount = DomainToken.sessionInitialized;
                            switch (completionStatus)
                            {
                                case 0:
                                    keepCurrentPhase = MainPage.IsExecutable(FluidicsFunctions.DoForPrime_BigBeads_ProcessData) &&
                                        MainPage.IsExecutable(FluidicsFunctions.DoForPrime_Beads_ProcessData) &&
                                        MainPage.IsExecutable(FluidicsFunctions.DoForPrimeWithReagent_ProcessData);
                                    if (keepCurrentPhase) completionStatus = 1;
                                    else completionStatus = 3;

                                    keepCurrentPhase = true;
                                    Management.sessionInitialized = 0;
                                    break;

                                case 2:
                                    keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForSetValveIn1, parameters, out result, true);
                                    if (keepCurrentPhase)
                                        keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForReinjection, parameters, out result, true);

                                    if (keepCurrentPhase)
                                        keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part1, parameters, out result, true);
                                    break;

                                case 3:
                                    if (Management.sessionInitialized == ProcessManager.PublishConfig(46864))
                                    {
                                        Logs    primeLogs     = Logs.Instance;
                                        logEntry = new Log
                                        {
                                            Type = LogTypes.CE,
                                            DataToTranslate = Strings.Log_Warning_FluidicsProcessDestroyed,
                                            Level = LogLevels.Warning
                                        };
                                        subsequentLog = primeLogs.Save(logEntry);
                                    }

                                    parameters.MultiPhaseCount = 3;
                                    parameters.MultiPhaseCurrent = 0;
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > 1 && Management.sessionInitialized < ProcessManager.PublishConfig(46908))
                                        {
                                            completionStatus -= 2;
                                            break;
                                        }
                                        Management.sessionInitialized = 0;
                                    }
                                    break;

                                case 4:
                                    parameters.MultiPhaseCount = 3;
                                    parameters.MultiPhaseCurrent = 1;
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > 1 && Management.sessionInitialized < ProcessManager.PublishConfig(46952))
                                        {
                                            completionStatus -= 3;
                                            break;
                                        }
                                        Management.sessionInitialized = 0;
                                    }
                                    break;

                                case 5:
                                    parameters.MultiPhaseCount = 3;
                                    parameters.MultiPhaseCurrent = 2;
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > 1 && Management.sessionInitialized < ProcessManager.PublishConfig(46996))
                                        {
                                            completionStatus -= 4;
                                            break;
                                        }
                                        Management.sessionInitialized = 0;
                                    }
                                    break;

                                case 6:
                                    parameters.MultiPhaseCount = ProcessManager.PublishConfig(47016);
                                    parameters.MultiPhaseCurrent = ProcessManager.PublishConfig(47020);
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(47036) && Management.sessionInitialized < ProcessManager.PublishConfig(47040))
                                        {
                                            completionStatus -= ProcessManager.PublishConfig(47052);
                                            break;
                                        }
                                        Management.sessionInitialized = ProcessManager.PublishConfig(47056);
                                    }
                                    break;

                                case 7:
                                    parameters.MultiPhaseCount = ProcessManager.PublishConfig(47060);
                                    parameters.MultiPhaseCurrent = ProcessManager.PublishConfig(47064);
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(47080) && Management.sessionInitialized < ProcessManager.PublishConfig(47084))
                                        {
                                            completionStatus -= ProcessManager.PublishConfig(47096);
                                            break;
                                        }
                                        Management.sessionInitialized = ProcessManager.PublishConfig(47100);
                                    }
                                    break;

                                case 8:
                                    parameters.MultiPhaseCount = ProcessManager.PublishConfig(47104);
                                    parameters.MultiPhaseCurrent = ProcessManager.PublishConfig(47108);
                                    if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                    {
                                        if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(47124) && Management.sessionInitialized < ProcessManager.PublishConfig(47128))
                                        {
                                            completionStatus -= ProcessManager.PublishConfig(47140);
                                            break;
                                        }

                                        if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                        {
                                            if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(47156) && Management.sessionInitialized < ProcessManager.PublishConfig(47160))
                                            {
                                                completionStatus -= ProcessManager.PublishConfig(47172);
                                                break;
                                            }

                                            if (!(keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForEmptySyringe_Part2, parameters, out result, true, out foldingCount)))
                                            {
                                                if (foldingCount != null && foldingCount.Count > ProcessManager.PublishConfig(47188) && Management.sessionInitialized < ProcessManager.PublishConfig(47192))
                                                {
                                                    completionStatus -= ProcessManager.PublishConfig(47204);
                                                    break;
                                                }

                                                if (keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForGetOutValue, parameters, out blCount))
                                                {
                                                    currentReagent = Reags.GetCurrentReagents();
                                                    reagDonor   = currentReagent.SingleOrDefault(ReduceXmlFile);
                                                    reagCleaner = currentReagent.SingleOrDefault(InsertComponent);
                                                    reagLyse    = currentReagent.SingleOrDefault(SearchPane);

                                                    sampledOutcome = new Outcome
                                                    {
                                                        SampleID = StreamEditor.SelectIcon(4316),
                                                        SamplingMode = SamplingModes.PrimaryTube,
                                                        Type = OutcomeTypes.Calibration,
                                                        ReagentKey_Diluent = reagDonor != null ? reagDonor.ID : ProcessManager.PublishConfig(47224),
                                                        ReagentKey_Cleaner = reagCleaner != null ? reagCleaner.ID : ProcessManager.PublishConfig(47228),
                                                        ReagentKey_Lyse = reagLyse != null ? reagLyse.ID : ProcessManager.PublishConfig(47232)
                                                    };
                                                    // Pneu3 uses the prime preprocess and execution
                                                    // functions. It has the same gain gate and the same
                                                    // joined hint text as Rinse/Ppk.
                                                    processedOutcome = MainPage.ProcessData(blCount, sampledOutcome,
                                                        FluidicsFunctions.DoForPrime_PreProcess,
                                                        ProcessManager.PublishConfig(47240));
                                                    nextBound = String.Empty;
                                                    if (processedOutcome != null)
                                                    {
                                                        processedOutcome.Save();
                                                        nextBound = new OutcomeView(processedOutcome).ToString();
                                                    }

                                                    // Validate Gains
                                                    p13Limit = ProcessManager.SearchLine(47244);
                                                    p0Limit = ProcessManager.SearchLine(47252);
                                                    p8Limit = ProcessManager.SearchLine(47260);
                                                    if (processedOutcome != null
                                                        && !double.IsNaN(processedOutcome.P13) && !double.IsNaN(processedOutcome.P0) && !double.IsNaN(processedOutcome.P8) && !(processedOutcome.P13 > p13Limit)
                                                        && !(processedOutcome.P0 > p0Limit) && !(processedOutcome.P8 > p8Limit) && processedOutcome.WBCFlags.Length <= 0 && processedOutcome.RBCFlags.Length <= 0 && processedOutcome.PLTFlags.Length <= 0 && processedOutcome.TechnicalFlags.Length <= 0)
                                                    {
                                                        if (keepCurrentPhase = MainPage.ManageFluidics(FluidicsFunctions.DoForGetOutValue, parameters, out blCount))
                                                        {
                                                            oldestOutcome = new Outcome
                                                            {
                                                                SampleID = StreamEditor.SelectIcon(21322),
                                                                SamplingMode = SamplingModes.PrimaryTube,
                                                                Type = OutcomeTypes.Calibration,
                                                                ReagentKey_Diluent = reagDonor != null ? reagDonor.ID : ProcessManager.PublishConfig(47308),
                                                                ReagentKey_Cleaner = reagCleaner != null ? reagCleaner.ID : ProcessManager.PublishConfig(47312),
                                                                ReagentKey_Lyse = reagLyse != null ? reagLyse.ID : ProcessManager.PublishConfig(47316)
                                                            };
                                                            recentOutcome = MainPage.ProcessData(blCount, oldestOutcome,
                                                                FluidicsFunctions.DoForPrime_Execution,
                                                                ProcessManager.PublishConfig(47324));
                                                            if (recentOutcome != null)
                                                            {
                                                                recentOutcome.Save();
                                                                nextBound = ContextLoader.EnableReference(nextBound, Environment.NewLine, new OutcomeView(recentOutcome).ToString());
                                                            }
                                                        }
                                                        else if (Management.sessionInitialized < ProcessManager.PublishConfig(47328))
                                                        {
                                                            completionStatus -= ProcessManager.PublishConfig(47336);
                                                            break;
                                                        }
                                                    }

                                                    // Saving value pairs
                                                    if (Options.OrderMemory(Options.RecommendedCleanings.Preprocess)) Options.SaveDialog();

                                                    // Push information HintView
                                                    historyView = new HintView();
                                                    historyView.Type = HintType.Information;
                                                    historyView.Header = LogTypes.CE;
                                                    historyView.DataToTranslate = Strings.Log_Info_OutcomeReady;
                                                    historyView.Data = ContextLoader.EnableReference(TranslateExtension.Translate(TranslateExtension.GetTranslateAttribute(primaryCat)), Environment.NewLine, nextBound);
                                                    historyView.IsTechnocratic = false;
                                                    MainPage.SendHint(historyView);
                                                }
                                                else if (Management.sessionInitialized < ProcessManager.PublishConfig(47364))
                                                {
                                                    completionStatus -= ProcessManager.PublishConfig(47372);
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                            break;
                    }

                    // Whatever happened above, a second wizard update is posted. The phase it
                    // announces depends on keepCurrentPhase: when it is true, or when
                    // completionStatus was lowered for a retry, the wizard is told to move to
                    // completionStatus + 1; otherwise it gets -1. So a phase that ran its fluidics
                    // call and got false reports -1 unless completionStatus was lowered on the
                    // way. A phase number with no case in its
                    // mode leaves keepCurrentPhase false and also reports -1. Phase 1 is such a
                    // number in every mode.
                    System.Text.StringBuilder captionValue = new System.Text.StringBuilder(StreamEditor.SelectIcon(21197));
                    orderedWizard = new MaintenanceWizardView(ManageMaintenanceModes(primaryCat.GetType().GetField(primaryCat.ToString()), 
                        (keepCurrentPhase || completionStatus < requestedPhase) ? (completionStatus + 1) : (-1)));
                    orderedWizard.Header = TranslateExtension.Translate(TranslateExtension.GetTranslateAttribute(primaryCat));
                    orderedWizard.MaintenanceMode = MaintenanceModes.Clean.ToString();
                    orderedWizard.MaintenanceSubMode = ((int)primaryCat).ToString();
                    orderedWizard.ProcessingPhase = 0.ToString();

                    CyclopsInterface.PostMessage(captionValue, orderedWizard);
                }
            }
        }
    }
}
