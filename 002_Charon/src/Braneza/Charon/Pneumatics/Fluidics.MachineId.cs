/*
 * Static helpers that drive the fluidics hardware through DCent, either as LIN frames of an
 * address plus seven payload bytes or as requests on the controller serial ports. They read
 * pressures, the start button and firmware versions, read and write the machine ID and PCB
 * version, and send the shutdown command. They also run three maintenance programs that share the
 * class's mutexPrTable lock. The set methods call the matching get method when a field is null or
 * empty, and the WBC controller path always stops the running program first and restarts the WBC
 * table afterwards. The query and write methods report failure as a false return, and six of them
 * also log the exception, while the three maintenance programs throw a PneuException instead.
 */
namespace Braneza.Charon.Pneumatics
{
    using System;
    using System.Linq;
    using System.Threading;

    using Braneza.Charon.Communication;
    using Braneza.Hephaestus.Data;
    using Braneza.Thalia.Globalization;

    public partial class Fluidics
    {
        /// <summary>
        /// Reads the pressure sensor.
        /// </summary>
        public static bool ReadPressureSensor(out byte[] pressures)
        {
            // Stays false unless every request and copy below completes, so any exception yields
            // false.
            bool done = false;

            // The buffer is allocated before the try, so the caller always receives a non-null
            // array, even when false is returned; it then holds whatever was copied before the
            // failure.
            pressures = new byte[Constants_Charon.PressureNo];

            try
            {
                // Initialization
                byte[] output;

                // This is the NL1 status request, the same frame DoReadStartButton and DoTestSVPos
                // send, and its payload starts at reply offset 3.
                DCent.SendToLIN(LINAddresses.NL1, (byte)FluidicsIDs.hydra2_1, (byte)FluidicsIDs.hydra2_2, (byte)FluidicsIDs.hydra2_3, (byte)FluidicsIDs.hydra2_4, (byte)FluidicsIDs.hydra2_5, (byte)FluidicsIDs.hydra2_6, (byte)FluidicsIDs.hydra2_7, out output);

                // The first reply fills the buffer except for its last hydra2PomsPressure2ByteNo
                // bytes.
                Array.Copy(output, 3, pressures, 0, Constants_Charon.PressureNo - Constants_Charon.hydra2PomsPressure2ByteNo);

                // from is the buffer index where the tail not filled by the first reply begins; to
                // is reused below as both the loop step and the copy length in units of
                // hydra2PomsPressure2ByteNo.
                int from = Constants_Charon.PressureNo - Constants_Charon.hydra2PomsPressure2ByteNo;
                int to = (Constants_Charon.PressureNo - 1) / Constants_Charon.hydra2PomsPressure2ByteNo;

                // The loop runs only while n is at or below (PressureNo - 1) /
                // hydra2PomsPressure2ByteNo, and it advances by the current value of to, which the
                // body may change.
                for (var n = from; n <= (Constants_Charon.PressureNo - 1) / Constants_Charon.hydra2PomsPressure2ByteNo; n += to)
                {
                    byte[] output2;

                    // The second request goes to NL2 and carries n in place of the hydra2_2 byte.
                    DCent.SendToLIN(LINAddresses.NL2, (byte)FluidicsIDs.hydra2_1, (byte)n, (byte)FluidicsIDs.hydra2_3, (byte)FluidicsIDs.hydra2_4, (byte)FluidicsIDs.hydra2_5, (byte)FluidicsIDs.hydra2_6, (byte)FluidicsIDs.hydra2_7, out output2);

                    if (n == from)
                    {
                        // At this point the tail of pressures is still all zero, so b is 1 only
                        // when the first hydra2PomsPressure2ByteNo bytes of this reply are zero as
                        // well; the comparison starts at reply offset 0, not at the payload offset
                        // 3.
                        var b = output2.Take(Constants_Charon.hydra2PomsPressure2ByteNo).SequenceEqual(pressures.Skip(Constants_Charon.PressureNo - Constants_Charon.hydra2PomsPressure2ByteNo).Take(Constants_Charon.hydra2PomsPressure2ByteNo)) ? 1 : 0;
                        
                        if(b == 0) 
                        {
                            to = n;
                        }
                    }

                    if(n == from + 1)
                    {
                        to = n;
                    }

                    // Copies to * hydra2PomsPressure2ByteNo payload bytes into the buffer at slot
                    // n, and a range that runs past either array throws and ends the method with
                    // false.
                    Array.Copy(output2, 3, pressures, n * Constants_Charon.hydra2PomsPressure2ByteNo, to * Constants_Charon.hydra2PomsPressure2ByteNo);
                }

                done = true;
            }
            catch (Exception e)
            {
                // Only the exception message is logged here, whereas the machine-ID getters log
                // the full ToString.
                Logs.Instance.Save(new Braneza.Hephaestus.Data.Log()
                {
                    Type = LogTypes.Exception,
                    DataToTranslate = Strings.sys_Exception,
                    Data = e.Message,
                    Level = LogLevels.Error
                });
            }
            finally
            {
            }

            return done;
        }

