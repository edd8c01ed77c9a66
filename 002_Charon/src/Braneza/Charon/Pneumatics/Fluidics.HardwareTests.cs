using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Braneza.Charon.Communication;
using Braneza.Thalia.Globalization;


namespace Braneza.Charon.Pneumatics
{
    public partial class Fluidics
    {
        #region "Event Handler"

        /// <summary>
        /// Check OPTO Status need Monitor Status
        /// </summary>
        /// <param name="inParam"></param>
        public static void DoTestOpto(FluidicsInParameter inParam)
        {
            #region Initialize

            bool getRunCpuOptimization = true;//BOTH:Thread Parallel

            // Every test takes mutexPrTable first and gives up after 500 ms with ProcessInProgress, so
            // only one test drives the hardware at a time. The mutex is released only in the
            // finally block below.
            if (!mutexPrTable.WaitOne(500, !getRunCpuOptimization))
            {
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw pneEx;
            }

            try
            {
                #endregion

                #region Initialize Worker Thread
                // Another thread stops the loop by clearing RunOptoTest. The finally block also
                // clears it after a last status read.
                RunOptoTest = true;//Opto Test True
                do
                {
                    //Get Flud Block of Washhead
                    if (inParam.VAR01 == 0)
                    {
                        GetWashHeadOptoStatus();
                    }
                    else
                    {
                        //Normal Monitoring
                        GetOptoStatus(true);

                        //Cycle delay
                        for (int cycleCnt = 0; cycleCnt < 1000; cycleCnt++)
                        {
                            // The flag is checked every 10 ms, so a stop request is seen within
                            // about that long instead of after the full 10-second wait. Returning
                            // from here still runs the finally block.
                            if (!RunOptoTest)
                                return;
                            Thread.Sleep(10);
                        }
                    }
                } while (RunOptoTest);
                #endregion
            }
            catch (Exception ex)
            {
                #region Any Exception
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.TestOpto;
                pneEx.InnerException = ex;
                // Any failure inside the test is rethrown as TestOpto, with the cause kept as the
                // inner exception.
                throw pneEx;
                #endregion
            }
            finally
            {
                #region Finalize
                //Last Acton Do
                try { GetOptoStatus(true); }
                finally
                {
                    RunOptoTest = false;//Opto Test False
                    //Monitor Release
                    mutexPrTable.ReleaseMutex();
                }
                #endregion
            }
        }

        /// <summary>
        /// Check Reagent OPTO Status need Monitor Status
        /// </summary>
        /// <param name="inParam"></param>
        public static void DoTestReagentOpto(FluidicsInParameter inParam)
        {
            bool getRunCpuOptimization = true;//BOTH:Thread Parallel

            #region Initialize
            if (!mutexPrTable.WaitOne(500, !getRunCpuOptimization))
            {
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw pneEx;
            }

            try
            {
                #endregion

                #region Initialize Worker Thread
                RunOptoTest = true;//Opto Test True
                //Normal Monitoring
                GetOptoStatus(true);
                #endregion
            }
            catch (Exception ex)
            {
                #region Any Exception
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.TestReagentOpto;
                pneEx.InnerException = ex;
                throw pneEx;
                #endregion
            }
            finally
            {
                #region Finalize
                //Last Acton Do
                try { GetOptoStatus(true); }
                finally
                {
                    RunOptoTest = false;//Opto Test False
                    //Monitor Release
                    mutexPrTable.ReleaseMutex();
                }
                #endregion
            }
        }

        /// <summary>
        /// Check Wash Head OPTO Status need Event Handlder
        /// </summary>
        /// <param name="inParam"></param>
        /// <returns></returns>
        public static List<int> DoTestHGB(FluidicsInParameter inParam)
        {
            return DoTestHGB(inParam, 100);
        }

