using Braneza.Charon.Communication;

namespace Braneza.Charon.Pneumatics
{
    public partial class Fluidics
    {
        #region Hidden constants

        // The lock wait, the pauses and the valve-node frame bytes of this file. Their values are
        // not in this build and are not guessed, so a read throws.

        /// <summary>
        /// Reads the HGB green slots of a measurement (DoMeasurement). No version in the repository
        /// holds this read, so it throws.
        /// </summary>
        private static void EditAction(out byte[] hgbGreenSlots)
        {
            throw new System.NotSupportedException("Fluidics.EditAction, the read of the HGB green slots, is not in the repository.");
        }

        private static int MUTEX_TIMEOUT
        {
            get { throw HiddenConstants.Missing("Fluidics.MUTEX_TIMEOUT"); }
        }

        private static int MAX_TRANSI_UTF16_COUNT
        {
            get { throw HiddenConstants.Missing("Fluidics.MAX_TRANSI_UTF16_COUNT"); }
        }

        private static int ADC_SETTING_TIME
        {
            get { throw HiddenConstants.Missing("Fluidics.ADC_SETTING_TIME"); }
        }

        private static byte LIN_PADDING
        {
            get { throw HiddenConstants.Missing("Fluidics.LIN_PADDING"); }
        }

        private static byte LIN_VALVE
        {
            get { throw HiddenConstants.Missing("Fluidics.LIN_VALVE"); }
        }

        private static byte LIN_VALVE_SUBSYSTEM_NUM
        {
            get { throw HiddenConstants.Missing("Fluidics.LIN_VALVE_SUBSYSTEM_NUM"); }
        }

        private static byte VALVE_ON
        {
            get { throw HiddenConstants.Missing("Fluidics.VALVE_ON"); }
        }

        private static byte VALVE_OFF
        {
            get { throw HiddenConstants.Missing("Fluidics.VALVE_OFF"); }
        }

        #endregion