        /// <summary>
        /// Gets the machineIDs from D5ACQ.
        /// </summary>
        /// <param name="type">MachineID type</param>
        /// <param name="output">MachineID</param>
        /// <param name="output2">MachineID pcb version</param>
        /// <returns>True=read machine id is possible</returns>
        public static bool DoGetMachineIDFromD5ACQ(MachineIDTypes type, out string output, out string output2)
        {
            // Both outputs start empty, so after a failure in the serial read they are still
            // empty. A failure while building output2 can still leave output set, even though
            // false is returned.
            bool done = false;

            output = string.Empty;
            output2 = string.Empty;

            try
            {
                // Initialization
                byte[] response = null;

                // response stays null for any other type, so the decoding below throws and the
                // method logs the error and returns false.
                switch (type)
                {
                    case MachineIDTypes.D5ACQRBC:
                        DCent.ReadMeasurementData(SerialPortTypes.ControlRbc, out response);

                        break;
                    case MachineIDTypes.D5ACQWBC:
                        // Errors on the WBC path are swallowed here, which leaves response null
                        // and leads to the same logged failure below.
                        try
                        {
                            DCent.ProgramAbort(SerialPortTypes.ControlWbc);
                            // A fixed 500 ms pause follows the abort and comes before the
                            // controller is queried.
                            System.Threading.Thread.Sleep(500);
                            DCent.ReadMeasurementData(SerialPortTypes.ControlWbc, out response);
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            // The WBC table is restarted whether or not the read succeeded, so the
                            // controller does not stay aborted.
                            StartWBCTable(new FluidicsInParameter());
                        }

                        break;
                }

                // The machine ID is ten ASCII bytes starting at reply offset 3. A reply shorter
                // than 13 bytes throws, so the usable reply must be at least 23 bytes for both
                // fields.
                output = System.Text.Encoding.ASCII.GetString(
                    response,
                    3, 
                    Math.Min(10, (int)response.LongLength));

                // Trim removes NUL padding at both ends but leaves spaces.
                output = output.Trim(new char[] { '\0' });

                // The PCB version is the next ten bytes, at offsets 13 through 22.
                output2 = System.Text.Encoding.ASCII.GetString(
                    response,
                    13,
                    Math.Min(10, (int)response.LongLength));

                output2 = output2.Trim(new char[] { '\0' });

                done = true;
            }
            catch (Exception e)
            {
                Logs.Instance.Save(new Braneza.Hephaestus.Data.Log()
                {
                    Type = LogTypes.Exception,
                    DataToTranslate = Strings.sys_Exception,
                    Data = e.ToString(),
                    Level = LogLevels.Error
                });
            }
            finally
            {
            }

            return done;
        }