        /// <summary>
        /// Check Wash Head OPTO Status need Event Handlder
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="cycleLimit"></param>
        /// <returns></returns>
        public static List<int> DoTestHGB(FluidicsInParameter inParam, int cycleLimit)
        {
            #region Initialize

            // The second argument is always false, which matches the other tests.
            if (!mutexPrTable.WaitOne(500, !true))
            {
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw pneEx;
            }

            byte[] dcentReadBuffer;
            try
            {
                #endregion

                #region Initialize Worker Thread
                RunOptoTest = true;//Opto Test True

                //Target Opto Setting 
                parentFilter.Clear();
                // Four zero placeholders keep the window at a fixed length of four before any real
                // reading arrives.
                parentFilter.AddRange(new int[4]);

                int sampleCounter = 1;//Max Read Cycle
                //Ready State
                do
                {
                    //Wash Head Opto, Detect
                    DCent.SendToLIN(LINAddresses.PneumaticControlBoard1, DCent.REQ_WASH_HEAD_OPTO, (byte)(inParam.VAR04 == 0 ? FluidicsInParameter.PM_LINE_NORMAL_01 : FluidicsInParameter.PM_LINE_NORMAL_02), 0, 0, 0, 0, 0, out dcentReadBuffer);

                    //Hole Wash Block, Detect
                    DCent.SendToLIN(LINAddresses.PneumaticControlBoard2, DCent.PM_REQ_HOLE_BLOCK,
                        FluidicsInParameter.PM_LINE_NORMAL_01, 0, 0, 0, 0, 0, out dcentReadBuffer);

                    //Sleep Time
                    Thread.Sleep(50);

                    DCent.SendToLIN(LINAddresses.PneumaticControlBoard1, DCent.REQ_WASH_HEAD_OPTO, (byte)FluidicsInParameter.PM_LINE_NORMAL_01, 0, 0, 0, 0, 0, out dcentReadBuffer);

                    //2013.12.04
                    while (RunOptoTest && (dcentReadBuffer[2] & DCent.WHM_IR1_OPTO) != DCent.WHM_SH1_NORMAL)
                    {
                        DCent.SendToLIN(LINAddresses.PneumaticControlBoard1, DCent.PM_REQ_PROBE_OPTO, (byte)FluidicsInParameter.PM_LINE_NORMAL_01, 0, 0, 0, 0, 0, out dcentReadBuffer);
                        Thread.Sleep(1);
                    }

                    //PM_REQ_PRISM_SENSOR
                    DCent.SendToLIN(LINAddresses.PneumaticControlBoard1, DCent.PM_REQ_PRISM_SENSOR, (byte)FluidicsInParameter.PM_LINE_NORMAL_01, 0, 0, 0, 0, 0, out dcentReadBuffer);

                    if ((dcentReadBuffer[1] == 1))
                    {
                        // The three response bytes are weighted 1, 16 and 1. For example, bytes 2,
                        // 3 and 4 of 5, 2 and 7 give 5+32+7 = 44. The sum is added only when byte
                        // 1 of the response is 1; other responses add nothing and do not count
                        // toward the cycle limit.
                        parentFilter.Add(1 * dcentReadBuffer[2] + 16 * dcentReadBuffer[3] + dcentReadBuffer[4]);

                        // The list is trimmed so that only the newest four readings reach the
                        // listener and the caller. Because it is pre-filled with four zeros, the
                        // window is full from the first reading.
                        if (parentFilter.Count > 4)
                            parentFilter.RemoveRange(0, parentFilter.Count - 4);

                        //Event Handler
                        if (cycleLimit < 100)
                        {
                            if (HGBTestEvent != null)
                                HGBTestEvent(parentFilter);
                        }

                        //Send Event in Test Pneumatic
                        if ((cycleLimit >= 100) && (++sampleCounter >= cycleLimit))
                        {
                            break;
                        }
                    }
                } while (RunOptoTest);
                #endregion
            }
            catch (Exception ex)
            {
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.TestHGB;
                pneEx.InnerException = ex;
                throw pneEx;
            }
            finally
            {
                #region Finalize
                //Last Acton Do
                try { GetOptoStatus(true); }
                finally
                {
                    RunOptoTest = false;//Opto Test False
                    //Monitor Release
                    mutexPrTable.ReleaseMutex();
                }
                #endregion
            }

            #region Return

            return parentFilter;
            #endregion
        }