        /// <summary>
        /// Runs the full-stop program under the shared mutex. Any failure, including a failed table
        /// load, is rethrown as a PneuException with code FullStop; only a mutex timeout
        /// surfaces as ProcessInProgress.
        /// </summary>
        public static void DoFullStop(FluidicsInParameter inParam)
        {
            // All runs share mutexPrTable, so only one fluidics program can run at a time; a
            // second caller waits up to MUTEX_TIMEOUT and then gets ProcessInProgress instead of
            // queueing forever.
            if (!mutexPrTable.WaitOne(MUTEX_TIMEOUT, false))
            {
                PneuException timeoutEx = new PneuException();
                timeoutEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw timeoutEx;
            }
            try
            {
                LoadTables(HYDRATpyes.FLUIDICS_TYPE, FluidicsFunctions.FullStop);
                byte[] result = ExecuteProgramWithProgressControl(HYDRATpyes.FLUIDICS_TYPE,
                    FluidicsFunctions.FullStop,
                    PldChecksumTypes.FLUIDICS_FULL_STOP,
                    new byte[]
                        {
                            GetReagentSensorFlags(inParam),
                        });
            }
            catch (System.Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.FullStop;
                ex.InnerException = e;
                throw ex;
            }
            finally
            {
                // The delay, opto read and mutex release run on success and failure alike, so the
                // mutex is always released once it was acquired.
                System.Threading.Thread.Sleep(MAX_TRANSI_UTF16_COUNT);
                try { GetOptoStatus(false); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }
        /// <summary>
        /// Runs self-test 1 when VAR04 is 0 and self-test 2 for any other value, then captures
        /// measurement data into outParam. outParam stays null if anything throws.
        /// </summary>
        public static void DoSelftest(FluidicsInParameter inParam, out FluidicsOutParameter outParam)
        {
            outParam = null;
            byte[] result;
            // 防止重入!
            if (!mutexPrTable.WaitOne(MUTEX_TIMEOUT, false))
            {
                PneuException timeoutEx = new PneuException();
                timeoutEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw timeoutEx;
            }

            try
            {
                // The input bytes are kept on measurementOutParam so DoMeasurement sees the same exit
                // byte, VAR04 and LimitType that were sent to the program.
                measurementOutParam = new FluidicsOutParameter
                {
                    MeasurementInVariables = new byte[]
                    {
                        GetReagentSensorFlags(inParam),
                        inParam.VAR04,
                    },
                    LimitType = inParam.LimitType,
                };

                // Raw data is cleared before the run so DoMeasurement only reads samples from this
                // run.
                DCent.ClearRawData();

                LoadTables(HYDRATpyes.FLUIDICS_TYPE, inParam.VAR04 == 0 ? FluidicsFunctions.SELFTEST1 : FluidicsFunctions.SELFTEST2);

                // The checksum type is FLUIDICS_SELFTEST1 for both self-test variants; only the
                // function id follows VAR04.
                result = ExecuteProgramWithProgressControl(HYDRATpyes.FLUIDICS_TYPE,
                    inParam.VAR04 == 0 ? FluidicsFunctions.SELFTEST1 : FluidicsFunctions.SELFTEST2,
                    PldChecksumTypes.FLUIDICS_SELFTEST1,
                    measurementOutParam.MeasurementInVariables);
                outParam = DoMeasurement(measurementOutParam);
                
                // When DoMeasurement returns no output bytes, a copy of the program result is
                // used, so callers get a non-null array whenever the run succeeded and returned a
                // result.
                if (outParam.MeasurementOutVariables == null) outParam.MeasurementOutVariables = (byte[])result.Clone();
            }
            catch (System.Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.Selftest;
                ex.InnerException = e;
                throw ex;
            }
            finally
            {
                // 給點時間給UI讀資料
                System.Threading.Thread.Sleep(ADC_SETTING_TIME);
                try { GetOptoStatus(false); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }
        /// <summary>
        /// outParam is only assigned after the tables load, so it stays null when loading fails and
        /// holds an empty FluidicsOutParameter if the program run throws.
        /// </summary>
        public static void DoPneuInitialize(FluidicsInParameter inParam, out FluidicsOutParameter outParam)
        {
            outParam = null;
            if (!mutexPrTable.WaitOne(MUTEX_TIMEOUT, false))
            {
                PneuException timeoutEx = new PneuException();
                timeoutEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw timeoutEx;
            }

            try
            {
                LoadTables(HYDRATpyes.FLUIDICS_TYPE, FluidicsFunctions.Init);
                outParam = new FluidicsOutParameter();
                outParam.MeasurementOutVariables = ExecuteProgramWithProgressControl(HYDRATpyes.FLUIDICS_TYPE,
                    FluidicsFunctions.Init,
                    PldChecksumTypes.FLUIDICS_PNEUM_INIT,
                    new byte[]
                    {
                        GetReagentSensorFlags(inParam),
                    });
            }
            catch (System.Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.Initialize;
                ex.InnerException = e;
                throw ex;
            }
            finally
            {
                try { GetOptoStatus(false); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }
        /// <summary>
        /// A shipment-wash failure is reported with code ShipmentWash, not with a code of
        /// its own, so handlers keyed on that code also catch this case.
        /// </summary>
        public static void DoShipmentWash(FluidicsInParameter inParam)
        {
            if (!mutexPrTable.WaitOne(MUTEX_TIMEOUT, false))
            {
                PneuException timeoutEx = new PneuException();
                timeoutEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw timeoutEx;
            }

            try
            {
                LoadTables(HYDRATpyes.FLUIDICS_TYPE, FluidicsFunctions.ShipmentWash);
                byte[] result = ExecuteProgramWithProgressControl(HYDRATpyes.FLUIDICS_TYPE,
                    FluidicsFunctions.ShipmentWash,
                    PldChecksumTypes.FLUIDICS_SHIPMENT_WASH,
                    new byte[]
                    {
                        GetReagentSensorFlags(inParam),
                    });
            }
            catch (System.Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.ShipmentWash;
                ex.InnerException = e;
                throw ex;
            }
            finally
            {
                try { GetOptoStatus(false); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }
        /// <summary>
        /// VAR00 comes before the exit byte here, unlike most other programs; the order of bytes in
        /// the input array must match what the drain program expects.
        /// </summary>
        public static void DoDrainFull(FluidicsInParameter inParam)
        {
            if (!mutexPrTable.WaitOne(MUTEX_TIMEOUT, false))
            {
                PneuException timeoutEx = new PneuException();
                timeoutEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw timeoutEx;
            }

            try
            {
                LoadTables(HYDRATpyes.FLUIDICS_TYPE, FluidicsFunctions.DrainFull);
                byte[] result = ExecuteProgramWithProgressControl(HYDRATpyes.FLUIDICS_TYPE,
                    FluidicsFunctions.DrainFull,
                    PldChecksumTypes.FLUIDICS_DRAIN_FULL,
                    new byte[]
                    {
                        inParam.VAR00,
                        GetReagentSensorFlags(inParam),
                    });
            }
            catch (System.Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.DrainFull;
                ex.InnerException = e;
                throw ex;
            }
            finally
            {
                try { GetOptoStatus(false); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }
        /// <summary>
        /// outParam is created before the mutex wait, so callers always get an object; on timeout
        /// its ExitCode keeps its default.
        /// </summary>
        public static void DoPrimeDiluent(FluidicsInParameter inParam, out FluidicsOutParameter outParam)
        {
            outParam = new FluidicsOutParameter();
            uint exitCode;
            uint status1, status2, status3, status4;

            if (!mutexPrTable.WaitOne(MUTEX_TIMEOUT, false))
            {
                PneuException timeoutEx = new PneuException();
                timeoutEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw timeoutEx;
            }

            try
            {
                LoadTables(HYDRATpyes.FLUIDICS_TYPE, FluidicsFunctions.PrimeDil);
                byte[] result = ExecuteProgramWithProgressControl(HYDRATpyes.FLUIDICS_TYPE,
                    FluidicsFunctions.PrimeDil,
                    PldChecksumTypes.FLUIDICS_PRIME_DILUENT,
                    new byte[]
                    {
                        GetReagentSensorFlags(inParam),
                        inParam.VAR04,
                    });

            }
            catch (System.Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.PrimeDiluent;
                ex.InnerException = e;
                throw ex;
            }
            finally
            {
                // The exit code starts as EXIT_CODE_OK so that, if the status query throws, the
                // reported code is OK rather than unassigned.
                exitCode = (uint)PldExitCodes.EXIT_CODE_OK;
                try
                {
                    // The status is read in finally so that ExitCode is filled in even when the
                    // prime program threw. Errors from the status query are swallowed so they
                    // cannot hide the original exception.
                    DCent.RefreshTable(SerialPortTypes.FLUIDICS_LIQUID_COMM_PORT, (byte)ProtocolCommands.STATUS);
                    DCent.GetStatus(SerialPortTypes.FLUIDICS_LIQUID_COMM_PORT, out status1, out exitCode, out status2, out status3, out status4);
                }
                catch (System.Exception)
                {
                }

                outParam.ExitCode = (int)exitCode;

                try { GetOptoStatus(false); }
                finally { mutexPrTable.ReleaseMutex(); }

            }
        }
        /// <summary>
        /// Same exit-code capture as DoPrimeDiluent; the program input is VAR00, VAR01 and VAR02
        /// followed by the exit byte.
        /// </summary>
        public static void DoPrimeLyse(FluidicsInParameter inParam, out FluidicsOutParameter outParam)
        {
            outParam = new FluidicsOutParameter();
            uint exitCode;
            uint status1, status2, status3, status4;
            if (!mutexPrTable.WaitOne(MUTEX_TIMEOUT, false))
            {
                PneuException timeoutEx = new PneuException();
                timeoutEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw timeoutEx;
            }
            try
            {
                LoadTables(HYDRATpyes.FLUIDICS_TYPE, FluidicsFunctions.PrimeLY);
                byte[] result = ExecuteProgramWithProgressControl(HYDRATpyes.FLUIDICS_TYPE,
                    FluidicsFunctions.PrimeLY,
                    PldChecksumTypes.FLUIDICS_PRIME_LYSE,
                    new byte[]
                    {
                        inParam.VAR00,
                        inParam.VAR01,
                        inParam.VAR02,
                        GetReagentSensorFlags(inParam),
                    });
            }
            catch (System.Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.PrimeLyse;
                ex.InnerException = e;
                throw ex;
            }
            finally
            {
                exitCode = (uint)PldExitCodes.EXIT_CODE_OK;
                try
                {
                    DCent.RefreshTable(SerialPortTypes.FLUIDICS_LIQUID_COMM_PORT, (byte)ProtocolCommands.STATUS);
                    DCent.GetStatus(SerialPortTypes.FLUIDICS_LIQUID_COMM_PORT,
                    out status1, out exitCode, out status2, out status3, out status4);
                }
                catch (System.Exception)
                {
                }
                outParam.ExitCode = (int)exitCode;

                try { GetOptoStatus(false); }
                finally { mutexPrTable.ReleaseMutex(); }

            }
        }
        /// <summary>
        /// A failure here reports PrimeLyse2, so it is told apart from DoPrimeLyse by error code.
        /// </summary>
        public static void DoPrimeLyse2(FluidicsInParameter inParam)
        {
            if (!mutexPrTable.WaitOne(MUTEX_TIMEOUT, false))
            {
                PneuException timeoutEx = new PneuException();
                timeoutEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw timeoutEx;
            }
            try
            {
                LoadTables(HYDRATpyes.FLUIDICS_TYPE, FluidicsFunctions.PrimeLY2);
                byte[] result = ExecuteProgramWithProgressControl(HYDRATpyes.FLUIDICS_TYPE,
                    FluidicsFunctions.PrimeLY2,
                    PldChecksumTypes.FLUIDICS_PRIME_LYSE_2,
                    new byte[]
                    {
                        inParam.VAR00,
                        inParam.VAR01,
                        GetReagentSensorFlags(inParam),
                    });
            }
            catch (System.Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.PrimeLyse2;
                ex.InnerException = e;
                throw ex;
            }
            finally
            {
                try { GetOptoStatus(false); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }
        /// <summary>
        /// VAR02 is overwritten with 0x01 before the run, so the caller's VAR02 is ignored and
        /// changed on the caller's object.
        /// </summary>
        public static void DoPrimeCleaner(FluidicsInParameter inParam, out FluidicsOutParameter outParam)
        {
            outParam = null;
            byte[] probeVoltages;
            byte[] result;
            if (!mutexPrTable.WaitOne(MUTEX_TIMEOUT, false))
            {
                PneuException timeoutEx = new PneuException();
                timeoutEx.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw timeoutEx;
            }
            try
            {
                probeVoltages = null;
                LoadTables(HYDRATpyes.FLUIDICS_TYPE, FluidicsFunctions.PrimeCleaner);
                inParam.VAR02 = 0x01;
                result = ExecuteProgramWithProgressControl(HYDRATpyes.FLUIDICS_TYPE,
                    FluidicsFunctions.PrimeCleaner,
                    PldChecksumTypes.FLUIDICS_PRIME_DILUENT,
                    new byte[]
                    {
                        inParam.VAR00,
                        inParam.VAR01,
                        inParam.VAR02,
                        GetReagentSensorFlags(inParam),
                    });
                // Probe voltages are only read when VAR02 is 0xFF at this point; ProbeV is null
                // otherwise.
                if (inParam.VAR02 == 0xFF)
                {
                    bool voltagesRead = DCent.GetProbeVoltages(SerialPortTypes.FLUIDICS_LIQUID_COMM_PORT, out probeVoltages);
                }
                outParam = new FluidicsOutParameter
                {
                    ProbeV = probeVoltages,
                    MeasurementOutVariables = result,
                };
            }
            catch (System.Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.PrimeCleaner;
                ex.InnerException = e;
                throw ex;
            }
            finally
            {
                try { GetOptoStatus(false); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }
        /// <summary>
        /// The upper byte of the Valves value selects the LIN node and the low byte is the valve
        /// mask. For example, 0x0304 gives address 0x03 and mask 0x04. This method does not take
        /// mutexPrTable.
        /// </summary>
        public static void DoSetValves(Valves valves, bool setOn)
        {
            try
            {
                byte valveLINAddress = (byte)((int)valves >> 8);
                byte valveMask = (byte)(((byte)valves));

                DCent.SendToLIN((LINAddresses)valveLINAddress,
                   (byte)ProtocolCommands.VALVE, (byte)LIN_VALVE_SUBSYSTEM_NUM, (byte)LIN_VALVE, LIN_PADDING, 
                   LIN_PADDING, (byte)~valveMask, setOn ? VALVE_ON : VALVE_OFF, out _);
            }
            catch (System.Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.SetValve;
                ex.InnerException = e;
                throw ex;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Queries valve node 1 and reads bit 0 of response byte 7 as the lock flag. A response
        /// shorter than 8 bytes throws, and that is reported as GetLockState.
        /// </summary>
        public static void GetLockState(out bool locked)
        {
            locked = false;
            try
            {
                DCent.SendToLIN(LINAddresses.LIN_ADDRESS_VALVE_UC_1,
                    (byte)ProtocolCommands.VALVE,
                    (byte)LIN_VALVE_SUBSYSTEM_NUM,
                    (byte)LIN_VALVE,
                    (byte)LIN_PADDING,
                    (byte)LIN_PADDING,
                    (byte)LIN_PADDING,
                    (byte)LIN_PADDING,
                    out byte[] response);
                locked = (response[7] & 0x01) == 0x01;
            }
            catch (System.Exception e)
            {
                PneuException ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.GetLockState;
                ex.InnerException = e;
                throw ex;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Polls each of the nine valve nodes in order; ReadIC fills
        /// functionOption.result, which becomes the result. If any node fails, the
        /// exception is rethrown and the out array stays empty.
        /// </summary>
        public static void DoGetValves(out Valves[] valves)
        {
            LINAddresses[] lINAddresses;
            Fluidics.ICStateReader deviceTable;
            PneuException ex;
            Fluidics.ValveResult functionOption;

            valves = new Valves[] { };

            functionOption = new Fluidics.ValveResult();
            functionOption.result = new System.Collections.Generic.List<Valves>();

            try
            {

                deviceTable = new Fluidics.ICStateReader();
                deviceTable.result = functionOption;

                lINAddresses = new LINAddresses[] {
                    LINAddresses.LIN_ADDRESS_VALVE_UC_1,
                    LINAddresses.LIN_ADDRESS_VALVE_UC_2,
                    LINAddresses.LIN_ADDRESS_VALVE_UC_3,
                    LINAddresses.LIN_ADDRESS_VALVE_UC_4,
                    LINAddresses.LIN_ADDRESS_VALVE_UC_5,
                    LINAddresses.LIN_ADDRESS_VALVE_UC_6,
                    LINAddresses.LIN_ADDRESS_VALVE_UC_7,
                    LINAddresses.LIN_ADDRESS_VALVE_UC_8,
                    LINAddresses.LIN_ADDRESS_VALVE_UC_9,
                };

                System.Linq.Enumerable.ToList(lINAddresses).ForEach(deviceTable.ReadIC);
                valves = functionOption.result.ToArray();
            }
            catch (System.Exception e)
            {
                ex = new PneuException();
                ex.PneuErrorCode = PneuErrorCodes.GetValves;
                ex.InnerException = e;
                throw ex;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Unlike the other methods, a mutex timeout here returns silently, and every exception is
        /// swallowed, so an LED change can be dropped without any error.
        /// </summary>
        public static void DoSetLED(FluidicsInParameter inParam, LEDPositions position, LEDColors color)
        {
            bool @var = mutexPrTable.WaitOne(MUTEX_TIMEOUT, false);
            if (!@var)
            {
                return;
            }
            try
            {
                // A request that matches the colour already stored for the node-centre or
                // capping-target LED is skipped, so repeated calls send nothing.
                @var = position != LEDPositions.NODE_CENTER || color != ledColor;
                if (!@var) return;

                @var = position != LEDPositions.CAPPING_TARGET || color != ledColor2;
                if (!@var) return;

                // The cached colour is updated before SetLEDColor is called, so if that call
                // fails the cache still holds the new colour and the next identical request is
                // skipped.
                if (position == LEDPositions.NODE_CENTER)
                {
                    ledColor = color;
                }

                if (position == LEDPositions.CAPPING_TARGET)
                {
                    ledColor2 = color;
                }

                @var = SetLEDColor(position, color);
            }
            catch (System.Exception)
            {
            }
            finally
            {
                mutexPrTable.ReleaseMutex();
            }
        }
    }
}