        /// <summary>
        /// Gets the machineIDs from D5ACQ via hydra/d-module.
        /// </summary>
        /// <param name="address">LIN address</param>
        /// <param name="output">MachineID</param>
        /// <param name="output2">MachineID pcb version</param>
        /// <returns>True=read machine id is possible</returns>
        public static bool DoGetMachineID(LINAddresses address, out string output, out string output2)
        {
            bool done = false;

            output = string.Empty;
            output2 = string.Empty;

            try
            {
                // Initialization
                byte[] response;
                // 50 bytes hold the 20-byte machine ID, the 25-byte PCB version and the rest of the
                // fifth LIN1 block.
                byte[] rData = new byte[50];

                // n is the byte offset of the block being read, and it is also sent as the second
                // payload byte of each request.
                int n = 0;

                // Each request returns 10 bytes. LIN1 reads 5 blocks (50 bytes), and other
                // addresses read 3 blocks (30 bytes).
                while (n < (address == LINAddresses.LIN1 ? 50 : 30))
                {
                    // Reads go out as 0, 10, 20 (and 30, 40 for LIN1), so a non-LIN1 module needs
                    // three round trips.
                    DCent.SendToLIN(address, (byte)FluidicsIDs.ID_read, (byte)n, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, out response);
                    // Each reply is assumed to carry ten payload bytes from offset 3, and a
                    // shorter reply throws and ends the read with false.
                    Array.Copy(response, 3, rData, n, 10);
                    n += 10;
                }

                output = System.Text.Encoding.ASCII.GetString(
                    rData,
                    0,
                    Math.Min(20, (int)rData.LongLength));

                output = output.Trim(new char[] { '\0' });

                // For non-LIN1 addresses only bytes 20 to 29 of this 25-byte field were read and
                // the rest is zero, so after trimming the PCB version has at most ten characters.
                output2 = System.Text.Encoding.ASCII.GetString(
                    rData,
                    20,
                    Math.Min(25, (int)rData.LongLength));

                output2 = output2.Trim(new char[] { '\0' });

                done = true;
            }
            catch (Exception e)
            {
                Logs.Instance.Save(new Braneza.Hephaestus.Data.Log()
                {
                    Type = LogTypes.Exception,
                    DataToTranslate = Strings.sys_Exception,
                    Data = e.ToString(),
                    Level = LogLevels.Error
                });
            }
            finally
            {
            }

            return done;
        }

        /// <summary>
        /// Sets the machine ID values to d5ACQ
        /// </summary>
        /// <param name="type">MacheinID type</param>
        /// <param name="id">MacheinID, null = read from D5ACQ</param>
        /// <param name="pcbID">MacheinID PCB, null = read from D5ACQ</param>
        /// <returns>True = succeeded</returns>
        public static bool DoSetMachineIDToD5ACQ(MachineIDTypes type, string id, string pcbID)
        {
            bool done = false;

            try
            {
                // Initialization
                byte[] value;

                // When id is null or empty, the value already stored is read back so that only the
                // PCB field changes. If that read fails, nothing is written and false is returned.
                if (!string.IsNullOrEmpty(id))
                {
                    value = System.Text.Encoding.ASCII.GetBytes(id);
                }
                else
                {
                    string idInDCent, pcbInDCent;

                    if (!DoGetMachineIDFromD5ACQ(type, out idInDCent, out pcbInDCent))
                    {
                        return false;
                    }
                    value = System.Text.Encoding.ASCII.GetBytes(idInDCent);
                }

                byte[] pcb;

                // The PCB value follows the same fallback rule. When both arguments are empty, the
                // controller is read twice, which on WBC means two abort and restart cycles.
                if (!string.IsNullOrEmpty(pcbID))
                {
                    pcb = System.Text.Encoding.ASCII.GetBytes(pcbID);
                }
                else
                {
                    string idInDCent, pcbInDCent;

                    if (!DoGetMachineIDFromD5ACQ(type, out idInDCent, out pcbInDCent))
                    {
                        return false;
                    }
                    pcb = System.Text.Encoding.ASCII.GetBytes(pcbInDCent);
                }

                // Layout: ID in bytes 0 to 19, byte 20 left zero, PCB from byte 21. The ID is cut
                // to 20 bytes and the rest of the frame stays zero.
                byte[] data = new byte[40];

                // ASCII encoding turns any character outside 0 to 127 into '?', so such characters
                // are not written as typed.
                Array.Copy(value, 0, data, 0, Math.Min(20, (int)value.LongLength));
                Array.Copy(pcb, 0, data, 21, Math.Min(20, (int)pcb.LongLength));

                switch (type)
                {
                    case MachineIDTypes.D5ACQRBC:

                        // The RBC result is the return value of CheckControllerInfo itself.
                        done = DCent.CheckControllerInfo(SerialPortTypes.ControlRbc, data);

                        break;
                    case MachineIDTypes.D5ACQWBC:

                        bool sent = false;

                        try
                        {
                            // The WBC write uses the same abort, pause and restart sequence as the
                            // WBC read.
                            DCent.ProgramAbort(SerialPortTypes.ControlWbc);
                            System.Threading.Thread.Sleep(500);

                            sent = DCent.CheckControllerInfo(SerialPortTypes.ControlWbc, data);
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            // The restart runs even when the write threw, and that exception is
                            // swallowed, so the caller sees only false.
                            StartWBCTable(new FluidicsInParameter());
                        }

                        // The WBC branch returns directly and does not go through done.
                        return sent;
                    // An unrecognised type writes nothing and returns false.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Logs.Instance.Save(new Braneza.Hephaestus.Data.Log()
                {
                    Type = LogTypes.Exception,
                    DataToTranslate = Strings.sys_Exception,
                    Data = e.Message,
                    Level = LogLevels.Error
                });
            }
            finally
            {
            }

            return done;
        }

