using System;
using System.Collections.Generic;
using System.Linq;
using Braneza.Charon.Communication;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;

namespace Braneza.Charon.Pneumatics
{
    /// <summary>
    /// The class that contains all Low level functionalities concerning fluid parts
    /// </summary>
    public partial class Fluidics
    {
        /// <summary>
        /// Two LIN frames are sent back to back. The first carries the value, and the second only
        /// configured bytes, so both are needed for one write. Any failure, including a cast
        /// overflow, is wrapped as a WriteReagSensor error.
        /// </summary>
        public static void WriteSensor(LINAddresses injector, int value)
        {
            try
            {
                byte[] currentTable = global::Charon.RegistryTree.sessionInitialized;
                // (byte)value truncates silently outside 0-255, because unchecked conversion keeps
                // the low 8 bits. For example, 300 is sent as 44.
                DCent.SendToLIN(injector, (byte)global::Charon.ComponentInfo.PublishConfig(5970), (byte)value, (byte)global::Charon.ComponentInfo.PublishConfig(5974), (byte)global::Charon.ComponentInfo.PublishConfig(5978),
                (byte)global::Charon.ComponentInfo.PublishConfig(5982), (byte)global::Charon.ComponentInfo.PublishConfig(5986), (byte)global::Charon.ComponentInfo.PublishConfig(5990),
                out currentTable);
                DCent.SendToLIN(injector, (byte)global::Charon.ComponentInfo.PublishConfig(5994), (byte)global::Charon.ComponentInfo.PublishConfig(5998), (byte)global::Charon.ComponentInfo.PublishConfig(6002),
                 (byte)global::Charon.ComponentInfo.PublishConfig(6006), (byte)global::Charon.ComponentInfo.PublishConfig(6010), (byte)global::Charon.ComponentInfo.PublishConfig(6014), (byte)global::Charon.ComponentInfo.PublishConfig(6018), out currentTable);
            }
            catch (Exception ex)
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.WriteReagSensor
                    ,
                    InnerException = ex
                };
                throw pe;
            }
            finally
            {
            }
        }

        /// <summary>
        /// The out value is set to a default before the try, so it is assigned even though every
        /// failure throws.
        /// </summary>
        public static void ReadSensor(LINAddresses sensor, out string value)
        {
            value = global::Charon.ResourceEditor.SelectIcon(1338);
            try
            {
                byte[] currentTable = global::Charon.RegistryTree.sessionInitialized;
                DCent.SendToLIN(sensor, (byte)global::Charon.ComponentInfo.PublishConfig(6026), (byte)global::Charon.ComponentInfo.PublishConfig(6030),
                (byte)global::Charon.ComponentInfo.PublishConfig(6034), (byte)global::Charon.ComponentInfo.PublishConfig(6038), (byte)global::Charon.ComponentInfo.PublishConfig(6042),
                (byte)global::Charon.ComponentInfo.PublishConfig(6046), (byte)global::Charon.ComponentInfo.PublishConfig(6050), out currentTable);
                // Only one byte of the reply table is returned, as decimal text. The index comes
                // from configuration, so a reply shorter than that index throws and is reported as
                // a ReadReagSensor error.
                value = currentTable[global::Charon.ComponentInfo.PublishConfig(6054)].ToString();
            }
            catch (Exception ex)
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.ReadReagSensor
                    ,
                    InnerException = ex
                };
                throw pe;
            }
            finally
            {
            }
        }

        /// <summary>
        /// executes the prime program to wash needle
        /// </summary>
        /// <param name="inParam"></param>
        public static void DoWashNeedle(FluidicsInParameter inParam)
        {
            // All operations share mutexPrTable, so only one fluidics program runs at a time. A
            // timed-out wait is reported as ProcessInProgress, and no finally runs then, so the
            // mutex is not released when it was never taken.
            if (!mutexPrTable.WaitOne(global::Charon.ComponentInfo.PublishConfig(6062), global::Charon.ComponentInfo.PublishConfig(6066) != 0))
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.ProcessInProgress
                };
                throw pe;
            }
            try
            {
                LoadTables(HYDRATpyes.MEASUREMENT, FluidicsFunctions.WashNeedle);
                ExecuteProgramWithProgressControl(HYDRATpyes.MEASUREMENT, FluidicsFunctions.WashNeedle, (byte)global::Charon.ComponentInfo.PublishConfig(6090),
                                                global::Charon.ProjectList.EnableReference(global::Charon.ComponentInfo.PublishConfig(6094)));
            }
            catch (Exception ex)
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.WashNeedle
                    ,
                    InnerException = ex
                };
                throw pe;
            }
            finally
            {
                // The opto status is refreshed on both success and failure before the mutex is
                // released, so the next holder of the mutex sees a current status.
                // ReleaseMutex must run on the thread that acquired the mutex. Callers must not
                // hand work between threads while an operation is in progress.
                try { GetOptoStatus(global::Charon.ComponentInfo.PublishConfig(6102) != 0); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }

        /// <summary>
        /// Executes the Function to install cleaner
        /// </summary>
        /// <param name="inParam"></param>
        public static void DoCleanNeedle(FluidicsInParameter inParam)
        {
            // This uses the same mutex and acquisition pattern as DoWashNeedle. The result of the
            // cleaner program is read but not used.
            if (!mutexPrTable.WaitOne(global::Charon.ComponentInfo.PublishConfig(6106), global::Charon.ComponentInfo.PublishConfig(6110) != 0))
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.ProcessInProgress
                };
                throw pe;
            }
            try
            {
                LoadTables(HYDRATpyes.MEASUREMENT, FluidicsFunctions.CleanNeedle);
                byte[] currentTable = ExecuteProgramWithProgressControl(HYDRATpyes.MEASUREMENT, FluidicsFunctions.CleanNeedle, (byte)global::Charon.ComponentInfo.PublishConfig(6134),
                                                global::Charon.ProjectList.EnableReference(global::Charon.ComponentInfo.PublishConfig(6138)));

            }
            catch (Exception ex)
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.CleanNeedle
                    ,
                    InnerException = ex
                };
                throw pe;
            }
            finally
            {
                try { GetOptoStatus(global::Charon.ComponentInfo.PublishConfig(6146) != 0); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }
        /// <summary>
        /// Prepares Gear For meas
        /// </summary>
        /// <param name="inParam"></param>
        public static void DoPrepMeas(FluidicsInParameter inParam)
        {
            // A timeout is reported as ProcessInProgress before any tables are loaded, so the
            // instrument is left untouched when it is busy.
            if (!mutexPrTable.WaitOne(global::Charon.ComponentInfo.PublishConfig(6150), global::Charon.ComponentInfo.PublishConfig(6154) != 0))
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.ProcessInProgress
                };
                throw pe;
            }

            try
            {
                LoadTables(HYDRATpyes.MEASUREMENT, FluidicsFunctions.PrepMeas);
                ExecuteProgramWithProgressControl(HYDRATpyes.MEASUREMENT, FluidicsFunctions.PrepMeas,
                                    (byte)global::Charon.ComponentInfo.PublishConfig(6178), global::Charon.ProjectList.EnableReference(global::Charon.ComponentInfo.PublishConfig(6182)));

            }
            catch (Exception ex)
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.PrepMeas
                    ,
                    InnerException = ex
                };
                throw pe;
            }
            finally
            {
                try { GetOptoStatus(global::Charon.ComponentInfo.PublishConfig(6190) != 0); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }

        /// <summary>
        /// Executes the function that calibrates the injector volume
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="outParam"></param>
        public static void DoInjectorCalibration(FluidicsInParameter inParam, out FluidicsOutParameter outParam)
        {
            if (!mutexPrTable.WaitOne(global::Charon.ComponentInfo.PublishConfig(6194), global::Charon.ComponentInfo.PublishConfig(6198) != 0))
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.ProcessInProgress
                };
                throw pe;
            }


            try
            {
                // In calibration, program type, fixed parameter and pump setting come from
                // configuration rather than from the IND_CALIBRATION value used to load the
                // tables. Keep both in step when changing either one.
                LoadTables(HYDRATpyes.MEASUREMENT, FluidicsFunctions.IND_CALIBRATION);
                var programType = global::Charon.ComponentInfo.PublishConfig(6214);
                var indCalibrationFixedParam = global::Charon.ComponentInfo.PublishConfig(6218);
                var useDefaultPumpCoefficient = global::Charon.ComponentInfo.PublishConfig(6222);

                // A fresh parameter block is requested for each call. Only the two slots below are
                // filled from inParam, and GetReagentSensorFlags supplies one of them.
                byte[] inParams = global::Charon.ProjectList.EnableReference(global::Charon.ComponentInfo.PublishConfig(6226));
                inParams[global::Charon.ComponentInfo.PublishConfig(6230)] = inParam.VAR00;
                inParams[global::Charon.ComponentInfo.PublishConfig(6234)] = GetReagentSensorFlags(inParam);

                byte[] retParams = ExecuteProgramWithProgressControl((HYDRATpyes)programType, (FluidicsFunctions)indCalibrationFixedParam,
                                                                    (byte)useDefaultPumpCoefficient, inParams);

                // outParam is assigned only on success. On failure the method throws, so a caller
                // never sees a partly built result.
                var outParam2 = new FluidicsOutParameter();
                outParam2.MeasurementOutVariables = retParams;
                outParam = outParam2;

            }
            catch (Exception ex)
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.InjectorCalibration
                    ,
                    InnerException = ex
                };
                throw pe;
            }
            finally
            {
                try { GetOptoStatus(global::Charon.ComponentInfo.PublishConfig(6242) != 0); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }

        public static void DoCleanWBCPath(FluidicsInParameter inParam)
        {
            if (!mutexPrTable.WaitOne(global::Charon.ComponentInfo.PublishConfig(6246), global::Charon.ComponentInfo.PublishConfig(6250) != 0))
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.ProcessInProgress
                };
                throw pe;
            }
            try
            {
                // The program output is not returned here. Only success or a CleanWBCPath error
                // tells the caller the outcome.
                LoadTables(HYDRATpyes.MEASUREMENT, FluidicsFunctions.CleanWBCPath);
                var programType = global::Charon.ComponentInfo.PublishConfig(6266);
                var cleanWBCPathFixedParam = global::Charon.ComponentInfo.PublishConfig(6270);
                var useDefaultPumpCoefficient = global::Charon.ComponentInfo.PublishConfig(6274);

                byte[] inParams = global::Charon.ProjectList.EnableReference(global::Charon.ComponentInfo.PublishConfig(6278));

                inParams[global::Charon.ComponentInfo.PublishConfig(6282)] = GetReagentSensorFlags(inParam);

                byte[] retParams = ExecuteProgramWithProgressControl((HYDRATpyes)programType, (FluidicsFunctions)cleanWBCPathFixedParam,
                                                                    (byte)useDefaultPumpCoefficient, inParams);
            }
            catch (Exception ex)
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.CleanWBCPath
                    ,
                    InnerException = ex
                };
                throw pe;
            }
            finally
            {
                try { GetOptoStatus(global::Charon.ComponentInfo.PublishConfig(6290) != 0); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }

        public static void DoCleanRBCPath(FluidicsInParameter inParam, out FluidicsOutParameter outParam)
        {
            // outParam must be assigned before the mutex wait can throw, because the finally block
            // reads it and C# requires out parameters to be assigned.
            outParam = null;
            if (!mutexPrTable.WaitOne(global::Charon.ComponentInfo.PublishConfig(6294), global::Charon.ComponentInfo.PublishConfig(6298) != 0))
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.ProcessInProgress
                };
                throw pe;
            }

            // retProbes starts from the shared RegistryTree value and is only replaced when the
            // probe read below runs. Otherwise ProbeV carries that initial value.
            byte[] retProbes = global::Charon.RegistryTree.sessionInitialized;


            try
            {
                LoadTables(HYDRATpyes.MEASUREMENT, FluidicsFunctions.CleanRBCPath);

                // This overwrites the caller's VAR02. The new value is both sent to the program
                // and tested below, so the caller's object is changed after the call.
                inParam.VAR02 = (byte)global::Charon.ComponentInfo.PublishConfig(6314);

                var programType = global::Charon.ComponentInfo.PublishConfig(6318);
                var cleanRBCPathFixedParam = global::Charon.ComponentInfo.PublishConfig(6322);
                var useDefaultPumpCoefficient = global::Charon.ComponentInfo.PublishConfig(6326);

                byte[] inParams = global::Charon.ProjectList.EnableReference(global::Charon.ComponentInfo.PublishConfig(6330));
                inParams[global::Charon.ComponentInfo.PublishConfig(6334)] = inParam.VAR02;
                inParams[global::Charon.ComponentInfo.PublishConfig(6338)] = GetReagentSensorFlags(inParam);

                byte[] currentTable = ExecuteProgramWithProgressControl((HYDRATpyes)programType, (FluidicsFunctions)cleanRBCPathFixedParam,
                                                                        (byte)useDefaultPumpCoefficient, inParams);

                // Probe voltages are read only for one configured VAR02 value. Because VAR02 was
                // just set from configuration, that configuration alone decides whether the read
                // happens.
                if (inParam.VAR02 == global::Charon.ComponentInfo.PublishConfig(6342))
                {
                    DCent.GetProbeVoltages(SerialPortTypes.ControlRbc, out retProbes);
                }
                var outParam2 = new FluidicsOutParameter();
                outParam2.ProbeV = retProbes;
                outParam2.MeasurementOutVariables = currentTable;
                outParam = outParam2;


            }
            catch (Exception ex)
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.CleanRBCPath
                    ,
                    InnerException = ex
                };
                throw pe;
            }
            finally
            {
                //check dcent status
                uint status;
                // cmdEx is given a value first because GetStatus may throw before assigning it,
                // and it is still read below.
                uint cmdEx = (uint)global::Charon.ComponentInfo.PublishConfig(6358);
                uint detail1, detail2, detail3;

                // Errors from the status query are swallowed so the cleanup below still runs.
                // Otherwise the mutex would stay held and the original exception would be
                // replaced. In that case cmdEx keeps its configured initial value and becomes the
                // exit code.
                try
                {
                    DCent.RefreshTable(SerialPortTypes.ControlRbc, (byte)global::Charon.ComponentInfo.PublishConfig(6366));
                    DCent.GetStatus(SerialPortTypes.ControlRbc, out status, out cmdEx, out detail1, out detail2, out detail3);
                }
                catch
                {

                }

                // outParam may still be null here if the program threw before it was built. It is
                // created so ExitCode can always be set, but the PneuException from the catch
                // still propagates after this block runs.
                if (outParam == null)
                    outParam = new FluidicsOutParameter();

                outParam.ExitCode = (int)cmdEx;

                try { GetOptoStatus(global::Charon.ComponentInfo.PublishConfig(6378) != 0); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }

        /// <summary>
        /// executes the long duration cleaning procedure for WBC path (sheath supply module)
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="startPhase"></param>
        /// <param name="debubblingDelegate"></param>
        public static void DoCleanWBCPathBubbles(FluidicsInParameter inParam, CleanWBCPathBubblesStates startPhase, DebubblingDelegate debubblingDelegate)
        {
            if (!mutexPrTable.WaitOne(global::Charon.ComponentInfo.PublishConfig(6382), global::Charon.ComponentInfo.PublishConfig(6386) != 0))
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.ProcessInProgress
                };
                throw pe;
            }

            try
            {
                int threshold = global::Charon.ComponentInfo.PublishConfig(6394);
                // The state machine always begins at FirstChecking, whatever startPhase is.
                // startPhase is only used to decide whether that first check can skip cleaning
                // altogether.
                CleanWBCPathBubblesStates state = CleanWBCPathBubblesStates.FirstChecking;
                int checksCounter = global::Charon.ComponentInfo.PublishConfig(6406);
                int cleanCounter = global::Charon.ComponentInfo.PublishConfig(6410);
                List<int> laserDC;
                int optAmp;
                int autGainAmp;
                int optGainMin;
                int optGainMax;

                // The loop has no exit condition of its own. It ends only through the returns in
                // FirstChecking and ThirdChecking, or through an exception. Any new state must
                // eventually lead back to one of those checks, or this loop never ends.
                while (true)
                {
                    // The delegate is called before every state is handled, including the checking
                    // states, so callers see each transition. It is skipped when it matches the
                    // ProcessTable reference.
                    if (!ReferenceEquals(debubblingDelegate, global::Charon.ProcessTable.sessionInitialized)) debubblingDelegate(state);
                    switch (state)
                    {
                        case CleanWBCPathBubblesStates.FirstChecking:
                            //check laser
                            laserDC = DoReadLaserDC();
                            //log this check
                            Logs.Instance.Save(new Log { Type = LogTypes.Information, DataToTranslate = Strings.LaserDC_Of_0, Data = laserDC.Select(x => x.ToString()).Aggregate((aggr, next) => aggr + ',' + next) });

                            // The cleaning-needed test runs only when the caller asked to start at
                            // FirstPhase. Any other startPhase goes straight to FirstPhase without
                            // checking, so cleaning always runs at least once.
                            if (startPhase == CleanWBCPathBubblesStates.FirstPhase)
                            {
                                ReadOptAmp(out optAmp, out autGainAmp, out optGainMin, out optGainMax);
                                // The optGainMin != 0 term keeps a gain range that was never
                                // reported from passing the threshold test. When the three
                                // conditions hold, only optGainMax decides; otherwise a configured
                                // default applies.
                                bool cleaningNeeded = (laserDC[global::Charon.ComponentInfo.PublishConfig(6430)] <= optGainMin + threshold
                                                       && laserDC[global::Charon.ComponentInfo.PublishConfig(6434)] <= global::Charon.ComponentInfo.PublishConfig(6438)
                                                       && optGainMin != 0)
                                    ? optGainMax == global::Charon.ComponentInfo.PublishConfig(6442)
                                    : global::Charon.ComponentInfo.PublishConfig(6446) != 0;
                                if (!cleaningNeeded)
                                    return;
                            }
                            state = CleanWBCPathBubblesStates.FirstPhase;
                            break;


                        case CleanWBCPathBubblesStates.SecondChecking:

                            // The counter is incremented before reading, so the first pass through
                            // SecondChecking already counts toward the limit tested below.
                            checksCounter += global::Charon.ComponentInfo.PublishConfig(6454);
                            //check laser
                            laserDC = DoReadLaserDC();
                            Logs.Instance.Save(new Log { Type = LogTypes.Information, DataToTranslate = Strings.LaserDC_Of_0, Data = laserDC.Select(v => v.ToString()).Aggregate((a, b) => a + ',' + b) });


                            ReadOptAmp(out optAmp, out autGainAmp, out optGainMin, out optGainMax);

                            // The nested conditional reads as: once checksCounter reaches its
                            // limit, the configured outcome is used without looking at the laser.
                            // Below the limit, the same laser and gain test as in FirstChecking
                            // picks between ThirdPhase and another SecondPhase pass.
                            if (checksCounter >= global::Charon.ComponentInfo.PublishConfig(6466)
                                    ? global::Charon.ComponentInfo.PublishConfig(6490) != 0
                                    : (laserDC[global::Charon.ComponentInfo.PublishConfig(6470)] <= optGainMin + threshold
                                       && laserDC[global::Charon.ComponentInfo.PublishConfig(6474)] <= global::Charon.ComponentInfo.PublishConfig(6478)
                                       && optGainMin != 0)
                                        ? optGainMax == global::Charon.ComponentInfo.PublishConfig(6482)
                                        : global::Charon.ComponentInfo.PublishConfig(6486) != 0)
                                state = CleanWBCPathBubblesStates.ThirdPhase;
                            else
                                state = CleanWBCPathBubblesStates.SecondPhase;
                            break;

                        case CleanWBCPathBubblesStates.ThirdChecking:

                            cleanCounter += global::Charon.ComponentInfo.PublishConfig(6502);
                            //check laser
                            laserDC = DoReadLaserDC();
                            Logs.Instance.Save(new Log { Type = LogTypes.Information, DataToTranslate = Strings.LaserDC_Of_0, Data = laserDC.Select(v => v.ToString()).Aggregate((prod, next) => prod + ',' + next) });

                            ReadOptAmp(out optAmp, out autGainAmp, out optGainMin, out optGainMax);

                            // Below the cleanCounter limit, whether to repeat depends on the laser
                            // reading and gain range. At or above the limit, the configured value
                            // decides, independent of the readings. Returning here is the normal
                            // successful end after cleaning.
                            bool repeatCleaning = cleanCounter < global::Charon.ComponentInfo.PublishConfig(6514)
                                ? ((laserDC[global::Charon.ComponentInfo.PublishConfig(6518)] <= optGainMin + threshold
                                    && laserDC[global::Charon.ComponentInfo.PublishConfig(6522)] <= global::Charon.ComponentInfo.PublishConfig(6526)
                                    && optGainMin != 0)
                                    ? optGainMax == global::Charon.ComponentInfo.PublishConfig(6530)
                                    : global::Charon.ComponentInfo.PublishConfig(6534) != 0)
                                : global::Charon.ComponentInfo.PublishConfig(6538) != 0;
                            if (!repeatCleaning)
                                return;

                            state = CleanWBCPathBubblesStates.ThirdPhase;
                            // checksCounter is reset here, so each repeat of the
                            // ThirdPhase/ThirdChecking cycle starts a fresh check count.
                            // cleanCounter is never reset inside the loop, so it alone caps how
                            // many ThirdPhase passes run.
                            checksCounter = global::Charon.ComponentInfo.PublishConfig(6546);
                            break;

                        // FirstPhase, SecondPhase and ThirdPhase all reload the CleanRBCPathInternallyUsed
                        // tables and copy the same inParam fields into a fresh parameter block.
                        // They differ only in the configured program type, fixed parameter and
                        // pump setting each one reads. Tables are reloaded on every pass, because
                        // a phase may follow a different program.
                        case CleanWBCPathBubblesStates.FirstPhase:
                            LoadTables(HYDRATpyes.MEASUREMENT, FluidicsFunctions.CleanRBCPathInternallyUsed);

                            var programType = global::Charon.ComponentInfo.PublishConfig(6558);
                            var indCalibrationFixedParam = global::Charon.ComponentInfo.PublishConfig(6562);
                            var useDefaultPumpCoefficient = global::Charon.ComponentInfo.PublishConfig(6566);
                            byte[] inParams = global::Charon.ProjectList.EnableReference(global::Charon.ComponentInfo.PublishConfig(6570));

                            inParams[global::Charon.ComponentInfo.PublishConfig(6574)] = inParam.VAR00;
                            inParams[global::Charon.ComponentInfo.PublishConfig(6578)] = inParam.VAR01;
                            inParams[global::Charon.ComponentInfo.PublishConfig(6582)] = inParam.VAR02;
                            inParams[global::Charon.ComponentInfo.PublishConfig(6586)] = GetReagentSensorFlags(inParam);
                            inParams[global::Charon.ComponentInfo.PublishConfig(6590)] = inParam.VAR04;
                            inParams[global::Charon.ComponentInfo.PublishConfig(6594)] = inParam.VAR05;
                            inParams[global::Charon.ComponentInfo.PublishConfig(6598)] = inParam.VAR06;
                            inParams[global::Charon.ComponentInfo.PublishConfig(6602)] = inParam.VAR07;
                            inParams[global::Charon.ComponentInfo.PublishConfig(6606)] = inParam.VAR08;

                            byte[] retParams = ExecuteProgramWithProgressControl((HYDRATpyes)programType, (FluidicsFunctions)indCalibrationFixedParam,
                                                                                (byte)useDefaultPumpCoefficient, inParams);

                            state = CleanWBCPathBubblesStates.SecondChecking;
                            break;

                        // SecondPhase always returns to SecondChecking, so it repeats until that
                        // check moves on to ThirdPhase.
                        case CleanWBCPathBubblesStates.SecondPhase:
                            LoadTables(HYDRATpyes.MEASUREMENT, FluidicsFunctions.CleanRBCPathInternallyUsed);

                            var programType2 = global::Charon.ComponentInfo.PublishConfig(6622);
                            var indCalibrationFixedParam2 = global::Charon.ComponentInfo.PublishConfig(6626);
                            var useDefaultPumpCoefficient2 = global::Charon.ComponentInfo.PublishConfig(6630);
                            byte[] inParams2 = global::Charon.ProjectList.EnableReference(global::Charon.ComponentInfo.PublishConfig(6634));

                            inParams2[global::Charon.ComponentInfo.PublishConfig(6638)] = inParam.VAR00;
                            inParams2[global::Charon.ComponentInfo.PublishConfig(6642)] = inParam.VAR01;
                            inParams2[global::Charon.ComponentInfo.PublishConfig(6646)] = inParam.VAR02;
                            inParams2[global::Charon.ComponentInfo.PublishConfig(6650)] = GetReagentSensorFlags(inParam);
                            inParams2[global::Charon.ComponentInfo.PublishConfig(6654)] = inParam.VAR04;
                            inParams2[global::Charon.ComponentInfo.PublishConfig(6658)] = inParam.VAR05;
                            inParams2[global::Charon.ComponentInfo.PublishConfig(6662)] = inParam.VAR06;
                            inParams2[global::Charon.ComponentInfo.PublishConfig(6666)] = inParam.VAR07;
                            inParams2[global::Charon.ComponentInfo.PublishConfig(6670)] = inParam.VAR08;

                            byte[] retParams2 = ExecuteProgramWithProgressControl((HYDRATpyes)programType2, (FluidicsFunctions)indCalibrationFixedParam2,
                                                                                (byte)useDefaultPumpCoefficient2, inParams2);

                            state = CleanWBCPathBubblesStates.SecondChecking;
                            break;

                        // ThirdPhase hands over to ThirdChecking, which decides whether the method
                        // ends or this phase runs again.
                        case CleanWBCPathBubblesStates.ThirdPhase:
                            LoadTables(HYDRATpyes.MEASUREMENT, FluidicsFunctions.CleanRBCPathInternallyUsed);

                            var programType3 = global::Charon.ComponentInfo.PublishConfig(6686);
                            var indCalibrationFixedParam3 = global::Charon.ComponentInfo.PublishConfig(6690);
                            var useDefaultPumpCoefficient3 = global::Charon.ComponentInfo.PublishConfig(6694);
                            byte[] inParams3 = global::Charon.ProjectList.EnableReference(global::Charon.ComponentInfo.PublishConfig(6698));

                            inParams3[global::Charon.ComponentInfo.PublishConfig(6702)] = inParam.VAR00;
                            inParams3[global::Charon.ComponentInfo.PublishConfig(6706)] = inParam.VAR01;
                            inParams3[global::Charon.ComponentInfo.PublishConfig(6710)] = inParam.VAR02;
                            inParams3[global::Charon.ComponentInfo.PublishConfig(6714)] = GetReagentSensorFlags(inParam);
                            inParams3[global::Charon.ComponentInfo.PublishConfig(6718)] = inParam.VAR04;
                            inParams3[global::Charon.ComponentInfo.PublishConfig(6722)] = inParam.VAR05;
                            inParams3[global::Charon.ComponentInfo.PublishConfig(6726)] = inParam.VAR06;
                            inParams3[global::Charon.ComponentInfo.PublishConfig(6730)] = inParam.VAR07;
                            inParams3[global::Charon.ComponentInfo.PublishConfig(6734)] = inParam.VAR08;

                            byte[] retParams3 = ExecuteProgramWithProgressControl((HYDRATpyes)programType3, (FluidicsFunctions)indCalibrationFixedParam3,
                                                                                (byte)useDefaultPumpCoefficient3, inParams3);
                            state = CleanWBCPathBubblesStates.ThirdChecking;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.CleanWBCPathBubbles
                    ,
                    InnerException = ex
                };
                throw pe;
            }
            finally
            {
                try { GetOptoStatus(global::Charon.ComponentInfo.PublishConfig(6750) != 0); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }



        /// <summary>
        /// Execute one of the functions that needs to do RBC flush function and deal with RBCParameters class
        /// returns out parameters
        /// </summary>
        /// <param name="function"></param>
        /// <param name="inParam"></param>
        public static byte[] DoRBCFunction(FluidicsFunctions function, FluidicsInParameter inParam)
        {
            // Unlike the other operations, failures are reported as Unknown, with the requested
            // function attached, so callers can tell which program failed.
            if (!mutexPrTable.WaitOne(global::Charon.ComponentInfo.PublishConfig(6754), global::Charon.ComponentInfo.PublishConfig(6758) != 0))
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.ProcessInProgress
                };
                throw pe;
            }
            try
            {
                // The tables are loaded for the same function that is passed as the fixed
                // parameter, so the loaded tables and the executed program always match.
                LoadTables(HYDRATpyes.MEASUREMENT, function);
                var programType = global::Charon.ComponentInfo.PublishConfig(6770);
                var fixedParam = function;
                var executeType = global::Charon.ComponentInfo.PublishConfig(6774);

                byte[] inParams = global::Charon.ProjectList.EnableReference(global::Charon.ComponentInfo.PublishConfig(6778));
                inParams[global::Charon.ComponentInfo.PublishConfig(6782)] = inParam.VAR00;
                inParams[global::Charon.ComponentInfo.PublishConfig(6786)] = inParam.VAR01;
                inParams[global::Charon.ComponentInfo.PublishConfig(6790)] = inParam.VAR02;
                inParams[global::Charon.ComponentInfo.PublishConfig(6794)] = GetReagentSensorFlags(inParam);
                inParams[global::Charon.ComponentInfo.PublishConfig(6798)] = inParam.VAR04;
                inParams[global::Charon.ComponentInfo.PublishConfig(6802)] = inParam.VAR05;
                inParams[global::Charon.ComponentInfo.PublishConfig(6806)] = inParam.VAR06;
                inParams[global::Charon.ComponentInfo.PublishConfig(6810)] = inParam.VAR07;
                inParams[global::Charon.ComponentInfo.PublishConfig(6814)] = inParam.VAR08;
                inParams[global::Charon.ComponentInfo.PublishConfig(6818)] = inParam.VAR09;
                inParams[global::Charon.ComponentInfo.PublishConfig(6822)] = inParam.VAR10;

                return ExecuteProgramWithProgressControl((HYDRATpyes)programType, fixedParam,
                                                                    (byte)executeType, inParams);

            }
            catch (Exception ex)
            {
                var pe = new PneuException()
                {
                    PneuErrorCode = PneuErrorCodes.Unknown
                    ,
                    InnerException = ex
                    ,
                    Function = function
                };
                throw pe;
            }
            finally
            {
                try { GetOptoStatus(global::Charon.ComponentInfo.PublishConfig(6830) != 0); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }

        /// <summary>
        /// This is a non-throwing wrapper around the byte[] overload. Only a PneuException is
        /// caught and returned through pe, while other exceptions still propagate. The returned
        /// program output is discarded. The boolean values for failure and success both come from
        /// configuration.
        /// </summary>
        public static bool DoRBCFunction(FluidicsFunctions function, FluidicsInParameter inParam, out PneuException pe)
        {
            pe = null;
            try
            {
                var foo = DoRBCFunction(function, inParam);
            }
            catch (PneuException e)
            {
                pe = e;
                return global::Charon.ComponentInfo.PublishConfig(6834) != 0;
            }

            return global::Charon.ComponentInfo.PublishConfig(6838) != 0;

        }
    }
}
