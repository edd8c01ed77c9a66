using System;
using System.Collections.Generic;

using Braneza.Hephaestus;
using Braneza.Charon.Pneumatics;
using System.Linq;
using Braneza.Hephaestus.Data;
using Microsoft.Win32;
using Charon;

namespace Braneza.Charon.Communication
{
    public partial class DCent
    {
        private static List<TextFileHelper> Devices = new List<TextFileHelper>();
        public static List<string> log = new List<string>();

        private static Action<TextFileHelper> CloseDevice;

        private static Action<TextFileHelper> ResetBuffersDevice;

        private static Func<TextFileHelper, bool> isUSBDevice;
        private static Action<TextFileHelper> clearDeviceProgramInfo;

        static DCent()
        {
            try
            {
                // The list comes back in registry instance order. It is reversed so that the
                // highest instance number becomes Devices[0].
                List<string> l = SearchLine();
                l.Reverse();
                // Exactly three matching ports must be present. Any other count throws, the outer
                // catch logs a fatal init error, and Devices stays empty. Every later Single
                // lookup then fails.
                if (l.Count != 3)
                {
                    throw new DCentFatalException { DCentError = Thalia.Globalization.Strings.U_USB_Limit.ToString() };
                }

                for (int i = 0; i < l.Count; i++)
                {
                    // The device is added before it is probed. Even a device whose probe throws
                    // stays in Devices with whatever Type it was constructed with.
                    Devices.Add(new TextFileHelper(l[i]));

                    TextFileHelper device = Devices[i];

                    try
                    {
                        byte[] ipCtrlError;
                        // The IP probe sorts each device as USB or ETHERNET. A KO answer means the
                        // device's current guess is treated as wrong and is swapped, while an OK
                        // answer lets the ID query read the type directly.
                        DCentAnswers r = device.RegisterDatabase(DCentCommands.DCENT_CMD_IP, null, out ipCtrlError);
                        if (r == DCentAnswers.DCENTANSWER_ERROR)
                        {
                            // Devices 0 and 2 just flip their own type, together with Validated (0
                            // for USB, 1 for ETHERNET). Device 1 is instead given the opposite of
                            // Devices[0]'s current type, so the two first devices end up on
                            // different links.
                            switch (i)
                            {
                                case 0:
                                case 2:
                                    switch (device.DisconnectMenu)
                                    {
                                        case SerialPortTypes.ControlWbc:
                                            device.DisconnectMenu = SerialPortTypes.ControlRbc;
                                            device.Validated = 0;
                                            break;
                                        case SerialPortTypes.ControlRbc:
                                            device.DisconnectMenu = SerialPortTypes.ControlWbc;
                                            device.Validated = 1;
                                            break;
                                    }
                                    break;
                                case 1:
                                    // Devices[0] is reassigned its own current type here. The
                                    // effect is to reassert the Validated flag that matches that
                                    // type.
                                    switch (Devices[0].DisconnectMenu)
                                    {
                                        case SerialPortTypes.ControlWbc:
                                            Devices[0].DisconnectMenu = SerialPortTypes.ControlWbc;
                                            Devices[0].Validated = 1;
                                            device.DisconnectMenu = SerialPortTypes.ControlRbc;
                                            device.Validated = 0;
                                            break;
                                        case SerialPortTypes.ControlRbc:
                                            Devices[0].DisconnectMenu = SerialPortTypes.ControlRbc;
                                            Devices[0].Validated = 0;
                                            device.DisconnectMenu = SerialPortTypes.ControlWbc;
                                            device.Validated = 1;
                                            break;
                                    }
                                    break;
                            }
                        }
                        else if (r == DCentAnswers.DCENTANSWER_ACK)
                        {
                            // The ID query sends 15 parameter bytes. On anything but OK, this
                            // device keeps its constructed type and is not marked validated.
                            r = device.RegisterDatabase(DCentCommands.DCENT_CMD_ID, CommTools.Parameters.ToArray(15), out ipCtrlError);
                            if (r != DCentAnswers.DCENTANSWER_ACK)
                            {
                                continue;
                            }
                            // Bit 0 of answer byte 25 selects the link: set means ETHERNET, clear
                            // means USB. The answer must be at least 26 bytes long, or the index
                            // throws and only this device's error is logged.
                            device.DisconnectMenu = (ipCtrlError[25] & 0x01) > 0 ? SerialPortTypes.ControlWbc : SerialPortTypes.ControlRbc;
                            device.Validated = 1;

                            continue;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while probing one device is logged at fatal level and the loop
                        // goes on to the next. The remaining devices are still probed.
                        Log log = Logs.Instance.Save(new Log()
                        {
                            Type = LogTypes.Serial,
                            DataToTranslate = Thalia.Globalization.Strings.Serial_InitError,
                            Data = Thalia.Globalization.Strings.Exception + Environment.NewLine + ex.Message,
                            Level = LogLevels.Fatal
                        });
                    }
                }
            }
            catch (Exception)
            {
                Log log = Logs.Instance.Save(new Log()
                {
                    Type = LogTypes.Serial,
                    DataToTranslate = Thalia.Globalization.Strings.Serial_InitError,
                    Level = LogLevels.Fatal
                });
            }
        }

        /// Search where the device IO is connected

        private static List<string> SearchLine()
        {
            List<string> devices = new List<string>();
            int i = 2;

            do
            {
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
                // Scans instance keys from 0002 up to 0099 under one fixed USB vendor/product id.
                // Instances 0000 and 0001 are never looked at, and a missing key is skipped
                // without ending the scan.
                var iKey = key.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\" + @"USB\VID_04D8&PID_FC28\" + (i++).ToString("D4"));

                if (iKey != null)
                {
                    object o = iKey.GetValue("FriendlyName");
                    object oo = iKey.GetValue("Mfg");

                    iKey.Close();

                    // A key counts only when its FriendlyName starts with the IO module prefix and
                    // its Mfg contains DCENT. Keys missing either value are ignored.
                    if (o != null && o.ToString().StartsWith(@"IO module 1200 (COM") &&
                        oo != null && oo.ToString().Contains(@"DCENT"))
                    {
                        // Stripping " module 1200" turns a name such as "IO module 1200 (COM5)"
                        // into "IO (COM5)". That shorter string is what each TextFileHelper is built
                        // from.
                        devices.Add(o.ToString().Replace(@" module 1200", ""));
                    }
                }

            } while (i < 100);

            return devices;
        }

        internal static DCentAnswers SendToASIC(SerialPortTypes type, DCentCommands command, byte[] dataOut, out byte[] dataIn)
        {
            // Dispatches by link type. Single throws when no device, or more than one device, has
            // that type. After a probe that leaves two devices on the same type, every call for
            // that type fails.
            return Devices.Single(d => d.DisconnectMenu == type).RegisterDatabase(command, dataOut, out dataIn);
        }

        public static void Close()
        {
            // The delegate is created on first use and cached in a static field, so later calls
            // reuse it.
            Devices.ForEach(CloseDevice ?? (CloseDevice = CloseDeviceConnection));
        }

        public static void ClearBuffers()
        {
            Devices.ForEach(ResetBuffersDevice ?? (ResetBuffersDevice = ClearDeviceBuffers));
        }

        public static void ClearRawData()
        {
            // Only USB or ETHERNET devices are visited. For each one, the Data property is read
            // and the result is discarded.
            Devices.Where(isUSBDevice ?? (isUSBDevice = IsUsbOrEthernet)).ToList().ForEach(clearDeviceProgramInfo ?? (clearDeviceProgramInfo = ReadDeviceRawData));
        }

        public static List<byte> GetRawData(SerialPortTypes type)
        {
            List<byte> data = new List<byte>();

            // Concatenates the Data of every device of the given type, in Devices order. The
            // result is empty when none match.
            Devices.Where(d => d.DisconnectMenu == type).ToList().ForEach(v => data.AddRange(v.HideAssistant));

            return data;
        }

        /// <summary>
        /// All outputs start at 65535 so that a caller can tell them apart from the single-byte
        /// values, 0 to 255, that an OK answer fills in. Any failure is rethrown with the DCent code,
        /// so those starting values only reach callers who ignore the exception.
        /// </summary>
        public static void GetStatus(SerialPortTypes type, out uint line, out uint exitCode,
                                     out uint lastWaitStatus, out uint lastWaitWayPoint,
                                     out uint lastWaitAddress)
        {
            line = ((UInt16)65535);
            exitCode = ((UInt16)65535);
            lastWaitStatus = ((UInt16)65535);
            lastWaitWayPoint = ((UInt16)65535);
            lastWaitAddress = ((UInt16)65535);

            byte[] dataIn = null;
            try
            {
                DCentAnswers r = SendToASIC(type, DCentCommands.DCENT_STATUS, null, out dataIn);

                // This switch pattern repeats below: KO and unexpected answers throw, and the
                // catch wraps everything, including these throws, into a PneuException with
                // the DCent code and the cause as InnerException.
                switch (r)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        line = dataIn[0];
                        exitCode = dataIn[1];
                        lastWaitStatus = dataIn[2];
                        lastWaitWayPoint = dataIn[3];
                        lastWaitAddress = dataIn[4];
                        return;

                    default:
                        throw new PneuException(PneuErrorCodes.DCentAnswerUnknown);
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }
        }

        public static void GetData(SerialPortTypes type, out byte[] data)
        {
            data = null;

            try
            {
                DCentAnswers r = SendToASIC(type, DCentCommands.DCENT_GETDATA, null, out data);

                switch (r)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return;

                    default:
                        throw new PneuException(PneuErrorCodes.DCentAnswerUnknown);
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }
        }

        public static void ProgramAbort(SerialPortTypes type)
        {
            byte[] r;

            try
            {
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_ABORT, null, out r);

                // A RUN answer is accepted as success along with OK. Only KO or any other answer
                // raises an error.
                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ACK:
                    case DCentAnswers.DCENTANSWER_BUSY:
                        return;

                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.Abort);

                    default:
                        throw new PneuException(PneuErrorCodes.DCentAnswerUnknown);
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }
        }