        /// <summary>
        /// Sets the machine ID values to hydra/d-module.
        /// </summary>
        /// <param name="address">LIN address</param>
        /// <param name="id">MacheinID, null = read from module</param>
        /// <param name="pcbID">MacheinID PCB, null = read from module</param>
        /// <returns>True = succeeded</returns>
        public static bool DoSetMachineID(LINAddresses address, string id, string pcbID)
        {
            bool done = false;

            try
            {
                // Initialization
                byte[] value;

                // An empty id is treated like null: the module's current ID is read back and
                // written again unchanged, and a failed read aborts before anything is sent.
                if (!string.IsNullOrEmpty(id))
                {
                    value = System.Text.Encoding.ASCII.GetBytes(id);
                }
                else
                {
                    string idInDCent, pcbInDCent;

                    if (!DoGetMachineID(address, out idInDCent, out pcbInDCent))
                    {
                        return false;
                    }
                    value = System.Text.Encoding.ASCII.GetBytes(idInDCent);
                }

                byte[] pcb;

                if (!string.IsNullOrEmpty(pcbID))
                {
                    pcb = System.Text.Encoding.ASCII.GetBytes(pcbID);
                }
                else
                {
                    string idInDCent, pcbInDCent;

                    if (!DoGetMachineID(address, out idInDCent, out pcbInDCent))
                    {
                        return false;
                    }
                    pcb = System.Text.Encoding.ASCII.GetBytes(pcbInDCent);
                }

                // Initialization
                byte[] rValue;
                // Layout: ID in bytes 0 to 19, byte 20 zero, PCB from byte 21.
                byte[] val2Sent = new byte[45];
                        
                Array.Copy(value, 0, val2Sent, 0, Math.Min(20, (int)value.LongLength));
                // At most 25 PCB bytes are copied, starting at byte 21.
                Array.Copy(pcb, 0, val2Sent, 21, Math.Min(25, (int)pcb.LongLength));

                // Each frame carries the block index shifted left by 3 and four bytes taken from
                // that offset, n * 8. LIN1 sends 5 frames and other addresses send 3.
                for (var n = 0; n < (address == LINAddresses.LIN1 ? 5 : 3); n++)
                {
                    // For n = 2 the frame carries offset 16 and bytes 16 to 19. Across five frames
                    // the bytes sent are 0-3, 8-11, 16-19, 24-27 and 32-35, so the other bytes of
                    // val2Sent never leave this method.
                    DCent.SendToLIN(address, (byte)FluidicsIDs.ID_write, (byte)(n << 3), val2Sent[n * 8], val2Sent[(n * 8) + 1], val2Sent[(n * 8) + 2], val2Sent[(n * 8) + 3], (byte)FluidicsIDs.data_cont, out rValue);
                }

                // The module's replies are not inspected, so true means only that every frame was
                // sent without an exception.
                done = true;
            }
            catch (Exception e)
            {
                Logs.Instance.Save(new Braneza.Hephaestus.Data.Log()
                {
                    Type = LogTypes.Exception,
                    DataToTranslate = Strings.sys_Exception,
                    Data = e.Message,
                    Level = LogLevels.Error
                });
            }
            finally
            {
            }

            return done;
        }

        /// <summary>
        /// Switch off the machine.
        /// </summary>
        public static bool DoSwitchOffMachine()
        {
            bool done = false;

            try
            {
                byte[] rValue;

                // A single Shutdown frame goes to NL1; the reply is ignored, and true means only
                // that sending did not throw.
                DCent.SendToLIN(LINAddresses.NL1, (byte)FluidicsIDs.Shutdown, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, out rValue);

                done = true;
            }
            catch (Exception e)
            {
                Logs.Instance.Save(new Braneza.Hephaestus.Data.Log()
                {
                    Type = LogTypes.Exception,
                    DataToTranslate = Strings.sys_Exception,
                    Data = e.Message,
                    Level = LogLevels.Error
                });
            }
            finally
            {
            }

            return done;
        }

