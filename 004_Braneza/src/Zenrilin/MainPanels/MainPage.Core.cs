using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Braneza.Charon.Pneumatics;
using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;
using theFramework;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class MainPage
    {
        #region Fields

        /// <summary>
        /// Set when the program runs in test mode; the PDF report then also prints the codes of
        /// the settings it was made with.
        /// </summary>
        internal static bool TestMode;

        /// <summary>
        /// State of the waiting self-test steps: valves (13), touch (15) and LED (17). Each step
        /// sets its field to Running and waits until the confirm button of the screen sets it to
        /// Passed or Failed.
        /// </summary>
        internal static TestState currentValues;
        internal static TestState keywordsInstance;
        internal static TestState currentId;

        // Delegates cached on first use, like the lambda caches of the other panels.
        private static Func<string, bool> uriCount;
        private static Func<QC, bool> currentPath;
        private static Func<Outcome, DateTime> lastTimer;
        private static Func<Reagent, bool> messageCollection;
        private static Func<Reagent, bool> queryCache;
        private static Func<Reagent, bool> cancelMap;
        private static Braneza.Hermes.QRCode.LogEventHandler optionsEnabled;

        #endregion

        #region Fluidics

        /// <summary>
        /// Runs a fluidics function with the service and reagent-sensor choices the parameter
        /// already carries.
        /// </summary>
        /// <returns>false when the function may not run now or the hardware reported an error</returns>
        public static bool ManageFluidics(FluidicsFunctions function, FluidicsInParameter inParameter, out FluidicsOutParameter outParameter)
        {
            return ManageFluidics(function, inParameter, out outParameter, inParameter.IsService);
        }

        public static bool ManageFluidics(FluidicsFunctions function, FluidicsInParameter inParameter, out FluidicsOutParameter outParameter, bool isService)
        {
            List<int> failedSensors;
            return ManageFluidics(function, inParameter, out outParameter, isService, out failedSensors);
        }

        public static bool ManageFluidics(FluidicsFunctions function, FluidicsInParameter inParameter, out FluidicsOutParameter outParameter, bool isService, out List<int> failedSensors)
        {
            return ManageFluidics(function, inParameter, out outParameter, isService, out failedSensors, inParameter.IgnoreReagentSensors);
        }

        /// <summary>
        /// Runs a fluidics function: checks that the states it needs are reached, runs it through
        /// Fluidics and logs a hardware error. Callers show their own hint on failure.
        /// </summary>
        /// <param name="function">fluidics function to run</param>
        /// <param name="inParameter">program arguments</param>
        /// <param name="outParameter">output of the run; null when it did not run or failed</param>
        /// <param name="isService">whether the function runs as a service (maintenance) function</param>
        /// <param name="failedSensors">reagent sensors (Optos values) that reported after the run; null without a report</param>
        /// <param name="ignoreReagentSensors">whether the program skips the reagent sensors</param>
        public static bool ManageFluidics(FluidicsFunctions function, FluidicsInParameter inParameter, out FluidicsOutParameter outParameter, bool isService, out List<int> failedSensors, bool ignoreReagentSensors)
        {
            outParameter = null;
            failedSensors = null;

            string place;
            if (!IsExecutable(function, out place))
            {
                Logs.Instance.Save(new Log
                {
                    Type = LogTypes.ErrorMechanical,
                    DataToTranslate = Strings.Hardware_Error,
                    Data = function.ToString() + Environment.NewLine + place,
                    Level = LogLevels.Error
                });
                return false;
            }

            inParameter.IsService = isService;
            inParameter.IgnoreReagentSensors = ignoreReagentSensors;
            try
            {
                outParameter = AttachPath(function, inParameter);
                if (outParameter.RSStateAfter != null)
                    failedSensors = outParameter.RSStateAfter.Select(sensor => (int)sensor).ToList();
                return true;
            }
            catch (PneuException exception)
            {
                Logs.Instance.Save(new Log
                {
                    Type = LogTypes.ErrorMechanical,
                    DataToTranslate = Strings.PneumaticException_LOG_MSG,
                    Data = function.ToString() + Environment.NewLine + exception.Message,
                    Level = LogLevels.Error
                });
                return false;
            }
        }

        /// <summary>
        /// A function may run when every fluidics state its FluidicsAttribute asks for (reagents
        /// primed, injector on top, blank done) is recorded in the FluidicsState flags.
        /// </summary>
        /// <param name="place">name of the first state that is missing; empty when none is</param>
        public static bool IsExecutable(FluidicsFunctions function, out string place)
        {
            FluidicsAttribute info = function.GetFluidicsAttribute();

            place = string.Empty;
            if (info.UseDiluent && !Options.ClearDisk(Options.FluidicsState.DILUENT))
                place = Options.FluidicsState.DILUENT.ToString();
            else if (info.UseLyse && !Options.ClearDisk(Options.FluidicsState.LYSE))
                place = Options.FluidicsState.LYSE.ToString();
            else if (info.UseCleaner && !Options.ClearDisk(Options.FluidicsState.CLEANER))
                place = Options.FluidicsState.CLEANER.ToString();
            else if (info.UseInjectorOnTop && !Options.ClearDisk(Options.FluidicsState.INJECTOR_ONTOP))
                place = Options.FluidicsState.INJECTOR_ONTOP.ToString();
            else if (info.NeedBlank && !Options.ClearDisk(Options.FluidicsState.BLANKOK))
                place = Options.FluidicsState.BLANKOK.ToString();

            return place.Length == 0;
        }

        /// <summary>
        /// Runs one fluidics function on the hardware. Functions with a program of their own in
        /// Fluidics call it; every other function runs its Hydra program of the same name.
        /// </summary>
        internal static FluidicsOutParameter AttachPath(FluidicsFunctions function, FluidicsInParameter inParameter)
        {
            FluidicsOutParameter outParameter = null;
            switch (function)
            {
                case FluidicsFunctions.Init:
                    Fluidics.DoPneuInitialize(inParameter, out outParameter);
                    break;
                case FluidicsFunctions.OpenMeasurementBlank:
                    Fluidics.DoOpen5PartMeasurementBlank(inParameter, out outParameter);
                    break;
                case FluidicsFunctions.OpenMeasurementCalibration:
                    Fluidics.DoOpen5PartMeasurementCalibration(inParameter, out outParameter);
                    break;
                case FluidicsFunctions.OpenMeasurementQC:
                    Fluidics.DoOpen5PartMeasurementQC(inParameter, out outParameter);
                    break;
                case FluidicsFunctions.OpenMeasurementVet:
                    Fluidics.DoOpen5PartMeasurementVet(inParameter, out outParameter);
                    break;
                case FluidicsFunctions.StressMeasurement:
                    Fluidics.DoOpen5PartMeasurementStress(inParameter, out outParameter);
                    break;
                case FluidicsFunctions.PrimeDil:
                    Fluidics.DoPrimeDiluent(inParameter, out outParameter);
                    break;
                case FluidicsFunctions.PrimeLY:
                    Fluidics.DoPrimeLyse(inParameter, out outParameter);
                    break;
                case FluidicsFunctions.PrimeLY2:
                    Fluidics.DoPrimeLyse2(inParameter);
                    break;
                case FluidicsFunctions.PrimeCleaner:
                    Fluidics.DoPrimeCleaner(inParameter, out outParameter);
                    break;
                case FluidicsFunctions.CleanRBCPath:
                    Fluidics.DoCleanRBCPath(inParameter, out outParameter);
                    break;
                case FluidicsFunctions.CleanWBCPath:
                    Fluidics.DoCleanWBCPath(inParameter);
                    break;
                case FluidicsFunctions.CleanWBCPathBubbles:
                    Fluidics.DoCleanWBCPathBubbles(inParameter, default(Fluidics.CleanWBCPathBubblesStates), DeleteAssembly);
                    break;
                case FluidicsFunctions.WashNeedle:
                    Fluidics.DoWashNeedle(inParameter);
                    break;
                case FluidicsFunctions.CleanNeedle:
                    Fluidics.DoCleanNeedle(inParameter);
                    break;
                case FluidicsFunctions.DrainFull:
                    Fluidics.DoDrainFull(inParameter);
                    break;
                case FluidicsFunctions.ShipmentWash:
                    Fluidics.DoShipmentWash(inParameter);
                    break;
                case FluidicsFunctions.FullStop:
                    Fluidics.DoFullStop(inParameter);
                    break;
                case FluidicsFunctions.SVRecovery:
                    Fluidics.DoSVRecovery(inParameter);
                    break;
                case FluidicsFunctions.WashHeadAdjust:
                    Fluidics.DoWashHeadAdjust(inParameter);
                    break;
                case FluidicsFunctions.PrepMeas:
                    Fluidics.DoPrepMeas(inParameter);
                    break;
                case FluidicsFunctions.PressureControl:
                    Fluidics.DoPressureControl(inParameter);
                    break;
                case FluidicsFunctions.WBCDCReading:
                    Fluidics.StartWBCDCReading(inParameter);
                    break;
                case FluidicsFunctions.TestSV:
                    Fluidics.DoTestSVMove(inParameter);
                    break;
                case FluidicsFunctions.TestSVPos:
                    Fluidics.DoTestSVPos(inParameter);
                    break;
                case FluidicsFunctions.TestPump:
                    Fluidics.DoTestPump(inParameter);
                    break;
                case FluidicsFunctions.TestOpto:
                    Fluidics.DoTestOpto(inParameter);
                    break;
                case FluidicsFunctions.TestReagentOpto:
                    Fluidics.DoTestReagentOpto(inParameter);
                    break;
                case FluidicsFunctions.TestHGB:
                    Fluidics.DoTestHGB(inParameter);
                    break;
                case FluidicsFunctions.TestPrSensor:
                    Fluidics.DoTestPrSensor();
                    break;
                case FluidicsFunctions.TestLED:
                    Fluidics.DoTestLED();
                    break;
                case FluidicsFunctions.TestValve:
                    Fluidics.DoTestValve();
                    break;
                case FluidicsFunctions.TestHeater:
                    Fluidics.DoTestHeater(inParameter);
                    break;
                case FluidicsFunctions.TestLaserDC:
                    Fluidics.DoTestLaserDC(inParameter);
                    break;
                case FluidicsFunctions.FillInjector1:
                case FluidicsFunctions.FillInjector2:
                case FluidicsFunctions.FillInjector3:
                case FluidicsFunctions.FillInjector4:
                case FluidicsFunctions.FillInjector5:
                case FluidicsFunctions.FillInjector6:
                case FluidicsFunctions.FillInjector7:
                    Fluidics.FillInjector(function, inParameter);
                    break;
                default:
                    Fluidics.DoRBCFunction(function, inParameter);
                    break;
            }
            // Functions without output of their own still answer with an (empty) output.
            return outParameter ?? new FluidicsOutParameter();
        }

        /// <summary>
        /// Sets one LED of the device to a color.
        /// </summary>
        internal static void SetLED(LEDPositions position, LEDColors color)
        {
            Fluidics.DoSetLED(new FluidicsInParameter(), position, color);
        }

        #endregion

        #region Measurement

        /// <summary>
        /// Analyzes the output of a measurement and writes the results into the outcome.
        /// </summary>
        /// <param name="fluidicsOutParameter">measurement data read from the fluidics</param>
        /// <param name="outcome">outcome the results go to; its sampling mode picks the factors</param>
        /// <param name="function">fluidics function that measured</param>
        /// <param name="multiplicityOfSamples">sample count per blank</param>
        /// <returns>the filled outcome, or null when the analysis gave no result</returns>
        internal static Outcome ProcessData(FluidicsOutParameter fluidicsOutParameter, Outcome outcome, FluidicsFunctions function, int multiplicityOfSamples)
        {
            Results5 results;
            UnregisterPath(fluidicsOutParameter, outcome.SamplingMode, out results, multiplicityOfSamples);
            if (results == null)
                return null;

            // Concern level 1 is the one ToOutcome uses by default.
            return results.ToOutcome(outcome, 1);
        }

        /// <summary>
        /// Analyzes the two amplifier self-test reads: the dark read gives the noise, the bright
        /// read the pulses.
        /// </summary>
        private static Selftest5 ProcessSelftest(FluidicsOutParameter darkOutput, FluidicsOutParameter brightOutput)
        {
            Selftest5 selftest = new Selftest5();
            selftest.Analyze(BuildSelftestRawFile(darkOutput), BuildSelftestRawFile(brightOutput));
            return selftest;
        }

        /// <summary>
        /// Builds the raw file of a self-test read: packets, probe voltage, pressure and amplifier
        /// gain, in the byte order UnregisterPath uses.
        /// </summary>
        private static RawFile BuildSelftestRawFile(FluidicsOutParameter fluidicsOutParameter)
        {
            var rawDat = new RawFile {Time = DateTime.Now};
            rawDat.SetPacketArray2(fluidicsOutParameter.RawDataRBC.ToArray(),
                                   fluidicsOutParameter.RawDataWBC.ToArray());
            for (var index = 0; index < 864; index++)
                rawDat.Voltage0[index] =
                    (short) (fluidicsOutParameter.ProbeV[index*2] +
                             fluidicsOutParameter.ProbeV[index*2 + 1]*256);
            rawDat.Pressure = (fluidicsOutParameter.Pressure[0] << 8) +
                              fluidicsOutParameter.Pressure[1];
            byte[] scanner;
            rawDat.ImpAmpGain = Fluidics.ReadImpAmp(out scanner);
            return rawDat;
        }

        #endregion

        #region Raw files

        /// <summary>
        /// The path of a new raw file of a measurement: the measurement time and the suffix that
        /// tells the files of one time apart ("", "-f1", "-f2", "-f3"), in the program's folder. A
        /// name already taken gets a running number, so no earlier file is overwritten.
        /// </summary>
        internal static string NextRawName(string suffix, DateTime time)
        {
            string folder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string name = time.ToString("yyyyMMdd_HHmmss") + suffix;
            string path = System.IO.Path.Combine(folder, name + ".raw");
            for (int number = 1; System.IO.File.Exists(path); number++)
                path = System.IO.Path.Combine(folder, name + "_" + number + ".raw");
            return path;
        }

        #endregion

        #region Reagents and mail

        /// <summary>
        /// Posts the current reagent state to the main screen after reagents changed.
        /// </summary>
        internal static void FormatReference()
        {
            int lessRemainingPercent;
            CyclopsInterface.PostMessage(new StringBuilder(StreamEditor.SelectIcon(806)), Reags.GetReagentState(out lessRemainingPercent));
        }

        /// <summary>
        /// Mails an attachment to the address username@domain.
        /// </summary>
        /// <returns>true once the server took the mail</returns>
        internal static bool PrintPackage(string sender, string account, string username, string domain, string subject, string body, string attachmentName, byte[] attachment)
        {
            return Braneza.Hermes.Email.SendMail(sender, account, username + "@" + domain, string.Empty, string.Empty, subject, body, attachmentName, attachment);
        }

        #endregion
    }
}
