using System;
using System.Collections.Generic;
using System.Linq;
using Braneza.Charon.Pneumatics;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Management
    {
        /// <summary>
        /// Views the toolbox.
        /// </summary>
        internal static void ShowToolbox()
        {
            // References are fetched once and passed to Evaluate, so the evaluation and the hint
            // describe the same set.
            theFramework.Reference[] references = theFramework.Analysis5Test.GetReferences();
            bool evaluated = theFramework.Analysis5Test.Evaluate(references);
            // The array is sized first and its slots filled by index below. Each index must stay
            // inside the allocated length, or the assignment throws.
            string[] hintData = ImageContext.EnableReference(ProcessManager.PublishConfig(47404));
            hintData[ProcessManager.PublishConfig(47408)] = StreamEditor.SelectIcon(21347);
            // Only this slot depends on the evaluation result. Every other slot holds fixed text,
            // line breaks or the output path.
            hintData[ProcessManager.PublishConfig(47412)] = evaluated ? StreamEditor.SelectIcon(4636) : StreamEditor.SelectIcon(4623);
            hintData[ProcessManager.PublishConfig(47416)] = System.Environment.NewLine;
            hintData[ProcessManager.PublishConfig(47420)] = System.Environment.NewLine;
            hintData[ProcessManager.PublishConfig(47424)] = StreamEditor.SelectIcon(21380);
            // The output path is placed into the hint text as it stands. If the path is null, the
            // slot stays null.
            hintData[ProcessManager.PublishConfig(47428)] = theFramework.Analysis5Test.OutputPath;
            hintData[ProcessManager.PublishConfig(47432)] = StreamEditor.SelectIcon(21411);
            // The hint is built fully before sending, so the main page never receives a
            // half-populated hint.
            HintView hint = new HintView()
            {
                Type = (HintType)ProcessManager.PublishConfig(47392),
                Header = (LogTypes)ProcessManager.PublishConfig(47396),
                DataToTranslate = (Strings)ProcessManager.PublishConfig(47400),
                Data = AssemblyType.EnableReference(hintData),
                IsTechnocratic = ProcessManager.PublishConfig(47436) != 0
            };
            // Sending is the last step. If any earlier step throws, no hint is shown.
            MainPage.SendHint(hint);
        }


        /// <summary>
        /// Removes the server.
        /// </summary>
        /// <param name="configuration">The configuration string.</param>
        internal static void RemoveServer(string configuration)
        {
            // The separator array is created by length and then filled by index. The split below
            // uses only the characters placed here.
            char[] separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(47440));
            separators[ProcessManager.PublishConfig(47444)] = (char)ProcessManager.PublishConfig(47448);
            // Split keeps empty entries, so consecutive separators yield empty strings. These can
            // reach the predicate.
            string[] entries = configuration.Split(separators);
            // The predicate delegate is cached in a static field on first use and reused on later
            // calls, avoiding a new allocation each time.
            if (currentAddress == null)
                currentAddress = new Func<string, bool>(UpdateOptions);
            // SingleOrDefault returns null when no entry matches. It throws
            // InvalidOperationException when more than one entry matches, so duplicate server
            // entries abort the method.
            string serverEntry = entries.SingleOrDefault(currentAddress);
            // Leaves early depending on whether a matching entry was found. No message is posted
            // on that path.
            if ((string.IsNullOrEmpty(serverEntry) ? 1 : 0) != ProcessManager.PublishConfig(47452))
                return;
            // The value starts a fixed offset past the marker. If the marker is missing, IndexOf
            // gives -1 and the offset is applied to -1, so the substring start can be wrong or out
            // of range.
            string serverType = serverEntry.Substring(serverEntry.IndexOf(StreamEditor.SelectIcon(12748)) + ProcessManager.PublishConfig(47456));
            // Server types are matched by comparison against fixed text. A type matching neither
            // branch posts nothing.
            if (EmulatorTable.EnableReference(serverType, StreamEditor.SelectIcon(875)))
            {
                // Header, detail and finish messages are posted in this order. The receiver sees
                // them in sequence, so the order must be kept.
                System.Text.StringBuilder headerTarget = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
                UIData headerData = new UIData()
                {
                    ID = (UIDataIDs)ProcessManager.PublishConfig(47460),
                    DataMain = StreamEditor.SelectIcon(20989),
                    DataSub = ((UIItemTypes)ProcessManager.PublishConfig(47464)).ToString(),
                    DataDetail = StreamEditor.SelectIcon(1066)
                };
                CyclopsInterface.PostMessage<UIData>(headerTarget, headerData);
                System.Text.StringBuilder detailTarget = new System.Text.StringBuilder(StreamEditor.SelectIcon(21010));
                UIData detailData = new UIData()
                {
                    ID = (UIDataIDs)ProcessManager.PublishConfig(47468),
                    DataMain = StreamEditor.SelectIcon(21029),
                    DataSub = ((UIItemTypes)ProcessManager.PublishConfig(47472)).ToString(),
                    DataDetail = StreamEditor.SelectIcon(21058)
                };
                CyclopsInterface.PostMessage<UIData>(detailTarget, detailData);
                System.Text.StringBuilder finishTarget = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
                UIData finishData = new UIData()
                {
                    ID = (UIDataIDs)ProcessManager.PublishConfig(47476),
                    DataMain = StreamEditor.SelectIcon(21109),
                };
                CyclopsInterface.PostMessage<UIData>(finishTarget, finishData);
                // Returns explicitly, so the second comparison is never evaluated once the first
                // type matched.
                return;
            }
            else if (EmulatorTable.EnableReference(serverType, StreamEditor.SelectIcon(2650)))
            {
                System.Text.StringBuilder headerTarget = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
                UIData headerData = new UIData()
                {
                    ID = (UIDataIDs)ProcessManager.PublishConfig(47480),
                    DataMain = StreamEditor.SelectIcon(20989),
                    DataSub = ((UIItemTypes)ProcessManager.PublishConfig(47484)).ToString(),
                    DataDetail = StreamEditor.SelectIcon(1066),
                };
                CyclopsInterface.PostMessage<UIData>(headerTarget, headerData);
                System.Text.StringBuilder detailTarget = new System.Text.StringBuilder(StreamEditor.SelectIcon(21010));
                UIData detailData = new UIData()
                {
                    ID = (UIDataIDs)ProcessManager.PublishConfig(47488),
                    DataMain = StreamEditor.SelectIcon(21029),
                    DataSub = ((UIItemTypes)ProcessManager.PublishConfig(47492)).ToString(),
                    DataDetail = StreamEditor.SelectIcon(21424),
                };
                CyclopsInterface.PostMessage<UIData>(detailTarget, detailData);
                System.Text.StringBuilder finishTarget = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
                UIData finishData = new UIData()
                {
                    ID = (UIDataIDs)ProcessManager.PublishConfig(47496),
                    DataMain = StreamEditor.SelectIcon(21109),
                };
                CyclopsInterface.PostMessage<UIData>(finishTarget, finishData);
            }
        }

        /// <summary>
        /// Tests the text file.
        /// </summary>
        /// <param name="configuration">The configuration string.</param>
        internal static void TestTextFile(string configuration)
        {
            // The mode is looked up first, then the phase. Each lookup splits the configuration
            // string again with its own separator set.
            char[] separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(47500));
            separators[ProcessManager.PublishConfig(47504)] = (char)ProcessManager.PublishConfig(47508);
            string[] modeEntries = configuration.Split(separators);
            // Cached predicate delegate, created once per process like the one in RemoveServer.
            if (fontPosition == null)
                fontPosition = new Func<string, bool>(AttachServer);
            // Duplicate mode entries make SingleOrDefault throw. A missing entry leads to the
            // early return below.
            string modeEntry = modeEntries.SingleOrDefault(fontPosition);
            if ((string.IsNullOrEmpty(modeEntry) ? 1 : 0) != ProcessManager.PublishConfig(47512))
                return;
            // Enum.Parse throws ArgumentException when the text names no member of the enum.
            // Whether case is ignored depends on the last argument.
            Braneza.Charon.Pneumatics.MaintenanceOtherModes mode = (Braneza.Charon.Pneumatics.MaintenanceOtherModes)Enum.Parse(Type.GetTypeFromHandle(TemplateDesigner.EnableReference()), modeEntry.Substring(modeEntry.IndexOf(StreamEditor.SelectIcon(12748)) + ProcessManager.PublishConfig(47516)), ProcessManager.PublishConfig(47520) != 0);
            // The separators are rebuilt rather than reused, so the phase lookup can split on
            // different characters than the mode lookup.
            separators = OptionsSerializer.EnableReference(ProcessManager.PublishConfig(47524));
            separators[ProcessManager.PublishConfig(47528)] = (char)ProcessManager.PublishConfig(47532);
            string[] phaseEntries = configuration.Split(separators);
            if (cancelCollection == null)
                cancelCollection = new Func<string, bool>(FindDirectory);
            // Same single-match rule as the mode lookup: duplicate phase entries throw.
            string phaseEntry = phaseEntries.SingleOrDefault(cancelCollection);
            if ((string.IsNullOrEmpty(phaseEntry) ? 1 : 0) != ProcessManager.PublishConfig(47536))
                return;
            // int.Parse throws FormatException on non-numeric text and OverflowException on values
            // outside the int range.
            int phase = int.Parse(phaseEntry.Substring(phaseEntry.IndexOf(StreamEditor.SelectIcon(12748)) + ProcessManager.PublishConfig(47540)));
            System.Text.StringBuilder startTarget = new System.Text.StringBuilder(StreamEditor.SelectIcon(21197));
            // The start view is posted before any fluidics work. The screen therefore shows the
            // wizard step even if the step later fails or throws.
            MaintenanceWizardView startView = new MaintenanceWizardView(ManageMaintenanceModes(mode.GetType().GetField(mode.ToString()), ProcessManager.PublishConfig(47544)))
            {
                // The header comes from the translate attribute on the enum member, so each mode
                // needs that attribute.
                Header = Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.TranslateExtension.GetTranslateAttribute(mode)),
                MaintenanceMode = ((MaintenanceModes)ProcessManager.PublishConfig(47548)).ToString(),
                MaintenanceSubMode = ((int)mode).ToString(),
                ProcessingPhase = phase.ToString()
            };
            CyclopsInterface.PostMessage<MaintenanceWizardView>(startTarget, startView);
            // One parameter object is shared by every call in the chosen step. Fields set for an
            // earlier call stay set for later ones unless overwritten.
            Braneza.Charon.Pneumatics.FluidicsInParameter parameter = new Braneza.Charon.Pneumatics.FluidicsInParameter();
            parameter.IsService = ProcessManager.PublishConfig(47552) != 0;
            // Preset outcome. Phases not handled by any case below keep this value, and it drives
            // the end view.
            bool success = ProcessManager.PublishConfig(47556) != 0;
            Braneza.Charon.Pneumatics.FluidicsOutParameter result;
            List<int> failedSensors;
            switch (mode)
            {
                case Braneza.Charon.Pneumatics.MaintenanceOtherModes.BATTERY:
                    // Phases are matched relative to an offset. Case 1 is absent, so that relative
                    // phase does nothing and keeps the preset outcome.
                    switch (phase - ProcessManager.PublishConfig(47560))
                    {
                        case 0:
                            // The second function is checked only when the first is executable.
                            // Otherwise a fixed value decides.
                            bool executable = MainPage.IsExecutable((FluidicsFunctions)ProcessManager.PublishConfig(47564))
                                ? (MainPage.IsExecutable((FluidicsFunctions)ProcessManager.PublishConfig(47568)) ? 1 : 0) == ProcessManager.PublishConfig(47572)
                                : ProcessManager.PublishConfig(47576) != 0;
                            // This case chooses the next phase rather than running fluidics. The
                            // end view below then derives the phase it shows from this value.
                            phase = executable ? ProcessManager.PublishConfig(47584) : ProcessManager.PublishConfig(47580);
                            success = ProcessManager.PublishConfig(47588) != 0;
                            break;
                        case 2:
                            // The second call runs only when the first result differs from the
                            // expected value, acting as a fallback.
                            success = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(47592), parameter, out result, ProcessManager.PublishConfig(47596) != 0);
                            if ((success ? 1 : 0) != ProcessManager.PublishConfig(47600))
                                success = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(47604), parameter, out result, ProcessManager.PublishConfig(47608) != 0);
                            break;
                        case 3:
                            // The log entry is written before the run, so it is recorded even if
                            // the run fails.
                            Braneza.Hephaestus.Data.Logs.Instance.Save(new Braneza.Hephaestus.Data.Log()
                            {
                                Type = (LogTypes)ProcessManager.PublishConfig(47612),
                                DataToTranslate = (Strings)ProcessManager.PublishConfig(47616),
                                Level = (LogLevels)ProcessManager.PublishConfig(47620)
                            });
                            parameter.IgnoreReagentSensors = ProcessManager.PublishConfig(47624) != 0;
                            parameter.MultiPhaseCount = ProcessManager.PublishConfig(47628);
                            parameter.MultiPhaseCurrent = ProcessManager.PublishConfig(47632);
                            parameter.VAR00 = (byte)ProcessManager.PublishConfig(47636);
                            success = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(47640), parameter, out result);
                            break;
                        case 4:
                            parameter.MultiPhaseCount = ProcessManager.PublishConfig(47644);
                            parameter.MultiPhaseCurrent = ProcessManager.PublishConfig(47648);
                            // This overload also reports which sensors failed. failedSensors may
                            // be null.
                            success = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(47652), parameter, out result, ProcessManager.PublishConfig(47656) != 0, out failedSensors);
                            if ((success ? 1 : 0) != ProcessManager.PublishConfig(47660))
                            {
                                // The null and count check comes before Contains, so a null or
                                // short list falls back to a fixed retry decision.
                                bool retry = (failedSensors != null && failedSensors.Count > ProcessManager.PublishConfig(47664))
                                    ? (failedSensors.Contains(ProcessManager.PublishConfig(47668)) ? 1 : 0) == ProcessManager.PublishConfig(47672)
                                    : ProcessManager.PublishConfig(47676) != 0;
                                if (!retry)
                                {
                                    // Without a retry, the phase is overwritten and the case left.
                                    // The end view then uses this phase.
                                    phase = ProcessManager.PublishConfig(47680);
                                    break;
                                }
                                parameter.MultiPhaseCount = ProcessManager.PublishConfig(47684);
                                parameter.MultiPhaseCurrent = ProcessManager.PublishConfig(47688);
                                parameter.IgnoreReagentSensors = ProcessManager.PublishConfig(47692) != 0;
                                // The retry reuses the same parameter object with the phase
                                // counters and sensor flag replaced.
                                success = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(47696), parameter, out result);
                            }
                            break;
                        case 5:
                            parameter.IgnoreReagentSensors = ProcessManager.PublishConfig(47700) != 0;
                            parameter.MultiPhaseCount = ProcessManager.PublishConfig(47704);
                            parameter.MultiPhaseCurrent = ProcessManager.PublishConfig(47708);
                            parameter.VAR00 = (byte)ProcessManager.PublishConfig(47712);
                            success = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(47716), parameter, out result);
                            if ((success ? 1 : 0) != ProcessManager.PublishConfig(47720))
                            {
                                // A second attempt follows a failed first one. The log and the
                                // done message only come after both attempts.
                                success = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(47724), parameter, out result);
                                if ((success ? 1 : 0) != ProcessManager.PublishConfig(47728))
                                {
                                    Braneza.Hephaestus.Data.Logs.Instance.Save(new Braneza.Hephaestus.Data.Log()
                                    {
                                        Type = (LogTypes)ProcessManager.PublishConfig(47732),
                                        DataToTranslate = (Strings)ProcessManager.PublishConfig(47736),
                                        Level = (LogLevels)(EmulatorTable.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(SettingNames)ProcessManager.PublishConfig(47740)].Value, StreamEditor.SelectIcon(885)) ? ProcessManager.PublishConfig(47748) : ProcessManager.PublishConfig(47744))
                                    });
                                    System.Text.StringBuilder doneTarget = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
                                    UIData doneData = new UIData()
                                    {
                                        ID = (UIDataIDs)ProcessManager.PublishConfig(47752),
                                        DataMain = StreamEditor.SelectIcon(21475),
                                    };
                                    CyclopsInterface.PostMessage<UIData>(doneTarget, doneData);
                                }
                            }
                            break;
                    }
                    break;
                case Braneza.Charon.Pneumatics.MaintenanceOtherModes.FILE:
                    // MultiPhaseCount is set before the phase switch, so every FILE phase,
                    // including case 0, sends this count unless a case overwrites it.
                    parameter.MultiPhaseCount = ProcessManager.PublishConfig(47756);
                    switch (phase - ProcessManager.PublishConfig(47760))
                    {
                        case 0:
                            // Both functions must be executable before the third is checked.
                            // Otherwise a fixed value decides.
                            bool executable = (MainPage.IsExecutable((FluidicsFunctions)ProcessManager.PublishConfig(47764)) && MainPage.IsExecutable((FluidicsFunctions)ProcessManager.PublishConfig(47768)))
                                ? (MainPage.IsExecutable((FluidicsFunctions)ProcessManager.PublishConfig(47772)) ? 1 : 0) == ProcessManager.PublishConfig(47776)
                                : ProcessManager.PublishConfig(47780) != 0;
                            phase = executable ? ProcessManager.PublishConfig(47788) : ProcessManager.PublishConfig(47784);
                            success = ProcessManager.PublishConfig(47792) != 0;
                            break;
                        case 2:
                            // Up to three calls are made in a chain. Each one runs only when the
                            // previous result differs from the expected value.
                            success = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(47796), parameter, out result, ProcessManager.PublishConfig(47800) != 0);
                            if ((success ? 1 : 0) != ProcessManager.PublishConfig(47804))
                            {
                                success = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(47808), parameter, out result, ProcessManager.PublishConfig(47812) != 0);
                                if ((success ? 1 : 0) != ProcessManager.PublishConfig(47816))
                                    success = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(47820), parameter, out result, ProcessManager.PublishConfig(47824) != 0);
                            }
                            break;
                        case 3:
                            Braneza.Hephaestus.Data.Logs.Instance.Save(new Braneza.Hephaestus.Data.Log()
                            {
                                Type = (LogTypes)ProcessManager.PublishConfig(47828),
                                DataToTranslate = (Strings)ProcessManager.PublishConfig(47832),
                                Level = (LogLevels)ProcessManager.PublishConfig(47836)
                            });

                            // The outcome is preset before the multi-step run. Each step below
                            // overwrites it or leaves the case early.
                            success = ProcessManager.PublishConfig(47840) != 0;
                            parameter.MultiPhaseCount = ProcessManager.PublishConfig(47844);
                            parameter.MultiPhaseCurrent = ProcessManager.PublishConfig(47848);
                            parameter.VAR04 = (byte)ProcessManager.PublishConfig(47852);
                            parameter.VAR01 = (byte)ProcessManager.PublishConfig(47856);
                            parameter.VAR00 = (byte)ProcessManager.PublishConfig(47860);
                            // The first step's result is kept separately and compared later with
                            // the outcome of the third step.
                            bool firstResult = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(47864), parameter, out result, ProcessManager.PublishConfig(47868) != 0, out failedSensors, ProcessManager.PublishConfig(47872) != 0);

                            // This compares object references, not values. Only the exact instance
                            // held by ToolboxInvoker skips the exit-code checks.
                            if ((object)result != (object)ToolboxInvoker.sessionInitialized)
                            {
                                // The exit code is checked against two specific values, each
                                // recording a fluidics state, and then against a threshold. Only
                                // the threshold branch stops the sequence.
                                if (((int)result.ExitCode == ProcessManager.PublishConfig(47876) ? 1 : 0) != ProcessManager.PublishConfig(47880))
                                    Options.GenerateMemory((Options.FluidicsState)ProcessManager.PublishConfig(47884), ProcessManager.PublishConfig(47888) != 0);
                                else if (((int)result.ExitCode == ProcessManager.PublishConfig(47892) ? 1 : 0) != ProcessManager.PublishConfig(47896))
                                    Options.GenerateMemory((Options.FluidicsState)ProcessManager.PublishConfig(47900), ProcessManager.PublishConfig(47904) != 0);
                                else if (((int)result.ExitCode > ProcessManager.PublishConfig(47908) ? 1 : 0) != ProcessManager.PublishConfig(47912))
                                {
                                    success = ProcessManager.PublishConfig(47916) != 0;
                                    // Leaving here ends the whole case. The later steps, the final
                                    // log and the done message are skipped, while the end view
                                    // after the switch is still posted.
                                    break;
                                }
                            }
                            // Only the current phase and byte fields change between steps.
                            // MultiPhaseCount stays as set at the start of the case.
                            parameter.MultiPhaseCurrent = ProcessManager.PublishConfig(47920);
                            parameter.VAR04 = (byte)ProcessManager.PublishConfig(47924);
                            parameter.VAR01 = (byte)ProcessManager.PublishConfig(47928);
                            parameter.VAR00 = (byte)ProcessManager.PublishConfig(47932);
                            // The second step's result is kept for a later comparison, like the
                            // first.
                            bool secondResult = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(47936), parameter, out result, ProcessManager.PublishConfig(47940) != 0, out failedSensors, ProcessManager.PublishConfig(47944) != 0);

                            if ((object)result != (object)ToolboxInvoker.sessionInitialized)
                            {
                                if (((int)result.ExitCode == ProcessManager.PublishConfig(47948) ? 1 : 0) != ProcessManager.PublishConfig(47952))
                                    Options.GenerateMemory((Options.FluidicsState)ProcessManager.PublishConfig(47956), ProcessManager.PublishConfig(47960) != 0);
                                else if (((int)result.ExitCode == ProcessManager.PublishConfig(47964) ? 1 : 0) != ProcessManager.PublishConfig(47968))
                                    Options.GenerateMemory((Options.FluidicsState)ProcessManager.PublishConfig(47972), ProcessManager.PublishConfig(47976) != 0);
                                else if (((int)result.ExitCode > ProcessManager.PublishConfig(47980) ? 1 : 0) != ProcessManager.PublishConfig(47984))
                                {
                                    success = ProcessManager.PublishConfig(47988) != 0;
                                    break;
                                }
                            }
                            parameter.MultiPhaseCurrent = ProcessManager.PublishConfig(47992);
                            // Here success is overwritten directly, so an early exit after this
                            // step reports this step's outcome.
                            success = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(47996), parameter, out result, ProcessManager.PublishConfig(48000) != 0, out failedSensors, ProcessManager.PublishConfig(48004) != 0);

                            if ((object)result != (object)ToolboxInvoker.sessionInitialized)
                            {
                                if (((int)result.ExitCode == ProcessManager.PublishConfig(48008) ? 1 : 0) != ProcessManager.PublishConfig(48012))
                                    Options.GenerateMemory((Options.FluidicsState)ProcessManager.PublishConfig(48016), ProcessManager.PublishConfig(48020) != 0);
                                else if (((int)result.ExitCode == ProcessManager.PublishConfig(48024) ? 1 : 0) != ProcessManager.PublishConfig(48028))
                                    Options.GenerateMemory((Options.FluidicsState)ProcessManager.PublishConfig(48032), ProcessManager.PublishConfig(48036) != 0);
                                else if (((int)result.ExitCode > ProcessManager.PublishConfig(48040) ? 1 : 0) != ProcessManager.PublishConfig(48044))
                                {
                                    success = ProcessManager.PublishConfig(48048) != 0;
                                    break;
                                }
                            }
                            parameter.MultiPhaseCurrent = ProcessManager.PublishConfig(48052);
                            parameter.VAR04 = (byte)ProcessManager.PublishConfig(48056);
                            parameter.VAR01 = (byte)ProcessManager.PublishConfig(48060);
                            parameter.VAR00 = (byte)ProcessManager.PublishConfig(48064);
                            success = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(48068), parameter, out result, ProcessManager.PublishConfig(48072) != 0, out failedSensors, ProcessManager.PublishConfig(48076) != 0);

                            if ((object)result != (object)ToolboxInvoker.sessionInitialized)
                            {
                                if (((int)result.ExitCode == ProcessManager.PublishConfig(48080) ? 1 : 0) != ProcessManager.PublishConfig(48084))
                                    Options.GenerateMemory((Options.FluidicsState)ProcessManager.PublishConfig(48088), ProcessManager.PublishConfig(48092) != 0);
                                else if (((int)result.ExitCode == ProcessManager.PublishConfig(48096) ? 1 : 0) != ProcessManager.PublishConfig(48100))
                                    Options.GenerateMemory((Options.FluidicsState)ProcessManager.PublishConfig(48104), ProcessManager.PublishConfig(48108) != 0);
                                else if (((int)result.ExitCode > ProcessManager.PublishConfig(48112) ? 1 : 0) != ProcessManager.PublishConfig(48116))
                                {
                                    success = ProcessManager.PublishConfig(48120) != 0;
                                    break;
                                }
                            }
                            // A fluidics state is recorded only when the step's outcome differs
                            // from the first step's outcome. The recorded value is the newer
                            // outcome.
                            if (firstResult != success)
                                Options.GenerateMemory((Options.FluidicsState)ProcessManager.PublishConfig(48124), success);
                            parameter.MultiPhaseCurrent = ProcessManager.PublishConfig(48128);
                            parameter.VAR04 = (byte)ProcessManager.PublishConfig(48132);
                            parameter.VAR01 = (byte)ProcessManager.PublishConfig(48136);
                            parameter.VAR00 = (byte)ProcessManager.PublishConfig(48140);
                            // Only this step sets VAR02. Any call after it would inherit that
                            // value through the shared parameter.
                            parameter.VAR02 = (byte)ProcessManager.PublishConfig(48144);
                            success = MainPage.ManageFluidics((FluidicsFunctions)ProcessManager.PublishConfig(48148), parameter, out result, ProcessManager.PublishConfig(48152) != 0, out failedSensors, ProcessManager.PublishConfig(48156) != 0);

                            if ((object)result != (object)ToolboxInvoker.sessionInitialized)
                            {
                                if (((int)result.ExitCode == ProcessManager.PublishConfig(48160) ? 1 : 0) != ProcessManager.PublishConfig(48164))
                                    Options.GenerateMemory((Options.FluidicsState)ProcessManager.PublishConfig(48168), ProcessManager.PublishConfig(48172) != 0);
                                else if (((int)result.ExitCode == ProcessManager.PublishConfig(48176) ? 1 : 0) != ProcessManager.PublishConfig(48180))
                                    Options.GenerateMemory((Options.FluidicsState)ProcessManager.PublishConfig(48184), ProcessManager.PublishConfig(48188) != 0);
                                else if (((int)result.ExitCode > ProcessManager.PublishConfig(48192) ? 1 : 0) != ProcessManager.PublishConfig(48196))
                                {
                                    success = ProcessManager.PublishConfig(48200) != 0;
                                    break;
                                }
                            }
                            // Same rule as above, this time comparing against the second step's
                            // outcome.
                            if (secondResult != success)
                                Options.GenerateMemory((Options.FluidicsState)ProcessManager.PublishConfig(48204), success);
                            // The completion log and the done message are reached only when no
                            // step hit a threshold break.
                            Braneza.Hephaestus.Data.Logs.Instance.Save(new Braneza.Hephaestus.Data.Log()
                            {
                                Type = (LogTypes)ProcessManager.PublishConfig(48208),
                                DataToTranslate = (Strings)ProcessManager.PublishConfig(48212),
                                Level = (LogLevels)(EmulatorTable.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[(SettingNames)ProcessManager.PublishConfig(48216)].Value, StreamEditor.SelectIcon(885)) ? ProcessManager.PublishConfig(48224) : ProcessManager.PublishConfig(48220))
                            });
                            System.Text.StringBuilder doneTarget = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
                            UIData doneData = new UIData()
                            {
                                ID = (UIDataIDs)ProcessManager.PublishConfig(48228),
                                DataMain = StreamEditor.SelectIcon(21475),
                            };
                            CyclopsInterface.PostMessage<UIData>(doneTarget, doneData);
                            break;
                    }
                    break;
            }
            System.Text.StringBuilder endTarget = new System.Text.StringBuilder(StreamEditor.SelectIcon(21197));
            // On success the shown phase is the current phase plus an offset. On failure it is a
            // fixed phase. Case 0 and the retry path have already changed phase, so they move the
            // wizard differently.
            MaintenanceWizardView endView = new MaintenanceWizardView(ManageMaintenanceModes(mode.GetType().GetField(mode.ToString()), success ? phase + ProcessManager.PublishConfig(48236) : ProcessManager.PublishConfig(48232)))
            {
                Header = Braneza.Thalia.Globalization.TranslateExtension.Translate(Braneza.Thalia.Globalization.TranslateExtension.GetTranslateAttribute(mode)),
                MaintenanceMode = ((MaintenanceModes)ProcessManager.PublishConfig(48240)).ToString(),
                MaintenanceSubMode = ((int)mode).ToString(),
                ProcessingPhase = ProcessManager.PublishConfig(48244).ToString()
            };
            // The end view is posted on every path that gets past the two early returns, including
            // failed and early-exited steps.
            CyclopsInterface.PostMessage<MaintenanceWizardView>(endTarget, endView);
        }

        /// <summary>
        /// Removes the solution.
        /// </summary>
        /// <param name="configXPath">The configuration string.</param>
        internal static void RemoveSolution(string configXPath)
        {
        }


        /// <summary>
        /// Returns the member name only. Declaring type and namespace are not part of the result.
        /// </summary>
        private static string PublishFile(System.Reflection.MemberInfo member)
        {
            return member.Name;
        }

        private static string ExitAddin(string first, string second)
        {
            // Joins the two strings with a fixed separator between them, in the given order.
            return ContextLoader.EnableReference(first, StreamEditor.SelectIcon(13346), second);
        }

        private static string ViewDirectory(System.Reflection.MemberInfo member)
        {
            return member.Name;
        }

        private static string LoadNode(string first, string second)
        {
            return ContextLoader.EnableReference(first, StreamEditor.SelectIcon(13346), second);
        }

        private static string ReplaceResource(System.Reflection.MemberInfo member)
        {
            return member.Name;
        }

        private static string IncreaseControl(string first, string second)
        {
            return ContextLoader.EnableReference(first, StreamEditor.SelectIcon(13346), second);
        }

        private static string ProcessComponent(System.Reflection.MemberInfo member)
        {
            return member.Name;
        }

        private static string ConnectBitmap(string first, string second)
        {
            return ContextLoader.EnableReference(first, StreamEditor.SelectIcon(13346), second);
        }

        private static string RegisterView(System.Reflection.MemberInfo member)
        {
            return member.Name;
        }
    }
}
