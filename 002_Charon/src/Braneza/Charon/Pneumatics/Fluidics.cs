using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Braneza.Charon.Communication;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;


using Charon;

namespace Braneza.Charon.Pneumatics
{
    public partial class  Fluidics
    {
        public static int WayPointTableRowLength = ComponentInfo.PublishConfig(8654);
        public static int ProgramTableRowLength = ComponentInfo.PublishConfig(8658);

        public static Mutex mutexPrTable = (new System.Threading.Mutex());

        public static event OptoEventHandler OptoEvent;
        public static event HGBTestEventHandler HGBTestEvent;
        public static event HGBTestEventHandler PrSensorTestEvent;
        public static event HGBTestEventHandler LaserDCTestEvent;
        public static event MilestoneEventHandler MilestoneEvent;
        public static event RawDataReadyEventHandler RawDataReadyEvent;
        public static event HeaterEventHandler HeaterEvent;

        static List<HydraXML> childName = new List<HydraXML>();
        static int currentId = ComponentInfo.PublishConfig(8662);
        static FluidicsOutParameter measurementOutParam = AssistantSettings.sessionInitialized;
        static theFramework.Results5 currentValues = IconSerializer.sessionInitialized;

        public static DateTime BeforeAnalysis = DateTime.Now;
        public static DateTime AfterAnalysis = DateTime.Now;
        public static DateTime BeforeReadHGB = DateTime.Now;
        public static DateTime AfterReadHGB = DateTime.Now;
        public static DateTime BeforeReadGreen = DateTime.Now;
        public static DateTime AfterReadGreen = DateTime.Now;
        public static DateTime BeforeReadGreenB = DateTime.Now;
        public static DateTime AfterReadGreenB = DateTime.Now;
        public static DateTime BeforeReadPressure = DateTime.Now;
        public static DateTime AfterReadPressure = DateTime.Now;
        public static DateTime Milestone11 = DateTime.Now;

        static LEDColors ledColor = (LEDColors) ComponentInfo.PublishConfig(8666);
        static LEDColors ledColor2 = (LEDColors) ComponentInfo.PublishConfig(8670);

        public static int HGBTempReference = ComponentInfo.PublishConfig(8674);
        public static int HGBTempReference1 = ComponentInfo.PublishConfig(8678);

        public static DateTime ExecuteFinished = DateTime.Now;


        public static bool HeaterIsEnabled = (ComponentInfo.PublishConfig(8682) != 0);
        public static Action<FluidicsFunctions, int, int, int> ReagentUsageAction = null;
        public static Action<FluidicsFunctions, int, int, int> ReagentUsageAction2 = null;
        public static Action<FluidicsFunctions, List<Optos>, List<Optos>> ReagentSensorAction = null;

        public static bool RunOptoTest = (ComponentInfo.PublishConfig(8686) != 0);

        static List<int> parentFilter = new List<int>();
        static List<int> addressList = new List<int>();

        /// <summary>
        /// Builds the reagent-sensor byte passed to the hardware program. Depending on
        /// IgnoreReagentSensors, either one fixed configured byte is returned, or one of two
        /// configured bit values is ORed in for each reagent (FI, BI, RI, WI, LI, cleaner). The
        /// values are cast to byte, so any configured bits above the low eight are dropped.
        /// </summary>
        private static byte GetReagentSensorFlags(FluidicsInParameter inParam)
        {
            return ((inParam.IgnoreReagentSensors ? 1 : 0) != ComponentInfo.PublishConfig(244)) ?
                (byte) ComponentInfo.PublishConfig(248) :
                (byte)((inParam.UseReagentSensorsFI ? ComponentInfo.PublishConfig(256) : ComponentInfo.PublishConfig(252))
                    | (inParam.UseReagentSensorsBI ? ComponentInfo.PublishConfig(264) : ComponentInfo.PublishConfig(260))
                    | (inParam.UseReagentSensorsRI ? ComponentInfo.PublishConfig(272) : ComponentInfo.PublishConfig(268))
                    | (inParam.UseReagentSensorsWI ? ComponentInfo.PublishConfig(280) : ComponentInfo.PublishConfig(276))
                    | (inParam.UseReagentSensorsLI ? ComponentInfo.PublishConfig(288) : ComponentInfo.PublishConfig(284))
                    | (inParam.UseReagentSensorsCleaner ? ComponentInfo.PublishConfig(296) : ComponentInfo.PublishConfig(292)));
        }

