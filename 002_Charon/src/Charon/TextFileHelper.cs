/*
 * Exchanges command frames with a device over a serial port. The constructor opens the port at
 * 460800 baud, writes Resources.Undefined, waits one second and discards any pending input.
 * RegisterDatabase reopens the port if it is closed and calls SaveWindow, which holds categorySet
 * while it writes a frame, reads an answer byte through UnregisterOptions and then reads the
 * number of bytes that command.GetDescriptionValue() gives through FreeAspect. Those two readers
 * share logLength, a buffer of bytes already taken off the port. Setting DisconnectMenu to DataRbc
 * or DataWbc starts a polling thread that collects bytes into rootManager, which HideAssistant
 * drains and EditStore peeks. DeleteAddin sends command 0x10 under currentId and wraps any failure
 * in a LIN PneuException.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using Braneza.Charon.Communication;
using Braneza.Charon.Pneumatics;
using Braneza.Charon;
using Braneza.Hephaestus;

namespace Charon
{
    partial class TextFileHelper
    {
        /// <summary>
        /// The one port used by every method; it stays open from the constructor until
        /// ResolveOutline closes it.
        /// </summary>
        SerialPort sessionInitialized;
        SerialPortTypes parentTimer;
        /// <summary>
        /// Bytes read off the port ahead of need; UnregisterOptions and FreeAspect take from its
        /// front before reading the port, and lock on the list itself.
        /// </summary>
        internal List<byte> logLength;
        /// <summary>
        /// Scales SaveWindow's timing: the mutex wait is 20 ms per unit plus 10000 ms, and the
        /// resend window is 20 ms per unit.
        /// </summary>
        public int keywordsDisposed;
        /// <summary>
        /// Bytes collected by DataReceived, guarded by locking this list.
        /// </summary>
        List<byte> rootManager;
        bool keywordsInstance;
        /// <summary>
        /// Static, so it is shared by all instances; it holds the last command that got the mutex
        /// and is reported in the ProcessInProgress status.
        /// </summary>
        static DCentCommands childName = DCentCommands.DCENT_NONE;
        public DateTime fontInitialized;
        /// <summary>
        /// categorySet serializes SaveWindow exchanges; currentId serializes DeleteAddin calls,
        /// which take categorySet inside it.
        /// </summary>
        public Mutex categorySet;
        public Mutex currentId;
        public int Validated;

        public TextFileHelper(string portName)
        {
            parentTimer = SerialPortTypes.None;
            logLength = new List<byte>();
            keywordsDisposed = 0;
            rootManager = new List<byte>();
            fontInitialized = DateTime.Now;
            categorySet = new Mutex();
            currentId = new Mutex();

            bReadData = false;

            this.sessionInitialized = new SerialPort(portName);
            this.sessionInitialized.BaudRate = 460800;
            this.sessionInitialized.ReadBufferSize = 1024 * 1024 * 4;
            this.sessionInitialized.WriteBufferSize = 1024 * 512;
            this.sessionInitialized.Open();
            this.sessionInitialized.Write(Resources.Undefined);
            this.sessionInitialized.ReadTimeout = 3000;      // 3 second timeout
            // After this pause, ConnectConfig discards whatever input arrived in that second.
            Thread.Sleep(1000);
            ConnectConfig();
        }

        public SerialPortTypes DisconnectMenu
        {
            get { return parentTimer; }
            set {
                // Only DataRbc and DataWbc start a thread, and each such assignment starts another
                // one; the thread exits once the port is closed and, being a background thread,
                // does not keep the process alive.
                parentTimer = value;
                switch (parentTimer)
                {
                    case SerialPortTypes.DataRbc:
                    case SerialPortTypes.DataWbc:
                        // Mono neither implements ReceivedBytesThreshold nor raises DataReceived:
                        // a background thread polls the port and calls DataReceived instead.
                        new Thread(() => { while (sessionInitialized.IsOpen) { if (sessionInitialized.BytesToRead > 0) DataReceived(sessionInitialized, null); else Thread.Sleep(1); } }) { IsBackground = true }.Start();
                        break;
                }
            }
        }

        public List<byte> HideAssistant
        {
            get
            {
                List<byte> pMMStatus = new List<byte>();
                // The copy and the clear happen under the same lock that DataReceived holds, so
                // each received byte goes into exactly one returned list.
                lock (rootManager)
                {
                    pMMStatus.AddRange(rootManager);
                    rootManager.Clear();
                }
                return pMMStatus;
            }
        }

        /// <summary>
        /// Reads the first received byte as the answer without removing it. Returns
        /// DCENTANSWER_NOTHING when nothing has arrived.
        /// </summary>
        public DCentAnswers EditStore
        {
            get
            {
                lock (rootManager)
                {
                    if (rootManager.Count > 0)
                    {
                        return (DCentAnswers)rootManager[0];
                    }
                    else
                    {
                        return DCentAnswers.DCENTANSWER_NOTHING;
                    }
                }
            }
        }

        public bool bReadData
        {
            get { return keywordsInstance; }
            set { keywordsInstance = value; }
        }

        public void ResolveOutline()
        {
            // Closes only an open port, so repeated calls do nothing after the first.
            if (sessionInitialized != null && sessionInitialized.IsOpen == true)
                sessionInitialized.Close();
        }

        public void ConnectConfig()
        {
            // Only when input is pending are both port buffers discarded and logLength cleared;
            // otherwise nothing is reset.
            if (sessionInitialized.BytesToRead > 0)
            {
                sessionInitialized.DiscardInBuffer();
                sessionInitialized.DiscardOutBuffer();
                lock (logLength)
                {
                    logLength.Clear();
                }
            }
        }

        private void DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            // The lock is held for the whole drain, so readers of rootManager never see half a
            // burst; Take(read) keeps only the bytes Read actually filled.
            lock (rootManager)
            {
                int count = 0;
                while ((count = this.sessionInitialized.BytesToRead) > 0)
                {
                    byte[] buffer = new byte[count];
                    int read = this.sessionInitialized.Read(buffer, 0, count);
                    this.rootManager.AddRange(buffer.Take(read));
                }
            }
        }

        internal DCentAnswers RegisterDatabase(DCentCommands command, byte[] data, out byte[] answer)
        {
            bool isOpen = this.sessionInitialized.IsOpen;
            // A closed port is reopened, a DCentFatalException is thrown if it still is not open,
            // and stale input is flushed before the frame is sent.
            if (!isOpen)
            {
                this.sessionInitialized.Open();
                isOpen = this.sessionInitialized.IsOpen;
                if (!isOpen) throw new DCentFatalException();
                ConnectConfig();
            }
            return SaveWindow(command, data, out answer);
        }

        /// <summary>
        /// Sends one command frame and reads its answer while holding categorySet. Throws
        /// ProcessInProgress if the mutex is not free in time, and
        /// DCentAnswerOutOfRangeException if fewer answer bytes arrive than announced.
        /// </summary>
        internal DCentAnswers SaveWindow(DCentCommands command, byte[] data, out byte[] answer)
        {
            answer = null;
            byte answerCode;
            int factor = 20;
            // For example, keywordsDisposed 500 waits up to 500 × 20 + 10000 = 20000 ms; on
            // timeout the status joins the new command, the command holding the mutex and
            // keywordsDisposed.
            if (!categorySet.WaitOne(this.keywordsDisposed * factor + 10000, false ))
            {
                PneuException error = new PneuException();
                error.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                error.PIPStatus = command + Resources.Undefined + childName + Resources.Undefined + keywordsDisposed;
                throw error;
            }
            childName = command;
            int readTimeout = this.sessionInitialized.ReadTimeout;
            try
            {
                // Clears input left from earlier traffic so it is not read as this command's
                // answer.
                this.sessionInitialized.DiscardInBuffer();
                logLength.Clear();
                int headerLength = 3;
                int dataLength;
                if (data == null) dataLength = 0; else dataLength = data.Length;
                // Bytes 0 and 1 stay zero, byte 2 is the command code and any data starts at index
                // 3; nine data bytes give a 12-byte frame.
                byte[] frame = new byte[headerLength + dataLength];
                frame[2] = (byte)command;
                if (data != null) Array.Copy(data, 0, frame, 3, data.Length);
                int answerLength = 0;
                DateTime start = DateTime.Now;
                // The whole frame is resent each time reading the answer byte throws, until more
                // than 20 × keywordsDisposed ms have passed; with keywordsDisposed 0 the first
                // failure is rethrown, and each attempt can block for the port's ReadTimeout.
                while (true)
                {
                    this.sessionInitialized.Write(frame, 0, frame.Length);
                    try
                    {
                        answerLength = SaveMemory(command, out answerCode);
                        break;
                    }
                    catch (Exception sendError)
                    {
                        if ((DateTime.Now - start).TotalMilliseconds > factor * this.keywordsDisposed) throw sendError;
                    }
                }
                if (answerLength > 0)
                {
                    answer = new byte[answerLength];
                    // At most 20 passes with a 20 ms read timeout; a timeout just leads to the
                    // next pass. For answerLength 8, a pass that returns 5 then one that returns 3
                    // finish the loop, while fewer than 8 after all passes throws
                    // DCentAnswerOutOfRangeException.
                    int received = 0, retries = factor;
                    this.sessionInitialized.ReadTimeout = 20;      // Changed to 20 because otherwise the charger reports error.
                    do
                    {
                        try { received += FreeAspect(answer, received, answerLength - received); }

                        catch (TimeoutException timeout)
                        {
                            if (retries == 0) throw timeout;
                        }
                    }
                    while (received != answerLength && (retries = retries - 1) > 0);
                    if (received != answerLength) throw new DCentAnswerOutOfRangeException();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Always restores the ReadTimeout that the exchange began with and releases the
                // mutex, even when the exchange throws.
                this.sessionInitialized.ReadTimeout = readTimeout;
                this.categorySet.ReleaseMutex();
            }
            // The result is the single byte read after the frame, cast to DCentAnswers; the
            // payload goes out through answer.
            return (DCentAnswers)answerCode;
        }

        private byte UnregisterOptions()
        {
            byte value;
            int available;
            byte[] buffer;
            // Takes the next byte from logLength or, when it is empty, blocks in ReadByte up to
            // ReadTimeout; then moves any bytes already waiting on the port into logLength for
            // FreeAspect.
            lock (logLength)
            {
                if (logLength.Count > 0)
                {
                    value = logLength[0];
                    logLength.RemoveAt(0);
                }
                else value = (byte)sessionInitialized.ReadByte();
                available = sessionInitialized.BytesToRead;

                if(available > 0)
                {
                    buffer = new byte [available];
                    int read = sessionInitialized.Read(buffer, 0, available);
                    logLength.AddRange(buffer.Take(read));
                }
            }
            return value;
        }

        /// <summary>
        /// Reads the answer header: the answer byte, which it hands out, and returns the number of
        /// answer bytes that follow, the command's answer length (its FileToken).
        /// </summary>
        private int SaveMemory(DCentCommands command, out byte answerCode)
        {
            answerCode = UnregisterOptions();
            // The answer length comes from the command alone, not from bytes received.
            return command.GetDescriptionValue();
        }

        private int FreeAspect(byte[] buffer, int offset, int count)
        {
            int total = 0;
            lock (this.logLength)
            {
                // With count 8 and 3 buffered bytes, 3 are copied and up to 5 are read from the
                // port at offset + 3; Read may return fewer, and total counts only bytes placed.
                int buffered = Math.Min(count, this.logLength.Count);
                if (buffered > 0)
                {
                    Array.Copy(this.logLength.ToArray(), 0, buffer, offset, buffered);
                    total += buffered;
                    this.logLength.RemoveRange(0, buffered);
                }
                if (buffered < count)
                    total += this.sessionInitialized.Read(buffer, offset + buffered, count - buffered);
                // Bytes waiting beyond the requested count go to logLength, where the next read in
                // this exchange finds them; SaveWindow clears them at its next start.
                int available = this.sessionInitialized.BytesToRead;

                if (available > 0)
                {
                    byte[] rest = new byte[available];
                    int read = this.sessionInitialized.Read(rest, 0, available);
                    this.logLength.AddRange(rest.Take(read));
                }
            }
            return total;
        }

        public void DeleteAddin(byte address, byte command, byte data1, byte data2, byte data3, byte data4, byte data5, byte data6, out byte[] response)
        {
            response = null;
            if (!this.currentId.WaitOne(10000, false))
            {
                PneuException error = new PneuException();
                error.PneuErrorCode = PneuErrorCodes.ProcessInProgress;
                throw error;
            }
            try
            {
                int commandCode = 0x10;
                // Nine data bytes: address, command, data1 to data5, a fixed zero, then data6,
                // sent as command 0x10.
                byte[] frame = new byte[]{address, command, data1, data2, data3, data4, data5, 0, data6 };
                DCentAnswers answer = RegisterDatabase((DCentCommands)commandCode, frame, out response);
                // ACK returns normally; ERROR throws; any other answer returns without an
                // exception.
                switch (answer)
                {
                    case DCentAnswers.DCENTANSWER_ACK:
                        return;
                    case DCentAnswers.DCENTANSWER_ERROR:
                        throw new PneuException(PneuErrorCodes.DCentAnswerError);
                }
            }
            catch (Exception ex)
            {
                PneuException error = new PneuException();
                error.PneuErrorCode = PneuErrorCodes.LIN;
                error.LINErrorCode = (uint)(response != null ? (response[0] << 8) + response[1] : 0XFFFFF);
                error.LINAddress = address;
                error.LINCommand = command;
                error.InnerException = ex;
                throw error;
            }
            finally
            {
                // Reached only after WaitOne succeeded, because a failed wait throws before the
                // try.
                this.currentId.ReleaseMutex();
            }

        }

    }
}
