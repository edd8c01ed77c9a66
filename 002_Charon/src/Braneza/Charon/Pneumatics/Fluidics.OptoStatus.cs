/*
 * Runs test moves and reads sensor, encoder, milestone and temperature data from the pneumatics
 * hardware through DCent's LIN and serial exchanges. The test moves send one run command, then
 * poll the device every DefaultDelay until bit 0x04 of reply byte 6 is set. Each test ends with
 * GetOptoStatus(true), so OptoEvent subscribers get fresh opto and lock state. Opto reads split
 * reply byte 6 into nibbles and turn each zero nibble into an Optos code. Most readers log a
 * PneuException and return null or keep their preset outputs, while the test methods and
 * ReadTemperature rethrow failures as PneuException with their own error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Braneza.Hephaestus.Data;
using Braneza.Charon.Communication;
using Braneza.Thalia.Globalization;

namespace Braneza.Charon.Pneumatics
{
    public partial class Fluidics
    {
        /// <summary>Test SV according to input parameter.</summary>
        public static void DoTestSVMove(FluidicsInParameter inParam)
        {
            // The wait gives up after RetryLockOpto and throws before the try, so the finally
            // below never releases a mutex this thread does not hold.
            if (!mutexPrTable.WaitOne(PneuConst.RetryLockOpto, false))
                throw new PneuException() { PneuErrorCode = PneuErrorCodes.ProcessInProgress };

            try
            {
                byte[] bytes;

                // VAR06 is added to the base step-motor command, so it picks which motor or
                // direction variant is sent.
                int cmd = PneuLINProtocol.CMD_STEP_MOTOR + (int)inParam.VAR06;

                byte pluse = (byte)(PneuConst.DefaultPluse);

                // VAR04 and VAR05 go out as the target bytes, and the move uses the fixed default
                // pulse setting.
                DCent.SendToLIN(LINAddresses.WHead, PneuLINProtocol.PN_RUN, (byte)cmd, PneuLINProtocol.STEP_TOPOINT, inParam.VAR04,
                    inParam.VAR05, 0x00, pluse, out bytes);

                // The loop ends only when the done bit appears or a send throws, for example when
                // a failed exchange is wrapped as TestSVMove below.
                while (true)
                {
                    System.Threading.Thread.Sleep(PneuConst.DefaultDelay);

                    // execute next operation.
                    DCent.SendToLIN(LINAddresses.WHead, PneuLINProtocol.PN_STATUS_READ, PneuLINProtocol.EXE_NEXT, 0x00,
                        0x00 , 0x00, 0x00, 0x05, out bytes);
                    // Bit 2 of byte 6 marks the move as finished; a reply with 0x06 in byte 6 ends
                    // the loop, while 0x02 keeps polling.
                    if ((bytes[6] & 0x04) == 0x04)
                        break;
                }
            }
            catch (Exception e)
            {
                throw new PneuException() { PneuErrorCode = PneuErrorCodes.TestSVMove, InnerException = e };
            }
            finally
            {
                // The nested finally releases the mutex even if the opto refresh throws.
                try { GetOptoStatus(true); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }

        public static void DoTestPump(FluidicsInParameter inParam)
        {
            // This takes the same mutex as DoTestSVMove, so it reports ProcessInProgress while an
            // SV test holds the lock.
            if (!mutexPrTable.WaitOne(PneuConst.RetryLockOpto, false))
                throw new PneuException() { PneuErrorCode = PneuErrorCodes.ProcessInProgress };

            try
            {
            }
            catch (Exception e)
            {
                throw new PneuException() { PneuErrorCode = PneuErrorCodes.TestPump, InnerException = e };
            }
            finally
            {
                mutexPrTable.ReleaseMutex();
            }
        }

        /// <summary>
        /// Unlike the SV test, this takes no mutex, so a call can overlap other LIN traffic. It
        /// polls with PN_RUN and EXE_NEXT and still refreshes optos when it fails.
        /// </summary>
        public static void DoTestInjector(LINAddresses address, FluidicsInParameter inParam)
        {
            try
            {
                byte[] bytes;

                // The CCW_OPTO_SENSOR bit of VAR06 selects the CCW or CW command, and the
                // CW_OPTO_SENSOR bits of VAR06 are added on top as a further offset.
                int cmd = PneuLINProtocol.CMD_STEP_MOTOR +
                    (0 != (inParam.VAR06 & PneuLINProtocol.CCW_OPTO_SENSOR) ? PneuLINProtocol.CMD_CCW : PneuLINProtocol.CMD_CW) +
                    (byte)(inParam.VAR06 & PneuLINProtocol.CW_OPTO_SENSOR);
                byte pluse = PneuConst.DefaultPluse;
                // A positive VAR07 replaces the default pulse byte with the direction's pulse code
                // minus one, plus the micro-step and encoder flags. These byte additions wrap
                // modulo 256 in the default unchecked context.
                if ((int)inParam.VAR07 > 0)
                {
                    pluse = (byte)((0 == (inParam.VAR06 & PneuLINProtocol.CCW_OPTO_SENSOR) ?
                        PneuLINProtocol.CMD_PLUSE_CW : PneuLINProtocol.CMD_PLUSE_CCW) - 1);
                    pluse += PneuLINProtocol.MicroCCW;
                    pluse += PneuLINProtocol.USE_ENCODER;
                }

                // VAR01, VAR04, VAR05 and VAR02 fill the four parameter bytes in that order, and
                // address picks which injector moves.
                DCent.SendToLIN(address, PneuLINProtocol.PN_RUN, (byte)cmd, inParam.VAR01, inParam.VAR04, inParam.VAR05, inParam.VAR02, pluse, out bytes);

                while (true)
                {
                    System.Threading.Thread.Sleep(PneuConst.DefaultDelay);

                    DCent.SendToLIN(address, PneuLINProtocol.PN_RUN,
                        PneuLINProtocol.EXE_NEXT, 0x00, 0x00, 0x00, 0x00, 0x05, out bytes);

                    if ((bytes[6] & 0x04) == 0x04)
                        break;
                }
            }
            catch (Exception e)
            {
                throw new PneuException() { PneuErrorCode = PneuErrorCodes.TestInjector, InnerException = e };
            }
            finally
            {
                // This runs after both success and failure. GetOptoStatus catches its own
                // PneuException and ArgumentNullException, so those never replace the TestInjector
                // exception.
                GetOptoStatus(true);
            }
        }

        public static List<Optos> GetAllInjectorOptoStatus()
        {
            try
            {
                // The list holds the six injector addresses, and each one adds zero, one or two
                // Optos to the combined list.
                LINAddresses[] addresses = {
                                               LINAddresses.Injector_MI,
                                               LINAddresses.Injector_FI,
                                               LINAddresses.Injector_BI,
                                               LINAddresses.Injector_SI,
                                               LINAddresses.Injector_LI,
                                               LINAddresses.Injector_RI
                                           };

                List<Optos> optoStatus = new List<Optos>();

                // A null result from one injector makes AddRange throw ArgumentNullException,
                // which the handler below catches, so null is returned.
                addresses.ToList().ForEach(address => optoStatus.AddRange(GetInjectorOptoStatus(address)));

                return optoStatus;
            }
            catch (PneuException e)
            {
                Log runLog = Logs.Instance.Save(new Log()
                {
                    Type = LogTypes.ErrorMechanical,
                    DataToTranslate = Strings.PneumaticException_LOG_MSG,
                    Data = e.ToString(),
                    Level = LogLevels.Error
                });
            }
            catch (ArgumentNullException)
            {
                // One injector read failed: GetInjectorOptoStatus has logged it and returned null.
            }
            return null;
        }


        /// <summary>
        /// This asks one LIN device for its motor opto state and returns an empty list when neither
        /// sensor reports. It returns null only after logging a PneuException.
        /// </summary>
        public static List<Optos> GetInjectorOptoStatus(LINAddresses address)
        {
            try
            {
                List<Optos> optoStatus = new List<Optos>();
                byte[] bytes;

                DCent.SendToLIN(address, PneuLINProtocol.PN_RUN,
                        PneuLINProtocol.CHECK_MOTOR_OPTO, 0x00, 0x00, 0x00, 0x00, 0x05, out bytes);

                // Byte 6 is non-negative, so "<= 0" means the nibble is zero. The code puts the
                // address in the high byte and the sensor in the low byte, so address 0x05 with a
                // zero upper nibble gives 0x0502.
                if ((bytes[6] & 0xf0) <= 0)
                    optoStatus.Add((Optos)(((int)address << 8) + 0x0002));

                if ((bytes[6] & 0x0f) <= 0)
                {
                    optoStatus.Add((Optos)(((int)address << 8) + 0x0001));
                }
                return optoStatus;
            }
            catch (PneuException e)
            {
                Log runLog = Logs.Instance.Save(new Log()
                {
                    Type = LogTypes.ErrorMechanical,
                    DataToTranslate = Strings.PneumaticException_LOG_MSG,
                    Data = e.ToString(),
                    Level = LogLevels.Error
                });
            }
            return null;
        }

        /// <summary>
        /// The scan covers the shear valve, five injectors and the wash head, then raises
        /// OptoEvent. The lock state is read only when last is true and is false otherwise.
        /// </summary>
        public static void GetOptoStatus(bool last)
        {
            try
            {
                // Injector_RI is not in this list, although GetAllInjectorOptoStatus includes it.
                LINAddresses[] addresses = {
                                        LINAddresses.ShearValve,
                                        LINAddresses.Injector_MI,
                                        LINAddresses.Injector_FI,
                                        LINAddresses.Injector_BI,
                                        LINAddresses.Injector_SI,
                                        LINAddresses.Injector_LI
                                       };

                List<Optos> optoStatus = new List<Optos>();

                addresses.ToList().ForEach(address => optoStatus.AddRange(GetInjectorOptoStatus(address)));

                byte[] bytes;

                DCent.SendToLIN(LINAddresses.WHead, PneuLINProtocol.PN_RUN,
                        PneuLINProtocol.CHECK_MOTOR_OPTO, 0x00, 0x00, 0x00, 0x00, 0x05, out bytes);

                // The wash head uses the same nibble test as the injectors but maps the result to
                // fixed PneuConst codes, not address-based ones.
                if ((bytes[6] & 0xf0) <= 0)
                    optoStatus.Add((Optos)PneuConst.WashHeadOpto_U);

                // A zero lower nibble adds WashHeadOpto_SV, WashHeadOpto_F and WashHeadOpto_MIX
                // together, because all three checks test the same mask.
                if ((bytes[6] & 0x0f) <= 0)
                {
                    optoStatus.Add((Optos)PneuConst.WashHeadOpto_SV);
                }

                if ((bytes[6] & 0x0f) <= 0)
                    optoStatus.Add((Optos)PneuConst.WashHeadOpto_F);

                if ((bytes[6] & 0x0f) <= 0)
                    optoStatus.Add((Optos)PneuConst.WashHeadOpto_MIX);

                // A zero upper nibble adds both WashHeadOpto_U and WashHeadOpto_M.
                if ((bytes[6] & 0xf0) == 0)
                    optoStatus.Add((Optos)PneuConst.WashHeadOpto_M);

                bool lockState = false;
                if (last)
                    GetLockState(out lockState);

                // The event is raised with a null sender, so handlers must read everything from
                // OptoEventArgs.
                if (OptoEvent != null)
                    OptoEvent.Invoke(null, new OptoEventArgs(optoStatus, lockState, last));
            }
            catch (PneuException e)
            {
                Log runLog = Logs.Instance.Save(new Log()
                {
                    Type = LogTypes.ErrorMechanical,
                    DataToTranslate = Strings.PneumaticException_LOG_MSG,
                    Data = e.ToString(),
                    Level = LogLevels.Error
                });
            }
            catch (ArgumentNullException)
            {
                // One injector read failed: GetInjectorOptoStatus has logged it and returned null.
            }
        }

        public static List<Optos> GetWashHeadOptoStatus()
        {
            return GetWashHeadOptoStatus(true);
        }
        /// <summary>
        /// The reply decodes exactly as the wash-head part of GetOptoStatus. needEvent only
        /// controls whether OptoEvent fires, and the list is returned either way.
        /// </summary>
        public static List<Optos> GetWashHeadOptoStatus(bool needEvent)
        {

            try
            {
                List<Optos> optoStatus = new List<Optos>();
                byte[] bytes;

                DCent.SendToLIN(LINAddresses.WHead, PneuLINProtocol.PN_RUN,
                        PneuLINProtocol.CHECK_MOTOR_OPTO, 0x00, 0x00, 0x00, 0x00, 0x05, out bytes);

                if ((bytes[6] & 0xf0) <= 0)
                {
                    optoStatus.Add((Optos)PneuConst.WashHeadOpto_U);
                }

                if ((bytes[6] & 0x0f) <= 0)
                    optoStatus.Add((Optos)PneuConst.WashHeadOpto_SV);

                if ((bytes[6] & 0x0f) <= 0)
                    optoStatus.Add((Optos)PneuConst.WashHeadOpto_F);

                if ((bytes[6] & 0x0f) <= 0)
                    optoStatus.Add((Optos)PneuConst.WashHeadOpto_MIX);

                if ((bytes[6] & 0xf0) == 0)
                    optoStatus.Add((Optos)PneuConst.WashHeadOpto_M);


                // The event always carries lockState false and last false, so subscribers can tell
                // this read apart from the end-of-test scan.
                if (OptoEvent != null && needEvent)
                    OptoEvent.Invoke(null, new OptoEventArgs(optoStatus, false, false));

                return optoStatus;
            }
            catch (PneuException e)
            {
                Log runLog = Logs.Instance.Save(new Log()
                {
                    Type = LogTypes.ErrorMechanical,
                    DataToTranslate = Strings.PneumaticException_LOG_MSG,
                    Data = e.ToString(),
                    Level = LogLevels.Error
                });
            }
            return null;
        }

        public static void GetEncoderValues(out uint encoder1, out uint encoder2)
        {
            // The values 0xff stay in place when a PneuException is caught and logged, so callers
            // see 255 for both encoders after a failed read.
            encoder1 = 0xff;
            encoder2 = 0xff;
            try
            {
                byte[] bytes;

                // The reply bytes hold encoder 1 at [2..3] and encoder 2 at [4..5]; for example,
                // 0x01 and 0x2C give 300.
                DCent.SendToLIN(LINAddresses.FluidicsPump, PneuLINProtocol.PN_STATUS_READ,
                        PneuLINProtocol.READ_ENCODER, 0x00, 0x00, 0x00, 0x00, 0x05, out bytes);

                // Each value is big-endian: the high byte times 256 plus the low byte.
                encoder1 = (uint)(bytes[2] * 256 + bytes[3]);
                encoder2 = (uint)(bytes[4] * 256 + bytes[5]);
            }
            catch (PneuException e)
            {
                Log runLog = Logs.Instance.Save(new Log()
                {
                    Type = LogTypes.ErrorMechanical,
                    DataToTranslate = Strings.PneumaticException_LOG_MSG,
                    Data = e.ToString(),
                    Level = LogLevels.Error
                });
            }
        }

        /// <summary>
        /// This reads a milestone frame over a serial port chosen by HYDRAT type and publishes it
        /// through MilestoneEvent.
        /// </summary>
        public static void GetMilestone(HYDRATpyes type, FluidicsFunctions ff, bool end)
        {
            try
            {
                // Option4 is the default, so any type other than Right, including values the
                // switch does not list, reads from Option4.
                Communication.SerialPortTypes commType = Braneza.Charon.Communication.SerialPortTypes.Option4;
                switch (type)
                {
                    case HYDRATpyes.None:
                        commType = Braneza.Charon.Communication.SerialPortTypes.Option4;
                        break;
                    case HYDRATpyes.Right:
                        commType = Braneza.Charon.Communication.SerialPortTypes.Option3;
                        break;
                }
                byte[] results;

                Braneza.Charon.Communication.DCent.GetData(commType, out results);

                // Byte 16 is cleared for every call that is not the end of a run, so subscribers
                // only see that byte set on the final milestone read; a null result sends nothing.
                if (!end && results != null)
                    results[16] = (byte)0x00;

                if (MilestoneEvent != null && results != null)
                {
                    // A MaxMilestone of zero is sent as 1, so subscribers never receive a zero
                    // maximum.
                    byte capb = (byte)FluidicsExtension.GetFluidicsAttribute(ff).MaxMilestone;
                    MilestoneEvent.Invoke(null, new MilestoneEventArgs(ff, results, (byte)(capb == 0 ? 1 : capb)));
                    // This is set after the handlers run, so during the invocation LastMilestone
                    // still holds byte 10 of the previous frame.
                    MilestoneEventArgs.LastMilestone = results[10];
                } 
            }
            catch (PneuException e)
            {
                Log runLog = Logs.Instance.Save(new Log()
                {
                    Type = LogTypes.ErrorMechanical,
                    DataToTranslate = Strings.PneumaticException_LOG_MSG,
                    Data = e.ToString(),
                    Level = LogLevels.Error
                });
            }
        }

        public static void ReadTemperature(out int value, out int value1)
        {
            // value1 is set only here, so a normal return gives -999 for it. value becomes the new
            // reading only on success.
            value = -999;
            value1 = -999;
            try
            {
                // HGBTempReference is kept between calls, so the first read happens only while the
                // stored reference is below 200.
                if (HGBTempReference < 200)
                {
                    byte[] bytes;
                    DCent.SendToLIN(LINAddresses.MagLocator, PneuLINProtocol.PN_STATUS_READ,
                        PneuLINProtocol.READ_MAG_LOCATOR_TEMPERATURE, 0x00, 0x00, 0x00, 0x00, 0x05, out bytes);
                    // The reference is read once and kept; a stored value of 200 or more skips
                    // this read on later calls. Values are big-endian, as for the encoder.
                    HGBTempReference = bytes[2] * 256 + bytes[3];
                }
                byte[] bytes1;
                DCent.SendToLIN(LINAddresses.MagLocator, PneuLINProtocol.PN_STATUS_READ,
                    PneuLINProtocol.READ_MAG_LOCATOR_TEMPERATURE, 0x00, 0x00, 0x00, 0x00, 0x05, out bytes1);
                // The current reading is always fetched in a second exchange, even when the
                // reference was just read; for example, bytes 0x00 and 0xC8 give 200.
                value = bytes1[2] * 256 + bytes1[3];
            }
            catch (Exception e)
            {
                // Any failure, including a missing or short reply, surfaces as ReadTemp with the
                // cause kept as the inner exception.
                throw new PneuException() { PneuErrorCode = PneuErrorCodes.ReadTemp, InnerException = e };
            }
            finally
            {
            }
        }
    }
}