        /// <summary>
        /// Test Flow Cell Prism
        /// </summary>
        /// <returns></returns>
        public static void DoTestPrSensor()
        {
            if (!mutexPrTable.WaitOne(500, false))
            {
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw pneEx;
            }

            byte[] dcentReadBuffer;

            try
            {
                RunOptoTest = true;//Opto Test True
                addressList.Clear();
                addressList.AddRange(new int[200]);

                do
                {
                    //PM_REQ_PRISM_SENSOR
                    DCent.SendToLIN(LINAddresses.PneumaticControlBoard1, DCent.PM_REQ_PRISM_SENSOR, (byte)FluidicsInParameter.PM_LINE_NORMAL_01, 0, 0, 0, 0, 0, out dcentReadBuffer);

                    // Bytes 3 and 4 form a big-endian 16-bit value, scaled down by 100 with
                    // integer division. For example, 0x12 and 0x34 give 4660 / 100 = 46.
                    addressList.Add((256 * dcentReadBuffer[3] + dcentReadBuffer[4]) / 100);

                    // This keeps a rolling window of the newest 200 prism readings. The 200 zeros
                    // added beforehand make the window full-length from the first reading.
                    if (addressList.Count > 200)
                        addressList.RemoveRange(0, addressList.Count - 200);

                    if (PrSensorTestEvent != null)
                        PrSensorTestEvent(addressList);

                    Thread.Sleep(10);
                } while (RunOptoTest);
            }
            catch (Exception ex)
            {
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.TestPrSensor;
                pneEx.InnerException = ex;
                throw pneEx;
            }
            finally
            {
                #region Finalize
                //Last Acton Do
                try { GetOptoStatus(true); }
                finally
                {
                    RunOptoTest = false;//Opto Test False
                    //Monitor Release
                    mutexPrTable.ReleaseMutex();
                }
                #endregion
            }
        }

        /// <summary>
        /// DoTestLaserDC
        /// </summary>
        /// <param name="inParam"></param>
        public static void DoTestLaserDC(FluidicsInParameter inParam)
        {
            bool getRunCpuOptimization = true;//BOTH:Thread Parallel

            if (!mutexPrTable.WaitOne(500, !getRunCpuOptimization))
            {
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw pneEx;
            }

            try
            {
                RunOptoTest = true;//Opto Test True
                //Led Turn Off - Abort Process

                uint hwError;
                uint currentCmd;
                uint currentPos;
                uint stepsInCmd;
                uint stepsFromCmd;
                DCent.GetStatus(SerialPortTypes.A, out hwError, out currentCmd, out currentPos, out stepsInCmd, out stepsFromCmd);

                // A current command of 0 is taken to mean that nothing is running. The preflow LED
                // program is aborted only when something is running, and a failed abort is ignored
                // so the LED restart still happens.
                bool isAborted = currentCmd == 0;
                try
                {
                    //2014.06.03 Prod LED Control
                    if (isAborted != true)
                        DCent.ProgramAbort(SerialPortTypes.PreflowLED);
                }
                catch (Exception)
                {

                }
                Thread.Sleep(10);

                //Led Turn On
                FluidicsInParameter fluidicsInput = new FluidicsInParameter();
                fluidicsInput.VAR00 = (byte)DCent.WHM_PRODUCTION_LED;

                // The LED is restarted before sampling so that the DC readings are taken with it
                // lit.
                StartWBCDCReading(fluidicsInput);
                ////WB WBC 1/2, CH 1/2, WBC Retic, Diff
                if (inParam.VAR00 <= 2)                                       //WBC1(BGD)+ PLT1 Mask Disable  + WBC2(BGD) + WBC3(BGD) + WB RES(BGD)
                    DoSetValves(Valves.Wbcdiff, false);                        // Desc: Block -2013.12.15 25.4VAC                    
                else                                                        //WBC1(BGD)+ PLT1 Mask Disable  + WBC2(BGD) + WBC3(BGD) + WB RES(BGD)
                    DoSetValves(Valves.WbcdiffRtc, false);                     // Desc: Ratio -2013.12.15 33.8VAC

                //PMT Retic
                do
                {
                    var intPara = new List<int>();

                    byte[] intParaSampleWbcValue;
                    byte[] intParaSampleRetValue;
                    byte[] intVoltDCValue;

                    DCent.GetADValue(SerialPortTypes.WbcNotch, 0, out intParaSampleWbcValue);
                    DCent.GetADValue(SerialPortTypes.RetScatter, 0, out intParaSampleRetValue);
                    DCent.GetADValue(SerialPortTypes.PreflowLED, 0, out intVoltDCValue);

                    //Test DC - PMT_WBCNotch 개별 조회
                    intPara.Add(intParaSampleWbcValue[0] * 256 + intParaSampleWbcValue[1]);
                    intPara.Add(intParaSampleRetValue[0] * 256 + intParaSampleRetValue[1]);
                    intPara.Add(intVoltDCValue[0] * 256 + intVoltDCValue[1]);

                    //Send Event in Test Pneumatic
                    if (LaserDCTestEvent != null)
                        LaserDCTestEvent(intPara);

                    // The listener is sent one set of three values about every 500 ms until
                    // RunOptoTest is cleared.
                    Thread.Sleep(500);
                } while (RunOptoTest);
            }
            catch (Exception ex)
            {
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.TestLaserDC;
                pneEx.InnerException = ex;
                throw pneEx;
            }
            finally
            {
                #region Finalize
                //Last Acton Do
                try
                {
                    //Led Turn Off
                    DCent.ProgramAbort(SerialPortTypes.PreflowLED);
                }
                catch (Exception)
                {

                }
                Thread.Sleep(10);

                try
                {
                    //Led Turn On
                    FluidicsInParameter fluidicsInput = new FluidicsInParameter();
                    fluidicsInput.VAR00 = (byte)DCent.WHM_PRODUCTION_LED;

                    StartWBCDCReading(fluidicsInput);
                    DoSetValves(Valves.Wbcdiff, false);
                    //hold value

                    StartWBCTable(new FluidicsInParameter());

                    //Last Acton Do
                    GetOptoStatus(false);
                }
                finally
                {
                    RunOptoTest = false;//Opto Test False
                    //Monitor Release
                    mutexPrTable.ReleaseMutex();
                }
                #endregion
            }
        }