        /// <summary>
        /// Reads start button status.
        /// </summary>
        /// <param name="pressed">True=pressed</param>
        public static bool DoReadStartButton(out bool? pressed)
        {
            // pressed stays null when the request fails, so null means unknown rather than
            // released.
            pressed = null;

            try
            {
                byte[] rData;

                DCent.SendToLIN(LINAddresses.NL1, (byte)FluidicsIDs.hydra2_1, (byte)FluidicsIDs.hydra2_2, (byte)FluidicsIDs.hydra2_3, (byte)FluidicsIDs.hydra2_4, (byte)FluidicsIDs.hydra2_5, (byte)FluidicsIDs.hydra2_6, (byte)FluidicsIDs.hydra2_7, out rData);
                // The button state is bit 2 (mask 0x04) of reply byte 1 of the NL1 status frame. A
                // reply shorter than two bytes throws, and the method returns false without
                // logging.
                pressed = (rData[1] & 0x04) > 0;

                return true;
            }
            catch (PneuException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
            }

            // Error
            return false;
        }

        /// <summary>
        /// Gets the machine version No.
        /// </summary>
        /// <param name="type">serial port</param>
        /// <param name="address">address</param>
        /// <param name="output">return data</param>
        /// <param name="answer">received column</param>
        /// <returns>true = received successfully</returns>
        public static bool DoGetVersion(SerialPortTypes type, byte address, out string output, out byte[] answer)
        {   
            output = string.Empty;
            answer = null;

            try
            {
                // This overload addresses a serial port and a device address directly instead of a
                // LINAddresses value.
                DCent.SendToLIN(type, address, (byte)FluidicsIDs.D_read, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, (byte)FluidicsIDs.data_cont, out answer);
                
                // The reply bytes at offsets 3 to 8 are printed as plain decimals. For example,
                // bytes 1, 2, 3, 4, 5, 6 give "1.2.3, commonFW_4.5.6 " with a trailing space, and
                // a reply shorter than nine bytes makes the method return false.
                output = string.Format("{0}.{1}.{2}, commonFW_{3}.{4}.{5} ",
                answer[3].ToString("D"),
                answer[4].ToString("D"),
                answer[5].ToString("D"),
                answer[6].ToString("D"),
                answer[7].ToString("D"),
                answer[8].ToString("D"));

                return true;
            }
            catch (Exception)
            {
            }
            finally
            {
            }

            // Error
            return false;
        }

        #region SV Recovery/Washhead initialization

