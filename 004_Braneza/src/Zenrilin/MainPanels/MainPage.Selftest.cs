using Braneza.Thalia.Globalization;

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// Runs one step of the instrument self-test and records its outcome.
    /// </summary>
    public static partial class MainPage
    {
        /// <summary>
        /// Runs self-test step parentTimer (0 to 18) and returns Passed or Failed. Any other value posts
        /// the finish marker and returns Passed without writing a result property. Every step that
        /// throws is caught below, marked as failed and reported as Failed.
        /// </summary>
        internal static TestState OpenConfig(ref Braneza.Zenrilin.User_Interface.SelftestView sessionInitialized,
            int parentTimer)
        {
            string keyPrefix = "MAM";
            // The key and the result property name are both "MAM" plus the step number, so step 3
            // gives "MAM3". SelftestView needs a string property with that name for every step
            // from 0 to 18.
            string messageKey = keyPrefix + System.Convert.ToString(parentTimer + 0);
            Braneza.Zenrilin.User_Interface.UIData startData = new Braneza.Zenrilin.User_Interface.UIData()
            {
                ID = Braneza.Zenrilin.User_Interface.UIDataIDs.TimerData,
                DataMain = "\x87"
            };
            // The start marker goes out before the switch, so the screen gets it for every step,
            // including the finish branch.
            PostSelftestMessage(messageKey, startData);
            // Looked up once, before the step runs, so both the pass path and the fail path write
            // to the same property.
            System.Reflection.PropertyInfo resultProperty = typeof(Braneza.Zenrilin.User_Interface.SelftestView).
                GetProperty("MAM" + System.Convert.ToString(parentTimer + 0));
            TestState result;
            try
            {
                bool check;
                TestState state;
                switch (parentTimer)
                {
                    // Steps 0 to 5 share one pattern, each with its own position and control byte.
                    // A blank move runs, then a reagent move on the same parameter object. The
                    // step's Move flag is set only after both moves return.
                    case 0:
                        // The position is split big-endian into VAR04 (high) and VAR05 (low). For
                        // 121 that gives VAR04 = 0 and VAR05 = 121.
                        int position = 121;
                        byte control = 0xA0;
                        byte speed = 0x64;
                        Braneza.Charon.Pneumatics.FluidicsInParameter moveParameter = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                        {
                            VAR04 = (byte)(position >> 8 & 0xFF),
                            VAR05 = (byte)((position & 0xFF) << 0),
                            VAR07 = speed
                        };
                        // Bit 0 of the control byte is set for the blank move. For 0xA0 this sends
                        // 0xA1.
                        moveParameter.VAR06 = (byte)(control | 1);
                        moveParameter.VAR01 = 1;
                        moveParameter.VAR02 = 5;
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Sample,
                            Braneza.Thalia.Globalization.Strings.FI_BlankMove);
                        AttachPath(Braneza.Charon.Pneumatics.FluidicsFunctions.MoveSV, moveParameter);
                        // Only VAR06 changes between the two moves: bit 0 is cleared, so 0xA0 is
                        // sent as 0xA0. Position, speed, VAR01 and VAR02 carry over from the blank
                        // move.
                        moveParameter.VAR06 = (byte)(control & ~1);
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Sample,
                            Braneza.Thalia.Globalization.Strings.FI_ReagentMove);
                        AttachPath(Braneza.Charon.Pneumatics.FluidicsFunctions.MoveSV, moveParameter);
                        sessionInitialized.FI_Move = true;
                        break;
                    case 1:
                        position = 117;
                        control = 0x88;
                        speed = 0x64;
                        moveParameter = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                        {
                            VAR04 = (byte)(position >> 8 & 0xFF),
                            VAR05 = (byte)((position & 0xFF) << 0),
                            VAR07 = speed
                        };
                        moveParameter.VAR06 = (byte)(control | 1);
                        moveParameter.VAR01 = 1;
                        moveParameter.VAR02 = 5;
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Sample,
                            Braneza.Thalia.Globalization.Strings.BI_BlankMove);
                        AttachPath(Braneza.Charon.Pneumatics.FluidicsFunctions.MoveSV, moveParameter);
                        moveParameter.VAR06 = (byte)(control & ~1);
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Sample,
                            Braneza.Thalia.Globalization.Strings.BI_ReagentMove);
                        AttachPath(Braneza.Charon.Pneumatics.FluidicsFunctions.MoveSV, moveParameter);
                        sessionInitialized.BI_Move = true;
                        break;
                    case 2:
                        position = 119;
                        control = 0xF0;
                        speed = 0x64;
                        moveParameter = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                        {
                            VAR04 = (byte)(position >> 8 & 0xFF),
                            VAR05 = (byte)((position & 0xFF) << 0),
                            VAR07 = speed
                        };
                        moveParameter.VAR06 = (byte)(control | 1);
                        moveParameter.VAR01 = 1;
                        moveParameter.VAR02 = 5;
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Sample,
                            Braneza.Thalia.Globalization.Strings.RI_BlankMove);
                        AttachPath(Braneza.Charon.Pneumatics.FluidicsFunctions.MoveSV, moveParameter);
                        moveParameter.VAR06 = (byte)(control & ~1);
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Sample,
                            Braneza.Thalia.Globalization.Strings.RI_ReagentMove);
                        AttachPath(Braneza.Charon.Pneumatics.FluidicsFunctions.MoveSV, moveParameter);
                        sessionInitialized.RI_Move = true;
                        break;
                    case 3:
                        position = 122;
                        control = 0x80;
                        speed = 0x64;
                        moveParameter = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                        {
                            VAR04 = (byte)(position >> 8 & 0xFF),
                            VAR05 = (byte)((position & 0xFF) << 0),
                            VAR07 = speed
                        };
                        moveParameter.VAR06 = (byte)(control | 1);
                        moveParameter.VAR01 = 1;
                        moveParameter.VAR02 = 5;
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Sample,
                            Braneza.Thalia.Globalization.Strings.LI_BlankMove);
                        AttachPath(Braneza.Charon.Pneumatics.FluidicsFunctions.MoveSV, moveParameter);
                        moveParameter.VAR06 = (byte)(control & ~1);
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Sample,
                            Braneza.Thalia.Globalization.Strings.LI_ReagentMove);
                        AttachPath(Braneza.Charon.Pneumatics.FluidicsFunctions.MoveSV, moveParameter);
                        sessionInitialized.LI_Move = true;
                        break;
                    case 4:
                        position = 118;
                        control = 0x84;
                        speed = 0x64;
                        moveParameter = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                        {
                            VAR04 = (byte)(position >> 8 & 0xFF),
                            VAR05 = (byte)((position & 0xFF) << 0),
                            VAR07 = speed
                        };
                        moveParameter.VAR06 = (byte)(control | 1);
                        moveParameter.VAR01 = 1;
                        moveParameter.VAR02 = 5;
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Sample,
                            Braneza.Thalia.Globalization.Strings.SI_BlankMove);
                        AttachPath(Braneza.Charon.Pneumatics.FluidicsFunctions.MoveSV, moveParameter);
                        moveParameter.VAR06 = (byte)(control & ~1);
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Sample,
                            Braneza.Thalia.Globalization.Strings.SI_ReagentMove);
                        AttachPath(Braneza.Charon.Pneumatics.FluidicsFunctions.MoveSV, moveParameter);
                        sessionInitialized.SI_Move = true;
                        break;
                    case 5:
                        position = 120;
                        control = 0x85;
                        speed = 0x64;
                        moveParameter = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                        {
                            VAR04 = (byte)(position >> 8 & 0xFF),
                            VAR05 = (byte)((position & 0xFF) << 0),
                            VAR07 = speed
                        };
                        moveParameter.VAR06 = (byte)(control | 1);
                        moveParameter.VAR01 = 1;
                        moveParameter.VAR02 = 5;
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Sample,
                            Braneza.Thalia.Globalization.Strings.MI_BlankMove);
                        AttachPath(Braneza.Charon.Pneumatics.FluidicsFunctions.MoveSV, moveParameter);
                        moveParameter.VAR06 = (byte)(control & ~1);
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Sample,
                            Braneza.Thalia.Globalization.Strings.MI_ReagentMove);
                        AttachPath(Braneza.Charon.Pneumatics.FluidicsFunctions.MoveSV, moveParameter);
                        sessionInitialized.MI_Move = true;
                        break;
                    // Two valve positions are tested: VAR04 = 0 for the 65 move and VAR04 = 1 for
                    // the 0 move. Each encoder pair is read straight after its move and stored as
                    // "first/second", for example "1200/1198".
                    case 6:
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Move,
                            Braneza.Thalia.Globalization.Strings.TimerData);
                        Braneza.Charon.Pneumatics.FluidicsInParameter svPosition65 = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                        {
                            VAR04 = 0
                        };
                        Braneza.Charon.Pneumatics.Fluidics.DoTestSVPos(svPosition65);
                        sessionInitialized.SV_Move65 = true;
                        uint encoder65First, encoder65Second;
                        Braneza.Charon.Pneumatics.Fluidics.GetEncoderValues(out encoder65First, out encoder65Second);
                        sessionInitialized.SV_Encoder65 = encoder65First.ToString() + "/" + encoder65Second.ToString();
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Move,
                            Braneza.Thalia.Globalization.Strings.TimerData);
                        Braneza.Charon.Pneumatics.FluidicsInParameter svPosition0 = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                        {
                            VAR04 = 1
                        };
                        Braneza.Charon.Pneumatics.Fluidics.DoTestSVPos(svPosition0);
                        sessionInitialized.SV_Move0 = true;
                        uint encoder0First, encoder0Second;
                        Braneza.Charon.Pneumatics.Fluidics.GetEncoderValues(out encoder0First, out encoder0Second);
                        sessionInitialized.SV_Encoder0 = encoder0First.ToString() + "/" + encoder0Second.ToString();
                        break;
                    case 7:
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Move,
                            Braneza.Thalia.Globalization.Strings.TimerData);
                        Braneza.Charon.Pneumatics.FluidicsInParameter greenParameter = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                        {
                            VAR04 = 51
                        };
                        // Takes 25 readings with the green parameter (VAR04 = 51) and joins them
                        // into one string. Aggregate without a seed throws on an empty list, so no
                        // readings makes the step fail.
                        System.Collections.Generic.List<int> greenValues = Braneza.Charon.Pneumatics.Fluidics.DoTestHGB(greenParameter, 25);
                        sessionInitialized.HGB_Green = System.Linq.Enumerable.Aggregate<string>(
                            System.Linq.Enumerable.Select<int, string>(greenValues, FormatAddin), ExitDeployment);
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Move,
                            Braneza.Thalia.Globalization.Strings.TimerData);
                        Braneza.Charon.Pneumatics.FluidicsInParameter darkParameter = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                        {
                            VAR04 = 50
                        };
                        // The dark reading uses VAR04 = 50, with the same count and the same
                        // empty-list rule as the green reading.
                        System.Collections.Generic.List<int> darkValues = Braneza.Charon.Pneumatics.Fluidics.DoTestHGB(darkParameter, 25);
                        sessionInitialized.HGB_Dark = System.Linq.Enumerable.Aggregate<string>(
                            System.Linq.Enumerable.Select<int, string>(darkValues, OrderPane), SelectStore);
                        break;
                    case 8:
                        // The current amplifier value is saved before it is forced to 20. The
                        // finally block restores it whether the two self-test reads pass or throw.
                        int previousImpAmp;
                        Braneza.Charon.Pneumatics.Fluidics.ReadImpAmp(out previousImpAmp);
                        Braneza.Charon.Pneumatics.Fluidics.WriteImpAmp(20);
                        try
                        {
                            SetLED(Braneza.Charon.Pneumatics.LEDPositions.Ledweiss,
                                Braneza.Charon.Pneumatics.LEDColors.While100);
                            PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Move,
                                Braneza.Thalia.Globalization.Strings.TimerData);
                            Braneza.Charon.Pneumatics.FluidicsInParameter darkSelftest = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                            {
                                VAR04 = 254
                            };
                            Braneza.Charon.Pneumatics.FluidicsOutParameter darkOutput;
                            // The dark read (VAR04 = 254) runs before the bright read (VAR04 =
                            // 255). Both outputs go to ProcessSelftest together.
                            Braneza.Charon.Pneumatics.Fluidics.DoSelftest(darkSelftest, out darkOutput);
                            PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Move,
                                Braneza.Thalia.Globalization.Strings.TimerData);
                            Braneza.Charon.Pneumatics.FluidicsInParameter brightSelftest = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                            {
                                VAR04 = 255
                            };
                            Braneza.Charon.Pneumatics.FluidicsOutParameter brightOutput;
                            Braneza.Charon.Pneumatics.Fluidics.DoSelftest(brightSelftest, out brightOutput);
                            sessionInitialized.AmplifierTest = new Braneza.Zenrilin.User_Interface.AmplifierTestView(ProcessSelftest(darkOutput, brightOutput)).ToString();
                        }
                        finally
                        {
                            try
                            {
                                Braneza.Charon.Pneumatics.Fluidics.WriteImpAmp(previousImpAmp);
                            }
                            catch (Braneza.Charon.Pneumatics.PneuException ex)
                            {
                                // A restore failure with error code 5 is only reported as a hint,
                                // which shows the value that could not be written back. Any other
                                // error code is thrown again, and the step fails.
                                check = (int)ex.PneuErrorCode != 5;
                                if (!check)
                                {
                                    Braneza.Zenrilin.User_Interface.HintView hint = new Braneza.Zenrilin.User_Interface.HintView()
                                    {
                                        Type = Braneza.Zenrilin.User_Interface.HintType.LogInfo,
                                        Header = Braneza.Hephaestus.Data.LogTypes.Error,
                                        DataToTranslate = Braneza.Thalia.Globalization.Strings.Hardware_Error,
                                        Data = previousImpAmp.ToString(),
                                        IsTechnocratic = true
                                    };
                                    SendHint(hint);
                                }
                                else throw ex;
                            }
                        }
                        break;
                    case 9:
                        // Order matters here: first the adjust, then start with 10, then start
                        // with 9. WashHead is set only if all three return.
                        Braneza.Charon.Pneumatics.Fluidics.DoWashHeadAdjust(new Braneza.Charon.Pneumatics.FluidicsInParameter());
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Move,
                            Braneza.Thalia.Globalization.Strings.TimerData);
                        Braneza.Charon.Pneumatics.Fluidics.DoWashHeadAdjustStart(10);
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Move,
                            Braneza.Thalia.Globalization.Strings.TimerData);
                        Braneza.Charon.Pneumatics.Fluidics.DoWashHeadAdjustStart(9);
                        sessionInitialized.WashHead = true;
                        break;
                    case 10:
                        Braneza.Charon.Pneumatics.FluidicsOutParameter synParam = new Braneza.Charon.Pneumatics.FluidicsOutParameter();
                        int blankFunction = 101;
                        Braneza.Charon.Pneumatics.FluidicsInParameter blankParameter = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                        {
                            LimitType = Braneza.Hephaestus.Data.LimitTypes.NCarryover.ToString()
                        };
                        // Function number 101 is cast straight to FluidicsFunctions. If
                        // ManageFluidics returns false, the step fails before any reagent lookup.
                        bool fluidicsDone = ManageFluidics((Braneza.Charon.Pneumatics.FluidicsFunctions)blankFunction, blankParameter, out synParam);
                        check = fluidicsDone;
                        if (!check) throw new System.Exception(Braneza.Thalia.Globalization.Strings.Error.Translate());
                        Braneza.Hephaestus.Data.Reagent[] reagents = Reags.GetCurrentReagents();
                        // SingleOrDefault returns null when there is no match, and then the fixed
                        // IDs 11, 10 and 12 are used. It throws if more than one reagent matches,
                        // which fails the step.
                        Braneza.Hephaestus.Data.Reagent reagentDiluent = System.Linq.Enumerable.SingleOrDefault<Braneza.Hephaestus.Data.Reagent>(reagents, AllocateContext);
                        Braneza.Hephaestus.Data.Reagent reagentCleaner = System.Linq.Enumerable.SingleOrDefault<Braneza.Hephaestus.Data.Reagent>(reagents, BatchBuildNode);
                        Braneza.Hephaestus.Data.Reagent reagentLyse = System.Linq.Enumerable.SingleOrDefault<Braneza.Hephaestus.Data.Reagent>(reagents, ListGroup);
                        Braneza.Hephaestus.Data.Outcome blankOutcome = new Braneza.Hephaestus.Data.Outcome()
                        {
                            SampleID = Braneza.Zenrilin.CyclopsInterface.Source,
                            SamplingMode = Braneza.Hephaestus.Data.SamplingModes.IP,
                            Type = Braneza.Hephaestus.Data.OutcomeTypes.AutomatedTest,
                            ReagentKey_Diluent = reagentDiluent != null ? reagentDiluent.ID : 11,
                            ReagentKey_Cleaner = reagentCleaner != null ? reagentCleaner.ID : 10,
                            ReagentKey_Lyse = reagentLyse != null ? reagentLyse.ID : 12
                        };
                        Braneza.Hephaestus.Data.Outcome outcome = ProcessData(synParam, blankOutcome, Braneza.Charon.Pneumatics.FluidicsFunctions.SELFTEST1, 0);
                        // A null outcome counts as failure. A non-null outcome is saved before its
                        // text is stored in FastBlank.
                        check = fluidicsDone = outcome == null;
                        if (!check)
                        {
                            outcome.Save();
                            sessionInitialized.FastBlank = new Braneza.Zenrilin.User_Interface.OutcomeView(outcome).ToString();
                        }
                        else throw new System.Exception(Braneza.Thalia.Globalization.Strings.Error.Translate());
                        break;
                    case 11:
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Move,
                            Braneza.Thalia.Globalization.Strings.TimerData);
                        try
                        {
                            // Abort errors are ignored, so a channel that is already idle does not
                            // fail the step. The 50 ms pause comes before the new reading starts.
                            Braneza.Charon.Communication.DCent.ProgramAbort(Braneza.Charon.Communication.SerialPortTypes.ControlWbc);
                        }
                        catch (System.Exception)
                        {
                        }
                        System.Threading.Thread.Sleep(50);
                        Braneza.Charon.Pneumatics.FluidicsInParameter DCByteCount = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                        {
                            VAR00 = 3
                        };
                        // The laser-on pass sets Valve1 true, then reads AD channels 3, 4 and 5.
                        // The laser-off pass below repeats the same sequence with Valve1 false.
                        Braneza.Charon.Pneumatics.Fluidics.StartWBCDCReading(DCByteCount);
                        Braneza.Charon.Pneumatics.Fluidics.DoSetValves(Braneza.Charon.Pneumatics.Valves.Valve1, true);
                        byte[] ddcValue;
                        Braneza.Charon.Communication.DCent.GetADValue(Braneza.Charon.Communication.SerialPortTypes.ControlWbc, 3, out ddcValue);
                        // Each value is a 16-bit big-endian number: bytes 0x01 and 0x2C give 300.
                        // A reply shorter than two bytes throws, and the step fails.
                        sessionInitialized.LaserON_DDC = ddcValue[0] * 256 + ddcValue[1] + "";
                        byte[] ldcValue;
                        Braneza.Charon.Communication.DCent.GetADValue(Braneza.Charon.Communication.SerialPortTypes.ControlWbc, 4, out ldcValue);
                        sessionInitialized.LaserON_LDC = ldcValue[0] * 256 + ldcValue[1] + "";
                        byte[] hdcValue;
                        Braneza.Charon.Communication.DCent.GetADValue(Braneza.Charon.Communication.SerialPortTypes.ControlWbc, 5, out hdcValue);
                        sessionInitialized.LaserON_HDC = hdcValue[0] * 256 + hdcValue[1] + "";
                        PostSelftestProgress(messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes.Move,
                            Braneza.Thalia.Globalization.Strings.TimerData);
                        try
                        {
                            Braneza.Charon.Communication.DCent.ProgramAbort(Braneza.Charon.Communication.SerialPortTypes.ControlWbc);
                        }
                        catch (System.Exception)
                        {
                        }
                        System.Threading.Thread.Sleep(50);
                        Braneza.Charon.Pneumatics.FluidicsInParameter dCByteCount = new Braneza.Charon.Pneumatics.FluidicsInParameter()
                        {
                            VAR00 = 3
                        };
                        Braneza.Charon.Pneumatics.Fluidics.StartWBCDCReading(dCByteCount);
                        Braneza.Charon.Pneumatics.Fluidics.DoSetValves(Braneza.Charon.Pneumatics.Valves.Valve1, false);
                        // The ON byte arrays are reused as out targets here. The ON results were
                        // already turned into strings, so overwriting them loses nothing.
                        Braneza.Charon.Communication.DCent.GetADValue(Braneza.Charon.Communication.SerialPortTypes.ControlWbc, 3, out ddcValue);
                        sessionInitialized.LaserOFF_DDC = ddcValue[0] * 256 + ddcValue[1] + "";
                        Braneza.Charon.Communication.DCent.GetADValue(Braneza.Charon.Communication.SerialPortTypes.ControlWbc, 4, out ldcValue);
                        sessionInitialized.LaserOFF_LDC = ldcValue[0] * 256 + ldcValue[1] + "";
                        Braneza.Charon.Communication.DCent.GetADValue(Braneza.Charon.Communication.SerialPortTypes.ControlWbc, 5, out hdcValue);
                        sessionInitialized.LaserOFF_HDC = hdcValue[0] * 256 + hdcValue[1] + "";
                        break;
                    case 12:
                        Braneza.Hermes.QRCode.LogEventHandler logHandler = new Braneza.Hermes.QRCode.LogEventHandler(UnregisterMenu);
                        Braneza.Hermes.QRCode.FormQRReader qrReader = new Braneza.Hermes.QRCode.FormQRReader(
                            logHandler,
                            (int)Braneza.Thalia.CYSAFEN.CYSAFEN.Current, Supervision.LogLevel.ToString(),
                            true);
                        // The reader opens as a fixed 680 x 480 dialog at 180, 120.
                        qrReader.Size = new System.Drawing.Size(680, 480);
                        qrReader.Left = 180;
                        qrReader.Top = 120;
                        System.Windows.Forms.DialogResult dialogResult = qrReader.ShowDialog();
                        // The reader's error is checked before the dialog result. A device error
                        // is recorded as the error text, not as a cancel.
                        check = string.IsNullOrEmpty(qrReader.Error);
                        if (!check)
                        {
                            sessionInitialized.Camera = qrReader.Error;
                            throw new System.Exception(qrReader.Error);
                        }
                        // Any result other than OK counts as a user cancel. Camera records it and
                        // the step fails.
                        check = dialogResult == System.Windows.Forms.DialogResult.OK;
                        if (!check)
                        {
                            sessionInitialized.Camera = Braneza.Thalia.Globalization.Strings.Cancelled_by_user.Translate();
                            throw new System.Exception(Braneza.Thalia.Globalization.Strings.Cancelled_by_user.Translate());
                        }
                        sessionInitialized.Camera = qrReader.QRCodeString;
                        break;
                    case 13:
                        Braneza.Zenrilin.User_Interface.UIData valveStartData = new Braneza.Zenrilin.User_Interface.UIData()
                        {
                            ID = Braneza.Zenrilin.User_Interface.UIDataIDs.Config,
                            DataMain = "\x87"
                        };
                        // This message uses the data's string form as its key, not messageKey.
                        PostSelftestMessage(valveStartData.ToString(), valveStartData);
                        currentValues = TestState.Running;
                        // The loop repeats until currentValues leaves Running. Inside this loop
                        // only the catch changes it, to Failed. Any other outcome, such as Passed, has
                        // to be set by code outside this method.
                        do
                        {
                            try
                            {
                                System.Collections.Generic.List<System.Reflection.MemberInfo> valveTests = System.Linq.Enumerable.ToList<System.Reflection.MemberInfo>(
                                    typeof(Braneza.Charon.Pneumatics.Valves).GetMembers(
                                        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static));
                                valveTests.ForEach(SelectActivity);
                                System.Threading.Thread.Sleep(1000);
                                Braneza.Zenrilin.User_Interface.UIData valveProgress = new Braneza.Zenrilin.User_Interface.UIData()
                                {
                                    ID = Braneza.Zenrilin.User_Interface.UIDataIDs.TimerData,
                                    DataMain = "\x87",
                                    DataSub = Braneza.Zenrilin.User_Interface.UIItemTypes.Move.ToString(),
                                    DataDetail = Braneza.Thalia.Globalization.TranslateExtension.Translate(
                                        Braneza.Thalia.Globalization.Strings.TimerData)
                                };
                                PostSelftestMessage(valveProgress.ToString(), valveProgress);
                            }
                            catch (System.Exception)
                            {
                                currentValues = TestState.Failed;
                            }
                        } while (currentValues == TestState.Running);
                        // The final state is recorded even on failure. Anything but Passed then
                        // throws, so the result property gets the fail marker.
                        sessionInitialized.Valves = currentValues.ToString();
                        state = currentValues;
                        if (state != TestState.Passed)
                            throw new System.Exception(Braneza.Thalia.Globalization.Strings.Error.Translate());
                        break;
                    case 14:
                        // Step 14 does not run anything. It re-checks the state that step 13 left,
                        // so running it before step 13 reads whatever value was there before.
                        state = currentValues;
                        if (state != TestState.Passed)
                            throw new System.Exception(Braneza.Thalia.Globalization.Strings.Error.Translate());
                        break;
                    case 15:
                        // The self-test error sound is applied first. Then the configured volume
                        // is restored from settings. Enum.Parse ignores case but throws on an
                        // unknown name, and that fails the step.
                        AssistantEditor.SaveProject(Braneza.Hephaestus.Data.SoundVolumes.SelftestError, true);
                        AssistantEditor.SaveProject((Braneza.Hephaestus.Data.SoundVolumes)System.Enum.Parse(typeof
                            (Braneza.Hephaestus.Data.SoundVolumes),
                            Braneza.Hephaestus.Data.Settings.Instance[Braneza.Hephaestus.Data.SettingNames.SoundVolume].Value,
                            true), true);
                        Braneza.Zenrilin.User_Interface.UIData touchStartData = new Braneza.Zenrilin.User_Interface.UIData()
                        {
                            ID = Braneza.Zenrilin.User_Interface.UIDataIDs.Config,
                            DataMain = "\x94"
                        };
                        PostSelftestMessage(touchStartData.ToString(), touchStartData);
                        keywordsInstance = TestState.Running;
                        // Polls every 500 ms, with no timeout, until keywordsInstance is changed
                        // from Running outside this method.
                        do
                        {
                            System.Threading.Thread.Sleep(500);
                        } while (keywordsInstance == TestState.Running);
                        sessionInitialized.Touch = keywordsInstance.ToString();
                        state = keywordsInstance;
                        if (state != TestState.Passed)
                            throw new System.Exception(Braneza.Thalia.Globalization.Strings.Error.Translate());
                        break;
                    case 16:
                        // Step 16 only re-checks the touch state left by step 15.
                        state = keywordsInstance;
                        if (state != TestState.Passed)
                            throw new System.Exception(Braneza.Thalia.Globalization.Strings.Error.Translate());
                        break;
                    case 17:
                        Braneza.Zenrilin.User_Interface.UIData ledStartData = new Braneza.Zenrilin.User_Interface.UIData()
                        {
                            ID = Braneza.Zenrilin.User_Interface.UIDataIDs.Config,
                            DataMain = "\x95"
                        };
                        PostSelftestMessage(ledStartData.ToString(), ledStartData);
                        // Same pattern as the valve loop: each pass runs the LED test and waits 2
                        // s. Only an exception sets Failed inside the loop, so the loop ends only
                        // when currentId is changed from Running elsewhere.
                        currentId = TestState.Running;
                        do
                        {
                            try
                            {
                                Braneza.Charon.Pneumatics.Fluidics.DoTestLED();
                                System.Threading.Thread.Sleep(2000);
                                Braneza.Zenrilin.User_Interface.UIData ledProgress = new Braneza.Zenrilin.User_Interface.UIData()
                                {
                                    ID = Braneza.Zenrilin.User_Interface.UIDataIDs.TimerData,
                                    DataMain = "\x96",
                                    DataSub = Braneza.Zenrilin.User_Interface.UIItemTypes.Move.ToString(),
                                    DataDetail = Braneza.Thalia.Globalization.TranslateExtension.Translate(
                                        Braneza.Thalia.Globalization.Strings.TimerData)
                                };
                                PostSelftestMessage(ledProgress.ToString(), ledProgress);
                            }
                            catch (System.Exception)
                            {
                                currentId = TestState.Failed;
                            }
                        } while (currentId == TestState.Running);
                        sessionInitialized.LED = currentId.ToString();
                        state = currentId;
                        if (state != TestState.Passed)
                            throw new System.Exception(Braneza.Thalia.Globalization.Strings.Error.Translate());
                        break;
                    case 18:
                        // Step 18 only re-checks the LED state left by step 17.
                        state = currentId;
                        if (state != TestState.Passed)
                            throw new System.Exception(Braneza.Thalia.Globalization.Strings.Error.Translate());
                        break;
                    default:
                        Braneza.Zenrilin.User_Interface.UIData finishedData = new Braneza.Zenrilin.User_Interface.UIData()
                        {
                            ID = Braneza.Zenrilin.User_Interface.UIDataIDs.TimerData,
                            DataMain = "\x80"
                        };
                        PostSelftestMessage(messageKey, finishedData);
                        return TestState.Passed;
                }
                // The same pass marker is written to the step's result property and posted to the
                // screen. If this write throws, the catch below marks the step as failed.
                resultProperty.SetValue(sessionInitialized, "\x94", null);
                Braneza.Zenrilin.User_Interface.UIData passedData = new Braneza.Zenrilin.User_Interface.UIData()
                {
                    ID = Braneza.Zenrilin.User_Interface.UIDataIDs.TimerData,
                    DataMain = "\x94"
                };
                PostSelftestMessage(messageKey, passedData);
                result = TestState.Passed;
            }
            catch (System.Exception)
            {
                // Every exception from any step ends up here, including rethrows from the finally
                // block in step 8. The fail marker replaces whatever the step had already stored
                // in its result property.
                resultProperty.SetValue(sessionInitialized, "\x80", null);
                Braneza.Zenrilin.User_Interface.UIData failedData = new Braneza.Zenrilin.User_Interface.UIData()
                {
                    ID = Braneza.Zenrilin.User_Interface.UIDataIDs.TimerData,
                    DataMain = "\x80"
                };
                PostSelftestMessage(messageKey, failedData);
                result = TestState.Failed;
            }
            return result;
        }

        /// <summary>
        /// Posts a progress line under the step's key. The detail string is translated at the
        /// moment it is sent.
        /// </summary>
        private static void PostSelftestProgress(string messageKey, Braneza.Zenrilin.User_Interface.UIItemTypes itemType,
            Braneza.Thalia.Globalization.Strings detail)
        {
            Braneza.Zenrilin.User_Interface.UIData progress = new Braneza.Zenrilin.User_Interface.UIData()
            {
                ID = Braneza.Zenrilin.User_Interface.UIDataIDs.TimerData,
                DataMain = "\x87",
                DataSub = itemType.ToString(),
                DataDetail = Braneza.Thalia.Globalization.TranslateExtension.Translate(detail)
            };
            PostSelftestMessage(messageKey, progress);
        }

        /// <summary>
        /// Each post wraps the key in a new StringBuilder, so no builder is shared between
        /// messages.
        /// </summary>
        private static void PostSelftestMessage(string messageKey, Braneza.Zenrilin.User_Interface.UIData data)
        {
            Braneza.Zenrilin.CyclopsInterface.PostMessage<Braneza.Zenrilin.User_Interface.UIData>(
                new System.Text.StringBuilder(messageKey), data);
        }
    }
}