        /// <summary>
        /// DoTestLaserDC One Time
        /// </summary>
        /// <returns></returns>
        public static List<int> DoReadLaserDC()
        {
            try
            {
                #region Initialize Worker Thread
                //PMT WBC-(DC-), WBC-(DC+) Test
                //Led Turn Off - Abort Process

                uint hwError;
                uint currentCmd;
                uint currentPos;
                uint stepsInCmd;
                uint stepsFromCmd;
                DCent.GetStatus(SerialPortTypes.A, out hwError, out currentCmd, out currentPos, out stepsInCmd, out stepsFromCmd);

                bool isAborted = currentCmd == 0;
                try
                {
                    //2014.06.03 Prod LED Control
                    if (isAborted != true)
                    {
                        // Unlike DoTestLaserDC, this one-shot read does not take mutexPrTable and
                        // always selects Wbcdiff.
                        DCent.ProgramAbort(SerialPortTypes.PreflowLED);
                    }
                }
                catch (Exception)
                {
                }
                Thread.Sleep(10);

                //Led Turn On
                FluidicsInParameter fluidicsInput = new FluidicsInParameter();
                fluidicsInput.VAR00 = (byte)DCent.WHM_PRODUCTION_LED;

                StartWBCDCReading(fluidicsInput);
                ////WB WBC 1/2, CH 1/2, WBC Retic, Diff
                DoSetValves(Valves.Wbcdiff, false);                       // Desc: Block -2013.12.15 25.4VAC     

                //PMT Retic 

                var intPara = new List<int>();

                byte[] intParaSampleWbcValue;
                byte[] intParaSampleRetValue;
                byte[] intVoltDCValue;

                DCent.GetADValue(SerialPortTypes.WbcNotch, 0, out intParaSampleWbcValue);
                DCent.GetADValue(SerialPortTypes.RetScatter, 0, out intParaSampleRetValue);
                DCent.GetADValue(SerialPortTypes.PreflowLED, 0, out intVoltDCValue);

                //Test DC - PMT_WBCNotch 개별 조회
                intPara.Add(intParaSampleWbcValue[0] * 256 + intParaSampleWbcValue[1]);
                intPara.Add(intParaSampleRetValue[0] * 256 + intParaSampleRetValue[1]);
                intPara.Add(intVoltDCValue[0] * 256 + intVoltDCValue[1]);

                return intPara;
                #endregion
            }
            catch (Exception ex)
            {
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.ReadLaserDC;
                pneEx.InnerException = ex;
                throw pneEx;
            }
            finally
            {
                #region Finalize
                //Last Acton Do
                try
                {
                    //Led Turn Off
                    DCent.ProgramAbort(SerialPortTypes.PreflowLED);
                }
                catch (Exception)
                {

                }
                Thread.Sleep(10);

                //Led Turn On
                FluidicsInParameter fluidicsInput = new FluidicsInParameter();
                fluidicsInput.VAR00 = (byte)DCent.WHM_PRODUCTION_LED;

                StartWBCDCReading(fluidicsInput);
                DoSetValves(Valves.Wbcdiff, false);
                //hold value

                StartWBCTable(new FluidicsInParameter());
                #endregion
            }
        }