        /// <summary>
        /// Do SV recovery.
        /// </summary>
        /// <param name="inParam">Fluidics input parameter</param>
        public static void DoSVRecovery(FluidicsInParameter inParam)
        {
            // A zero timeout makes this a try-lock: if another fluidics program holds the table
            // mutex, the call fails at once with ProcessInProgress. It does not wait, and
            // the mutex is not released, because it was never acquired.
            if (!mutexPrTable.WaitOne(0, false))
            {
                // Mutex has been signaled
                var exNotReady = new PneuException();
                exNotReady.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw exNotReady;
            }

            try
            {
                // Change table
                int hydraPar = (int)HYDRATpyes.WBC;
                // The program is loaded into the WBC table under the SVRecovery function before it
                // is run.
                int procID = (int)FluidicsFunctions.SVRecovery;

                // Make program
                LoadTables((HYDRATpyes)hydraPar, (FluidicsFunctions)procID);

                // Initialization
                int seqNo = (int)FluidicsIDs.Initialize;

                // Data
                byte[] data = new byte[6] { 0, 0, 0, 0, 0, 0 };

                // data
                data[0] = GetReagentSensorFlags(inParam);
                // Payload byte 0 holds the reagent sensor flags and byte 1 holds VAR04, while the
                // other four bytes stay zero.
                data[1] = inParam.VAR04;

                // Program is running
                byte[] rError = ExecuteProgramWithProgressControl((HYDRATpyes)hydraPar, (FluidicsFunctions)procID,
                (byte)seqNo, data);
            }
            catch (Exception e)
            {
                // Exception
                var exError2 = new PneuException();
                // Every failure, including one inside ExecuteProgramWithProgressControl, is
                // rethrown as SVRecovery with the cause kept as the inner exception.
                exError2.PneuErrorCode = PneuErrorCodes.SVRecovery;
                // The ProcessInProgress exception from the lock check is thrown before this try,
                // so it reaches the caller unwrapped.
                exError2.InnerException = e;
                throw exError2;
            }
            finally
            {
                // Update WBC/RBC status in opto
                // The opto status is refreshed before the mutex is released, so the next program
                // starts with up-to-date WBC/RBC status.
                try { GetOptoStatus(true); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }

        /// <summary>
        /// Do washHead Adjust.
        /// </summary>
        /// <param name="inParam">Fluidics input parameter</param>
        public static void DoWashHeadAdjust(FluidicsInParameter inParam)
        {
            // Same try-lock as DoSVRecovery: a busy table throws ProcessInProgress at once without
            // waiting.
            if (!mutexPrTable.WaitOne(0, false))
            {
                // Mutex has been signaled
                var exNotReady = new PneuException();
                exNotReady.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw exNotReady;
            }

            try
            {
                // Change Table
                LoadTables(HYDRATpyes.WBC, FluidicsFunctions.WashHeadAdjust);
                
                // Initialization
                int seqNo = (int)FluidicsIDs.WasteDischarge;

                // Data
                byte[] data = new byte[6] { 0, 0, 0, 0, 0, 0 };

                // Program is running
                byte[] rError = ExecuteProgramWithProgressControl(HYDRATpyes.WBC, FluidicsFunctions.WashHeadAdjust,
                (byte)seqNo, data);
            }
            catch (Exception e)
            {
                // Exception
                var exError2 = new PneuException();
                // Any failure during loading or execution is rethrown as WashHeadAdjust, with the
                // cause kept as the inner exception.
                exError2.PneuErrorCode = PneuErrorCodes.WashHeadAdjust;
                exError2.InnerException = e;
                throw exError2;
            }
            finally
            {
                // Update WBC/RBC status in opto
                try { GetOptoStatus(true); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }

        #endregion

        /// <summary>
        /// Do SV voltage test.
        /// </summary>
        /// <param name="inParam">Fluidics input parameter</param>
        public static void DoTestSVPos(FluidicsInParameter inParam)
        {
            byte[] rValue;

            // The same try-lock guards this test, even though it sends LIN frames directly and
            // loads no table.
            if (!mutexPrTable.WaitOne(0, false))
            {
                // Mutex has been signaled
                var exNotReady = new PneuException();
                exNotReady.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw exNotReady;
            }

            try
            {
                int TestNo = 1;
                // TestNo 1 selects the positioning test in the second payload byte, and VAR04 is
                // split into its bits 8 to 11 and its low eight bits.
                int dataNo = (int)FluidicsIDs.data_cont;

                // Start SV positioning test
                DCent.SendToLIN(LINAddresses.NL2, (byte)FluidicsIDs.Motor_Pulvalve, (byte)TestNo, (byte)FluidicsIDs.data_cont, (byte)(inParam.VAR04 >> 8 & 0x0F),
                    (byte)(inParam.VAR04 & 0xFF), (byte)FluidicsIDs.data_cont, (byte)dataNo, out rValue);

                // The status is polled every 600 ms until bit 0 of reply byte 2 clears. There is
                // no count or time limit, so the loop ends only when the flag clears or a call
                // throws.
                while (true)
                {
                    // Wait 600ms
                    Thread.Sleep(600);

                    // Get motor status
                    DCent.SendToLIN(LINAddresses.NL1, (byte)FluidicsIDs.hydra2_1, (byte)FluidicsIDs.hydra2_2, (byte)FluidicsIDs.hydra2_3, (byte)FluidicsIDs.hydra2_4, (byte)FluidicsIDs.hydra2_5, (byte)FluidicsIDs.hydra2_6, (byte)FluidicsIDs.hydra2_7, out rValue);

                    // Start flag cleared = operation stopped
                    if ((rValue[2] & 0x01) == 0) break;
                }
            }
            catch (Exception e)
            {
                // Exception
                var exError2 = new PneuException();
                // A failed send or poll is rethrown as TestSVPos, and the finally block still
                // refreshes the opto status and releases the mutex.
                exError2.PneuErrorCode = PneuErrorCodes.TestSVPos;
                exError2.InnerException = e;
                throw exError2;
            }
            finally
            {
                // Update WBC/RBC status in opto
                try { GetOptoStatus(true); }
                finally { mutexPrTable.ReleaseMutex(); }
            }
        }
    }
}