        internal static void WritePressure(SerialPortTypes type)
        {
            byte[] r = null;

            try
            {
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_CMD_WRITE_PRESSURE, null, out r);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return;

                    default:
                        throw new PneuException(PneuErrorCodes.DCentAnswerUnknown);
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }
        }

        internal static void ProgramRun(SerialPortTypes type)
        {
            byte[] r = null;

            try
            {
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_EXECUTE, null, out r);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return;

                    default:
                        throw new PneuException(PneuErrorCodes.DCentAnswerUnknown);
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }
        }

        internal static void WriteProgramLine(SerialPortTypes type, byte[] dataOut)
        {
            byte[] r = null;

            try
            {
                // A program line must be one byte longer than a table row; the extra byte is
                // presumably the line index. The length check throws before anything is sent, and
                // that error is wrapped like the others.
                if (dataOut.Length != Fluidics.ProgramTableRowLength + 1)
                {
                    throw new PneuException(PneuErrorCodes.Argument);
                }

                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_PROGRAM, dataOut, out r);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return;

                    default:
                        throw new PneuException(PneuErrorCodes.DCentAnswerUnknown);
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }
        }

        public static bool ReadProgramLine(SerialPortTypes type, byte line, out byte[] answer)
        {
            answer = null;

            try
            {
                // The request is three bytes: the line number followed by two zero bytes.
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_READPROGRAM, new byte[3] { (byte)line, 0, 0 }, out answer);

                // In the read methods that return bool, an answer other than OK or KO returns
                // false and does not throw. Callers then get a null or partial answer.
                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }

            return false;
        }

        internal static void WriteProgramTableLine(SerialPortTypes type, byte[] dataOut)
        {
            byte[] r = null;

            try
            {
                if (dataOut.Length != Fluidics.ProgramTableRowLength + 1)
                {
                    throw new PneuException(PneuErrorCodes.Argument);
                }

                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_PROGRAMBIG, dataOut, out r);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return;

                    default:
                        throw new PneuException(PneuErrorCodes.DCentAnswerUnknown);
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }
        }

        internal static void WriteWayPoint(SerialPortTypes type, byte[] dataOut)
        {
            byte[] r = null;

            try
            {
                if (dataOut.Length != Fluidics.WayPointTableRowLength + 1)
                {
                    throw new PneuException(PneuErrorCodes.Argument);
                }

                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_TABLE, dataOut, out r);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return;

                    default:
                        throw new PneuException(PneuErrorCodes.DCentAnswerUnknown);
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }
        }

        internal static void WriteWayPointTableLine(SerialPortTypes type, byte[] dataOut)
        {
            byte[] r = null;

            try
            {
                if (dataOut.Length != Fluidics.WayPointTableRowLength + 1)
                {
                    throw new PneuException(PneuErrorCodes.Argument);
                }

                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_TABLEBIG, dataOut, out r);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return;

                    default:
                        throw new PneuException(PneuErrorCodes.DCentAnswerUnknown);
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }
        }

        public static bool ReadTableLine(SerialPortTypes type, byte line, byte page, out byte[] answer)
        {
            answer = null;

            try
            {
                // The request is three bytes: line, page, and a zero byte.
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_READTABLE,
                                new byte[3] { (byte)line, (byte)page, 0 }, out answer);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }

            return false;
        }

        internal static void RefreshTable(SerialPortTypes type, byte ValueToDisplay)
        {
            byte[] r = null;

            try
            {
                // Sends a single byte that selects which value the device fills its table with.
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_SETCONTEXT, new byte[1] { ValueToDisplay }, out r);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return;

                    default:
                        throw new PneuException(PneuErrorCodes.DCentAnswerUnknown);
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }
        }

        public static bool GetHistogram(SerialPortTypes type, byte channel, out byte[] answer)
        {
            answer = null;

            try
            {
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_HISTOGRAM,
                                             new byte[1] { (byte)channel }, out answer);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }

            return false;
        }

        public static bool GetProbeVoltages(SerialPortTypes type, out byte[] answer)
        {
            answer = null;

            try
            {
                // Always requests with a fixed argument byte of 1.
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_GETPROBEV,
                                             new byte[1] { (byte)1 }, out answer);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }

            return false;
        }

        public static void SendToLIN(LINAddresses address, byte command, byte b0, byte b1, byte b2, byte b3, byte b4, byte b5, out byte[] answer)
        {
            answer = null;

            // The serial link is looked up from the LIN address attribute, so callers never pass a
            // port type.
            SendToLIN(address.GetLINAttributeType(), address, command, b0, b1, b2, b3, b4, b5, out answer);
        }

        public static void SendToLIN(SerialPortTypes serialPortType, byte address, byte command, byte b0, byte b1, byte b2, byte b3, byte b4, byte b5, out byte[] answer)
        {
            answer = null;

            Devices.Single(d => d.DisconnectMenu == serialPortType).DeleteAddin(address, command, b0, b1, b2, b3, b4, b5, out answer);
        }

        private static void SendToLIN(SerialPortTypes type, LINAddresses address, byte command, byte b0, byte b1, byte b2, byte b3, byte b4, byte b5, out byte[] answer)
        {
            // Forwards to the device that owns the link, with the address as its byte value.
            Devices.Single(d => d.DisconnectMenu == type).DeleteAddin((byte)address, command, b0, b1, b2, b3, b4, b5, out answer);
        }

        public static void GetVersion(SerialPortTypes portType, out byte[] output)
        {
            output = null;

            byte[] buffer = null;

            try
            {
                DCentAnswers a = SendToASIC(portType, DCentCommands.DCENT_VERSION, null, out buffer);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        // Copies exactly the declared answer length for the VERSION command. All
                        // errors, including a buffer shorter than that length, are swallowed, and
                        // output stays null.
                        int l = DCentCommands.DCENT_VERSION.GetDescriptionValue();
                        output = new byte[l];
                        Array.Copy(buffer, output, l);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        internal static bool ReadMeasurementData(SerialPortTypes type, out byte[] answer)
        {
            answer = null;

            try
            {
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_MEASUREMENT, null, out answer);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }

            return false;
        }

        internal static bool CheckControllerInfo(SerialPortTypes type, byte[] dataOut)
        {
            byte[] r = null;

            try
            {
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_GETFLASH, dataOut, out r);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, a failure here is raised as a fatal device error
                // carrying the message, not as a PneuException.
                throw new DCentFatalException { DCentError = ex.Message + Thalia.Globalization.Strings.Generic_Error };
            }

            return false;
        }

        public static bool GetMeasurementInfo(SerialPortTypes type, out byte[] answer)
        {
            answer = null;

            try
            {
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_READMEASINFO,
                                             null, out answer);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }

            return false;
        }

        public static void GetADValue(SerialPortTypes type, byte id, out byte[] output)
        {
            output = null;

            byte[] buffer = null;

            try
            {
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_GETADVALUE, new byte[1] { id }, out buffer);
                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        // The copy length is the answer length of the command that was sent.
                        // Failures are swallowed and leave output null.
                        int resultLength = DCentCommands.DCENT_GETADVALUE.GetDescriptionValue();
                        output = new byte[resultLength];
                        Array.Copy(buffer, output, resultLength);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {

            }
        }

        public static bool GetAmp(SerialPortTypes type, byte address, out byte[] answer)
        {
            answer = null;

            try
            {
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_READOPTAMP,
                                             new byte[1] { Convert.ToByte(address) }, out answer);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }

            return false;
        }

        public static bool GetAmpRAM(SerialPortTypes type, byte address, out byte[] answer)
        {
            answer = null;

            try
            {
                DCentAnswers a = SendToASIC(type, DCentCommands.DCENT_READOPTAMPRAM,
                                             new byte[1] { Convert.ToByte(address) }, out answer);

                switch (a)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }

            return false;
        }

        public static bool SetAmp(SerialPortTypes type, byte address, byte[] arguments)
        {
            byte[] dataIn = null;

            try
            {
                // The payload is the address byte followed by the arguments. For example, address
                // 3 with arguments {10, 20} sends {3, 10, 20}. A null arguments array throws
                // inside Concat and comes out with the DCent code.
                DCentAnswers answer = SendToASIC(type, DCentCommands.DCENT_WRITEOPTAMP,
                                                 new byte[1] { address }.Concat(arguments).ToArray(), out dataIn);
                switch (answer)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }

            return false;
        }

        public static bool SetAmpRAM(SerialPortTypes type, byte address, byte[] arguments)
        {
            byte[] dataIn = null;

            try
            {
                DCentAnswers answer = SendToASIC(type, DCentCommands.DCENT_WRITEOPTAMPRAM,
                                                 new byte[1] { address }.Concat(arguments).ToArray(), out dataIn);
                switch (answer)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }

            return false;
        }

        public static bool SetAmpIO(SerialPortTypes type, byte id)
        {
            byte[] dataIn = null;

            try
            {
                DCentAnswers answer = SendToASIC(type, DCentCommands.DCENT_AMPIO, new byte[1] { id }, out dataIn);
                switch (answer)
                {
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);

                    case DCentAnswers.DCENTANSWER_ACK:
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new PneuException { PneuErrorCode = PneuErrorCodes.DCent, InnerException = ex };
            }

            return false;
        }

        private static void CloseDeviceConnection(TextFileHelper d) => d.ResolveOutline();

        private static void ClearDeviceBuffers(TextFileHelper d) => d.ConnectConfig();

        private static void ReadDeviceRawData(TextFileHelper d)
        {
            List<byte> data = d.HideAssistant;
        }

        /// <summary>
        /// True for both link types, so every device typed as USB or ETHERNET passes this filter.
        /// </summary>
        private static bool IsUsbOrEthernet(TextFileHelper d) => d.DisconnectMenu == SerialPortTypes.ControlRbc || d.DisconnectMenu == SerialPortTypes.ControlWbc;
    }
}