        /// <summary>
        /// DoTestHeater
        /// </summary>
        /// <param name="inParam"></param>
        public static void DoTestHeater(FluidicsInParameter inParam)
        {
            #region Initialize

            bool getRunCpuOptimization = true;//BOTH:Thread Parallel

            if (!mutexPrTable.WaitOne(500, !getRunCpuOptimization))
            {
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw pneEx;
            }

            try
            {
                #endregion

                #region Initialize Worker Thread
                RunOptoTest = true;//Opto Test True

                do
                {
                    ReadHeaterTemperature();

                    //Cycle delay
                    for (int cycleCnt = 0; cycleCnt < 20; cycleCnt++)
                    {
                        if (!RunOptoTest)
                            return;
                        Thread.Sleep(10);
                    }
                } while (RunOptoTest);
                #endregion
            }
            catch (Exception ex)
            {
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.TestHeater;
                pneEx.InnerException = ex;
                throw pneEx;
            }
            finally
            {
                #region Finalize
                //Last Acton Do
                try { GetOptoStatus(true); }
                finally
                {
                    RunOptoTest = false;//Opto Test False
                    //Monitor Release
                    mutexPrTable.ReleaseMutex();
                }
                #endregion
            }
        }

        /// <summary>
        /// Test Valve Done 
        /// </summary>
        public static void DoTestValve()
        {
            bool getRunCpuOptimization = true;//BOTH:Thread Parallel
            if (!mutexPrTable.WaitOne(500, !getRunCpuOptimization))
            {
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw pneEx;
            }

            try
            {
                ////Name and value 
                var intValveList = typeof(Valves).GetMembers(BindingFlags.Public | BindingFlags.Static).ToList();

                if (activeKeywords == null) activeKeywords = PulseValve;
                intValveList.ForEach(activeKeywords);
            }
            catch (Exception ex)
            {
                PneuException pneEx = new PneuException();
                pneEx.PneuErrorCode = PneuErrorCodes.TestValve;
                pneEx.InnerException = ex;
                throw pneEx;
            }
            finally
            {
                #region Finalize

                //Monitor Release
                mutexPrTable.ReleaseMutex();
                #endregion
            }
        }

        /// <summary>
        /// Wash Step Adjust Start Command
        /// </summary>
        /// <param name="startLine"></param>
        public static void DoWashHeadAdjustStart(int startLine)
        {
            byte[] dcentReadBuffer;
            DCent.SendToLIN(LINAddresses.PneumaticControlBoard1, DCent.PM_WASH_HEAD_ADJUST, (byte)startLine, 0, 0, 0, 0, 0, out dcentReadBuffer);


            //DateTime.Now
            DateTime elapsedTimeStart = DateTime.Now;

            //PM_REQ_WASH_READY
            do
            {
                DCent.SendToLIN(LINAddresses.PneumaticControlBoard1, DCent.PM_REQ_WASH_READY,
                    0, 0, 0, 0, 0, 0, out dcentReadBuffer);

                // Bit 0 of the ready response marks the wash head as ready.
                if ((dcentReadBuffer[0] & 0x01) == 0x01)
                    break;

                Thread.Sleep(10);

                DateTime dTime = DateTime.Now;
                TimeSpan elapsedTime = dTime - elapsedTimeStart;
                // The timeout, in seconds, is read from the standard settings on every pass. A
                // value that does not parse as an integer throws a FormatException.
                if (elapsedTime.TotalSeconds > Convert.ToInt32(StdReadFile(StdConstants.TIMEOUT_PMHOME_MOV)))
                    throw new Exception(Strings.StartedProcess.Translate());
            } while (true);
        }