        public static void DoOpen5PartMeasurementBlank(FluidicsInParameter inParam, out FluidicsOutParameter outParam)
        {
            RunMeasurement(FluidicsFunctions.OpenMeasurementBlank, inParam, out outParam);
        }

        public static void DoOpen5PartMeasurementCalibration(FluidicsInParameter inParam, out FluidicsOutParameter outParam)
        {
            RunMeasurement(FluidicsFunctions.OpenMeasurementCalibration, inParam, out outParam);
        }

        public static void DoOpen5PartMeasurementQC(FluidicsInParameter inParam, out FluidicsOutParameter outParam)
        {
            RunMeasurement(FluidicsFunctions.OpenMeasurementQC, inParam, out outParam);
        }

        public static void DoOpen5PartMeasurementVet(FluidicsInParameter inParam, out FluidicsOutParameter outParam)
        {
            RunMeasurement(FluidicsFunctions.OpenMeasurementVet, inParam, out outParam);
        }

        public static void DoOpen5PartMeasurementStress(FluidicsInParameter inParam, out FluidicsOutParameter outParam)
        {
            RunMeasurement(FluidicsFunctions.StressMeasurement, inParam, out outParam);
        }


        private static void RunMeasurement(FluidicsFunctions function, FluidicsInParameter inParam, out FluidicsOutParameter outParam)
        {
            outParam = null;
            int impAmpGain;
            Exception lastError;
            int optAmpGainLA, optAmpGainHA;
            List<Optos> sensorsBefore;
            byte[] outVariables;
            List<Optos> sensorsAfter;
            // This static mutex lets only one measurement run at a time across threads. If the
            // wait times out, a PneuException is thrown before the try block, so the finally never
            // calls ReleaseMutex on a mutex this thread does not own. A Mutex must be released on
            // the thread that acquired it, so this method must not hand its work to another thread
            // between wait and release.
            bool flag = mutexPrTable.WaitOne(ComponentInfo.PublishConfig(320), ComponentInfo.PublishConfig(324) != 0);
            if (!flag)
            {
                PneuException error = new PneuException();
                error.PneuErrorCode = (PneuErrorCodes) ComponentInfo.PublishConfig(328);
                throw error;
            }
            try
            {
                FluidicsOutParameter parameter = new FluidicsOutParameter();
                byte[] inVariables = new byte[ComponentInfo.PublishConfig(332)];
                inVariables[ComponentInfo.PublishConfig(336)] = inParam.VAR02;
                inVariables[ComponentInfo.PublishConfig(340)] = GetReagentSensorFlags(inParam);
                inVariables[ComponentInfo.PublishConfig(344)] = inParam.VAR05;
                inVariables[ComponentInfo.PublishConfig(348)] = inParam.VAR07;
                parameter.MeasurementInVariables = inVariables;
                parameter.LimitType = inParam.LimitType;
                parameter.LogStart = inParam.LogStart;
                // Stored in the static field before the program runs, because HandleMilestone
                // merges milestone data into measurementOutParam while the program executes.
                measurementOutParam = parameter;

                MilestoneEventArgs.LogStart = inParam.LogStart;
                // Subscribed for the duration of one run and removed again in the finally block.
                // Removal keeps handlers from piling up across calls and keeps a caller's handler
                // from firing for later measurements.
                MilestoneEvent += OnMilestone;
                flag = (inParam.MilestoneHandler != ProcessFactory.sessionInitialized);
                if (flag) MilestoneEvent += inParam.MilestoneHandler;

                //Set ImpGain and OptGain
                impAmpGain = ComponentInfo.PublishConfig(352);
                // A failed gain read or write is recorded in lastError and not rethrown, so the
                // measurement continues with whatever gain is currently set in the hardware.
                try
                {
                    flag = (inParam.ImpAmpGain > ComponentInfo.PublishConfig(356) ? 1 : 0) == ComponentInfo.PublishConfig(360);
                    // The current impedance gain is read back so a write is skipped when the
                    // hardware already holds the requested value.
                    if (!flag) ReadImpAmp(out impAmpGain);
                    flag = (impAmpGain == inParam.ImpAmpGain ? ComponentInfo.PublishConfig(372) : ((inParam.ImpAmpGain > ComponentInfo.PublishConfig(364) ? 1 : 0) == ComponentInfo.PublishConfig(368) ? 1 : 0)) != 0;
                    if (!flag) WriteImpAmp(inParam.ImpAmpGain);
                }
                catch (Exception ex) { lastError = ex; }

                //OptAmpGains
                optAmpGainLA = (ComponentInfo.PublishConfig(376));
                optAmpGainHA = (ComponentInfo.PublishConfig(380));
                try
                {
                    flag = (inParam.OptAmpGainLA <= ComponentInfo.PublishConfig(384) ? ComponentInfo.PublishConfig(396) : ((inParam.OptAmpGainHA > ComponentInfo.PublishConfig(388) ? 1 : 0) == ComponentInfo.PublishConfig(392) ? 1 : 0)) != 0;
                    if (!flag) WriteOptAmpRAM(inParam.OptAmpGainLA, inParam.OptAmpGainHA);
                }
                catch (Exception ex) { lastError = ex; }

                // Cleared before the program runs so a result from an earlier run cannot be
                // returned. HandleMilestone fills this field again through RawDataReadyEvent.
                currentValues = IconSerializer.sessionInitialized;
                // Old raw data is cleared before the tables load, so the raw counts collected
                // afterwards belong only to this run.
                DCent.ClearRawData();
                flag = (inParam.LogStart == DateTime.MinValue ? 1 : 0) == ComponentInfo.PublishConfig(400);
                if (!flag) Console.WriteLine(XmlFileAttribute.EnableReference(ResourceEditor.SelectIcon(638), ImageDesigner.EnableReference(DateTime.Now, inParam.LogStart).ToString()));
                LoadTables(HYDRATpyes.H3, function);
                flag = (inParam.LogStart == DateTime.MinValue ? 1 : 0) == ComponentInfo.PublishConfig(408);
                if (!flag) Console.WriteLine(XmlFileAttribute.EnableReference(ResourceEditor.SelectIcon(661), ImageDesigner.EnableReference(DateTime.Now, inParam.LogStart).ToString()));
                // Reagent-sensor states are sampled just before and just after the program, so a
                // caller can compare the two lists to see what changed during the run.
                sensorsBefore = JoinDockingPane();
                outVariables = ExecuteProgramWithProgressControl(HYDRATpyes.H3, function, (byte)ComponentInfo.PublishConfig(416), measurementOutParam.MeasurementInVariables);
                flag = (inParam.LogStart == DateTime.MinValue ? 1 : 0) == ComponentInfo.PublishConfig(420);
                if (!flag) Console.WriteLine(XmlFileAttribute.EnableReference(ResourceEditor.SelectIcon(686), ImageDesigner.EnableReference(DateTime.Now, inParam.LogStart).ToString()));
                sensorsAfter = JoinDockingPane();
                // Reads whatever the milestone handler has not already filled into
                // measurementOutParam.
                outParam = DoMeasurement(measurementOutParam);
                // Cloned so the returned array does not share storage with the buffer the program
                // returned.
                outParam.MeasurementOutVariables = (byte[])outVariables.Clone();
                outParam.Result = currentValues;
                outParam.RSStateBefore = sensorsBefore;
                outParam.RSStateAfter = sensorsAfter;
            }
            catch (System.Exception ex)
            {
                PneuException error = new PneuException();
                error.PneuErrorCode = (PneuErrorCodes) ComponentInfo.PublishConfig(424);
                error.InnerException = ex;
                throw error;
            }
            finally
            {
                MilestoneEvent -= OnMilestone;
                flag = (inParam.MilestoneHandler != ProcessFactory.sessionInitialized);
                if (flag) MilestoneEvent -= inParam.MilestoneHandler;
                try { GetOptoStatus(ComponentInfo.PublishConfig(428) != 0); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }

        private static void OnMilestone(object sender, MilestoneEventArgs e)
        {
            HandleMilestone(sender, e, Braneza.Hephaestus.Data.SamplingModes.IDPreAnalysis);
        }



        /// <summary>
        /// Reacts only when the milestone number differs from the last one seen, so a repeated
        /// milestone is handled once. currentId is updated in the finally block, so a milestone
        /// that throws is still marked as seen.
        /// </summary>
        private static void HandleMilestone(object sender, MilestoneEventArgs e, SamplingModes samplingMode)
        {
            bool flag = (e.Milestone == currentId ? 1 : 0) == ComponentInfo.PublishConfig(436);
            if (!flag) return;
            flag = (MilestoneEventArgs.LogStart == DateTime.MinValue ? 1 : 0) == ComponentInfo.PublishConfig(440);
            if (!flag) Console.WriteLine(AssemblyInfo.EnableReference(ResourceEditor.SelectIcon(709), e.Milestone.ToString(), ResourceEditor.SelectIcon(730), ImageDesigner.EnableReference(DateTime.Now, MilestoneEventArgs.LogStart).ToString()));
            try
            {
                // Only one configured milestone triggers collection of data in the middle of the
                // run. The event payload is cloned before it is merged with the data already
                // gathered.
                if (e.Milestone == ComponentInfo.PublishConfig(444))
                {
                    FluidicsOutParameter parameter = new FluidicsOutParameter();
                    parameter.MeasurementOutVariables = (byte[])e.Source.Clone();
                    measurementOutParam = DoMeasurement(parameter.Merge(measurementOutParam));
                    flag = (RawDataReadyEvent == null ? ComponentInfo.PublishConfig(452) : ((measurementOutParam.IsReady ? 1 : 0) == ComponentInfo.PublishConfig(448) ? 1 : 0)) != 0;
                    if (!flag)
                    {
                        BeforeAnalysis = DateTime.Now;
                        // The handler fills currentValues, which RunMeasurement later returns as
                        // Result. The event is cleared after one call, so each subscription
                        // delivers results once, and a subscriber must add itself again before the
                        // next run.
                        RawDataReadyEvent(measurementOutParam, samplingMode, out currentValues);
                        AfterAnalysis = DateTime.Now;
                        RawDataReadyEvent = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Logs logs = Logs.Instance;
                Log log;
                log = new Log();
                log.Type = (LogTypes) ComponentInfo.PublishConfig(456);
                log.DataToTranslate = (Strings) ComponentInfo.PublishConfig(460);
                log.Data = XmlFileAttribute.EnableReference(ex.Message, ResourceEditor.SelectIcon(733));
                log.Level = (LogLevels) ComponentInfo.PublishConfig(464);
                Log savedLog = logs.Save(log);
            }
            finally
            {
                currentId = e.Milestone;
            }
        }

        /// <summary>
        /// Collects each reading only when the incoming parameter does not already hold it. This
        /// lets data captured at a milestone be kept, while missing values are read after the
        /// program. Fields that are not read keep their initial values: null for arrays, configured
        /// defaults for the numbers.
        /// </summary>
        public static FluidicsOutParameter DoMeasurement(FluidicsOutParameter outParam)
        {
            bool flag = (outParam == AssistantSettings.sessionInitialized ? 1 : 0) == ComponentInfo.PublishConfig(468);
            if (!flag) outParam = new FluidicsOutParameter();
            IEnumerable<byte>
                rawDataRBC = ReferenceManager.sessionInitialized,
                rawDataWBC = ReferenceManager.sessionInitialized;
            byte[]
                probeV = null,
                dcLevel = null,
                rbcHisto = null,
                hgbGreen = null,
                hgbGreenSlots = null,
                measurementInfo = null,
                pressure = null,
                common0 = null,
                common1 = null,
                pressures = null;

            int
                temperature = ComponentInfo.PublishConfig(472),
                temperature2 = ComponentInfo.PublishConfig(476);

            double
                heaterTemperature = ComponentInfo.SearchLine(480),
                heaterTemperatureHS = ComponentInfo.SearchLine(488),
                heaterTemperatureIS = ComponentInfo.SearchLine(496);

            try
            {
                int keepRawData;
                // Raw serial data is reused only when both lists exist, the WBC list is not empty,
                // and the RBC count passes the configured check. Otherwise both ports are read
                // again.
                if (outParam.RawDataWBC != null && outParam.RawDataRBC != null && Enumerable.Count(outParam.RawDataWBC) != 0)
                    keepRawData = (Enumerable.Count(outParam.RawDataRBC) == ComponentInfo.PublishConfig(504) ? 1 : 0) == ComponentInfo.PublishConfig(508) ? 1 : 0;
                else
                    keepRawData = ComponentInfo.PublishConfig(512);
                flag = keepRawData != 0;
                if (!flag)
                {
                    rawDataRBC = DCent.GetRawData(SerialPortTypes.DataRbc);
                    rawDataWBC = DCent.GetRawData(SerialPortTypes.DataWbc);
                }
                //HGB測定
                flag = (outParam.HGBGreen == null ? 1 : 0) == ComponentInfo.PublishConfig(524);
                if (!flag)
                {
                    // These timestamps, like the others in this method, are public static fields,
                    // so they show the timing of the most recent read from any thread.
                    BeforeReadGreen = DateTime.Now;
                    ReadGreen(out hgbGreen);
                    AfterReadGreen = DateTime.Now;
                }
                flag = (outParam.HGBGreenSlots == null ? 1 : 0) == ComponentInfo.PublishConfig(528);
                if (!flag)
                {
                    EditAction(out hgbGreenSlots);
                }
                //流路の圧力
                flag = (outParam.Pressures == null ? 1 : 0) == ComponentInfo.PublishConfig(532);
                if (!flag)
                {
                    ReadPressureSensor(out pressures);
                }
                //環境の温度
                flag = (outParam.Temperature == ComponentInfo.PublishConfig(536) ? 1 : 0) == ComponentInfo.PublishConfig(540);
                if (!flag) ReadTemperature(out temperature, out temperature2);
                flag = (outParam.Common0 == null ? 1 : 0) == ComponentInfo.PublishConfig(544);
                if (!flag)
                {
                    bool common0Read = DCent.ReadTableLine(SerialPortTypes.DataRbc, (byte)ComponentInfo.PublishConfig(552), (byte)ComponentInfo.PublishConfig(556), out common0);
                }
                flag = (outParam.Common1 == null ? 1 : 0) == ComponentInfo.PublishConfig(560);
                if (!flag)
                {
                    bool common1Read = DCent.ReadTableLine(SerialPortTypes.DataRbc, (byte)ComponentInfo.PublishConfig(568), (byte)ComponentInfo.PublishConfig(572), out common1);
                }
                flag = (outParam.ProbeV == null ? 1 : 0) == ComponentInfo.PublishConfig(576);
                if (!flag)
                {
                    bool probeVRead = DCent.GetProbeVoltages(SerialPortTypes.DataRbc, out probeV);
                }
                flag = (outParam.DCLevel == null ? 1 : 0) == ComponentInfo.PublishConfig(584);
                if (!flag)
                {
                    bool dcLevelRead = DCent.GetProbeVoltages(SerialPortTypes.DataWbc, out dcLevel);
                }
                flag = (outParam.RBCHisto == null ? 1 : 0) == ComponentInfo.PublishConfig(592);
                if (!flag)
                {
                    bool rbcHistoRead = DCent.GetHistogram(SerialPortTypes.DataWbc, (byte)ComponentInfo.PublishConfig(600), out rbcHisto);
                }
                flag = (outParam.MeasurementInfo == null ? 1 : 0) == ComponentInfo.PublishConfig(604);
                if (!flag)
                {
                    bool measurementInfoRead = DCent.GetMeasurementInfo(SerialPortTypes.DataRbc, out measurementInfo);
                }
                //流路の圧力
                flag = (outParam.Pressure == null ? 1 : 0) == ComponentInfo.PublishConfig(612);
                if (!flag)
                {
                    BeforeReadPressure = DateTime.Now;
                    DCent.GetADValue(SerialPortTypes.DataRbc, (byte)ComponentInfo.PublishConfig(620), out pressure);
                    AfterReadPressure = DateTime.Now;
                }

                //ヒータの温度
                flag = (outParam.HeaterTemperature == ComponentInfo.SearchLine(624) ? 1 : 0) == ComponentInfo.PublishConfig(632);
                if (!flag)
                {
                    // Heater temperatures come from the first entry of HeaterEventArgs.TempList
                    // when the list holds enough entries. Otherwise each temperature falls back to
                    // a configured value.
                    heaterTemperature = HeaterEventArgs.TempList.Count > ComponentInfo.PublishConfig(636) ? HeaterEventArgs.TempList.First()[ComponentInfo.PublishConfig(644)] : ComponentInfo.QuoteProcess(640);
                    heaterTemperatureHS = HeaterEventArgs.TempList.Count > ComponentInfo.PublishConfig(648) ? HeaterEventArgs.TempList.First()[ComponentInfo.PublishConfig(656)] : ComponentInfo.QuoteProcess(652);
                    heaterTemperatureIS = HeaterEventArgs.TempList.Count > ComponentInfo.PublishConfig(660) ? HeaterEventArgs.TempList.First()[ComponentInfo.PublishConfig(668)] : ComponentInfo.QuoteProcess(664);
                }

                FluidicsOutParameter result = new FluidicsOutParameter();
                result.RawDataWBC = rawDataWBC;
                result.RawDataRBC = rawDataRBC;
                result.ProbeV = probeV;
                result.DCLevel = dcLevel;
                result.RBCHisto = rbcHisto;
                result.HGBGreen = hgbGreen;
                result.HGBGreenSlots = hgbGreenSlots;
                result.MeasurementInfo = measurementInfo;
                result.Pressure = pressure;
                result.Common0 = common0;
                result.Common1 = common1;
                result.Temperature = temperature;
                result.Temperature2 = temperature2;
                result.Pressures = pressures;
                result.HeaterTemperature = heaterTemperature;
                result.HeaterTemperatureHS = heaterTemperatureHS;
                result.HeaterTemperatureIS = heaterTemperatureIS;
                // Newly read values are combined with the incoming parameter, so values that were
                // already present are carried into the result.
                return result.Merge(outParam);
            }
            catch (System.Exception ex)
            {
                PneuException error = new PneuException();
                error.PneuErrorCode = (PneuErrorCodes) ComponentInfo.PublishConfig(672);
                error.InnerException = ex;
                throw error;
            }
            finally
            {
            }
        }

    }
}