        /// <summary>
        /// Reads a value of the standard settings by its key. The standard settings file is not
        /// in this build, so a read throws.
        /// </summary>
        private static string StdReadFile(string key)
        {
            throw new InvalidOperationException("The standard setting " + key + " is a hidden value; it is not in this build.");
        }

        /// <summary>
        /// Get Sample Injector Temeprature Default setting
        /// </summary>
        /// <returns>Temperature Setting Value</returns>
        public static int GetSampleInjectorDefaultPosition()
        {
            try
            {
                List<HydraXML> hydraxmlList = childName;
                if (valuesToken == null)
                    valuesToken = IsServiceType;
                // SingleOrDefault throws when more than one entry matches. The catch turns that
                // into 0 as well.
                HydraXML hydraxml = hydraxmlList.SingleOrDefault(valuesToken);
                // A missing program set, a missing sample program and any failure all return 0. A
                // caller cannot tell them apart from a stored setting of 0.
                if (hydraxml == null) { return 0; }

                List<HydraXMLProgram> xmlProgram = hydraxml.Progams;
                if (rootPath == null) rootPath = IsCoreProgram;
                HydraXMLProgram xmlSampleProgram = xmlProgram.SingleOrDefault(rootPath);
                if (xmlSampleProgram == null) { return 0; }

                byte[] buffer = xmlSampleProgram.Contexts[0].ValueDecoded;

                ////Program Context
                byte[] tableValues = new byte[0x100];
                for (int valueIndex = 0; valueIndex < buffer.Length; valueIndex += 4)
                {
                    if (buffer[valueIndex] != 0x19)
                        continue;

                    // Entries are read four bytes apart, and each one touches offsets 0, 2 and 3.
                    // Only entries whose first byte is 0x19 are kept. For such an entry, the byte
                    // at offset 2 picks the slot in the 256-entry table and the byte at offset 3
                    // is stored there. The last matching entry for a slot wins. An index past the
                    // end of the buffer throws, and the catch below turns that into 0.
                    tableValues[buffer[valueIndex + 2]] = buffer[valueIndex + 3];
                }

                // The default is big-endian across slots 0x19 and 0x1A. For example, 0x01 and 0x2C
                // give 1*256+44 = 300. Slots that no entry filled stay zero.
                return tableValues[0x19] * 256 + tableValues[0x1A];
            }
            catch { return 0; }
        }
        #endregion

        #region "Execute And Private Condition Step Check"
        private static List<Optos> JoinDockingPane()
        {
            try
            {
                // The reader class of another version's name; Fluidics.HydraHelpers holds three of its
                // shape (low, middle and high optos) and nothing shows which one this is: the low
                // optos' reader is taken.
                var tableValues = new LowOptoReader();

                ////Retry Count
                var intRetryCount = new[] { LINAddresses.ChassisCoreBoard, LINAddresses.PneumaticControlBoard1, LINAddresses.PneumaticControlBoard2, LINAddresses.SampleDetectHead, LINAddresses.SampleInjector };

                tableValues.result = new List<Optos>();

                // Each of the five boards is visited in the listed order, and its results are
                // added to result.
                intRetryCount.ToList().ForEach(tableValues.ReadOptos);

                return tableValues.result;
            }
            catch (PneuException)
            {
            }

            // A PneuException from any board discards all results and returns null. Other
            // exceptions still propagate.
            return null;
        }
        #endregion

        /// <summary>
        /// Number to String
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private static string EnableComponent(int number) => number.ToString();

        /// <summary>
        /// Integer Number Combination
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        private static string RegisterSymbol(string first, string second) => first + Strings.AlignedAddress + second;
    }
}
