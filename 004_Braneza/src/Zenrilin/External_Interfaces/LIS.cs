/*
 * Exchanges outcome data with an external system over HL7 or ASTM, in both directions. Outgoing,
 * Send, ResolveOutline and ConnectConfig check the network flag, then hand outcomes to Hl7 or ASTM
 * according to the LISMessageVersion setting, or post the unsent count when offline. Incoming,
 * StartListening runs RegisterDatabase on its own thread, which binds a TCP listener and posts one
 * BeginAccept at a time, waiting on the shared allDone event. Each accepted connection then cycles
 * through ReadCallback, which buffers bytes until Hl7 or ASTM yields a reply, DisconnectMenu,
 * which sends it, and HideAssistant, which starts the next receive with fresh state.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Braneza.Zenrilin.User_Interface;
using Zenrilin;
using Braneza.Hermes.HL7.Segments; 
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.IO;

namespace Braneza.Zenrilin.External_Interfaces
{
    public static class LIS
	{
        /// <summary>
        /// Static and shared by every connection: each ASTM read passes this same list to
        /// ASTM.SelectMemory together with the text received so far.
        /// </summary>
        internal static List<String> Packet = new List<string>();

        /// <summary>
        /// Stamped at the start of every Send call, before the offline check, so offline attempts
        /// update it too; it stays DateTime.MinValue until the first call.
        /// </summary>
        public static DateTime LastSendDate  = DateTime.MinValue;

		public enum Orders
        {
            Unknown = 0,
            Normal = 1,
            Cancel = 2
        }

        /// <summary>
        /// Stop flag for the accept loop, read and written only through ClearLine; true makes
        /// RegisterDatabase leave its loop after its next wake-up.
        /// </summary>
        private static bool sessionInitialized = false;
        /// <summary>
        /// Wakes RegisterDatabase's wait: the loop resets it before each BeginAccept, and
        /// AcceptCallback, the ClearLine setter and EditStore set it.
        /// </summary>
        public static ManualResetEvent allDone = new ManualResetEvent(false);

        /// <summary>
        /// Stamps each given outcome with the current time and saves it, then sends the whole set
        /// returned by Outcomes.Instance.GetLISUnsent, newest query date first, rather than just
        /// the given outcomes. longProcessCancelled is passed unchanged to the chosen protocol
        /// sender.
        /// </summary>
        public static void Send(Outcome[] outcomesIn, Func<bool> longProcessCancelled) 
        {
            LastSendDate = DateTime.Now;

            foreach (var outcome in outcomesIn)
            {
                outcome.LISQueryDate = DateTime.Now;
                outcome.Save();
            }


            var pendingOutcomes = Outcomes.Instance.GetLISUnsent();
            var outcomes = pendingOutcomes.OrderByDescending(o => o.LISQueryDate).ToArray();
                

            // Offline, nothing is sent here: a bar hint is shown and the unsent count from
            // EnableOptions is posted with the message.
            if (!MainPanels.Options.NetworkIsConnected)
            {
                MainPanels.MainPage.SendHint(new HintView() { Type = HintType.Bar, DataToTranslate = Strings.LIS, Header = LogTypes.ShortSummary });
                CyclopsInterface.PostMessage(new StringBuilder(StreamEditor.SelectIcon(806)), EnableOptions());
            }
            else
            {
                // The setting is parsed case-insensitively; a value naming no enum member makes
                // Enum.Parse throw, and a member without a case below sends nothing.
                switch ((LISMessageVersions)Enum.Parse(typeof(LISMessageVersions), Settings.Instance[SettingNames.LISMessageVersion].Value, true))
                {
                    case LISMessageVersions.HL7_Version_1_0_30:
                        Hl7.Send(outcomes, longProcessCancelled, Hl7.Hl7Command.Result);
                        break;
                    case LISMessageVersions.ASTM_Version_1_0:
                    case LISMessageVersions.ASTM_Version_1_1:
                        ASTM.Send(outcomes, ASTM.ASTMCommand.Result, longProcessCancelled);

                        // in debug log level, also save the messages to USB
                        if (MainPanels.Supervision.LogLevel == LogLevels.Debug)
                        {
                            var result = ASTM.SaveToUSB(outcomes, ASTM.ASTMCommand.Result);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Builds a one-element list carrying the number of unsent outcomes as text, e.g. 3 unsent
        /// outcomes give DataMain "3"; the offline branches post it.
        /// </summary>
        internal static List<UIData> EnableOptions () 
        {
            var result = new List<UIData>();
            result.Add(new UIData { ID = UIDataIDs.LISUnsentStatistics, DataMain = Outcomes.Instance.GetLISUnsent().Count.ToString() });
            return result;
        }
		
		/// <summary>
		/// Setting it, to either value, also signals allDone, so a stop request wakes the accept
		/// loop at once instead of waiting for the next connection.
		/// </summary>
		private static bool ClearLine
        {
            get { return LIS.sessionInitialized; }
            set { LIS.sessionInitialized = value; if (allDone != null) allDone.Set(); }
        }

		/// <summary>
		/// Returns immediately; the listener and its blocking accept loop run on a new thread.
		/// </summary>
		public static void StartListening() 
		{ 
            Thread thread = new Thread(new ThreadStart(RegisterDatabase));
            thread.Start();
		}
 
        /// <summary>
        /// Setting allDone first lets the accept loop post the next BeginAccept even when this
        /// accept fails. Each accepted socket gets its own StateObject.
        /// </summary>
        public static void AcceptCallback(IAsyncResult ar) 
		{
            Socket listener = null;
            Socket handler = null;

            try
            {
                // Signal the main thread to continue.  
                allDone.Set();

                // Get the socket that handles the client request.  
                listener = (Socket)ar.AsyncState;
                // Once RegisterDatabase closes the listener, the outstanding accept completes and
                // EndAccept throws here; handler is still null then, so the catch only returns.
                handler = listener.EndAccept(ar);
                StateObject state = new StateObject();
                state.workSocket = handler;
                IAsyncResult iar = handler.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReadCallback), state);
            }
            catch (Exception ex)
            {
                if (handler != null && handler.Connected == true)
                {
                    handler.Shutdown(SocketShutdown.Both);
                    handler.Close();
                }
            }
		}

        /// <summary>
        /// Handles one completed receive and decides who posts the next one: itself when no reply
        /// is due, HideAssistant after a reply is sent. The server type setting, not the message
        /// version used for sending, chooses how bytes are parsed.
        /// </summary>
        public static void ReadCallback(IAsyncResult ar)
        {
            Socket handler = null;
            try
            {
                string hostname = "", port = "";
                StateObject state = (StateObject)ar.AsyncState;
                handler = state.workSocket;
                hostname = handler.RemoteEndPoint.ToString();
                String[] hostnameport = ((String)hostname).Split(':');

                hostname = hostnameport[0];
                port = hostnameport[1];

                // Read data from the remote device.  
                int bytesRead = handler.EndReceive(ar);



                // Zero bytes means the peer closed its side; no further receive is posted, so
                // reading on this connection ends.
                if (bytesRead > 0)
                {
                    bool answered = false;


                    switch ((LISServerTypes)Enum.Parse(typeof(LISServerTypes), Settings.Instance[SettingNames.LISServerType].Value, true))
                    {
                        case LISServerTypes.HL7:
                            // Only the bytesRead bytes filled by this receive are appended; the
                            // rest of the buffer may hold data from an earlier read.
                            state.data.AddRange(state.buffer.Take(bytesRead));

                            MSH response;
                            string packetExtern;
                            var result = Hl7.ReduceVector(state.data, out response, out packetExtern);


                            // A null result means the message is still incomplete, so the data is
                            // kept and the next read adds to it. A handled message with no reply to
                            // send drops the accumulated bytes, so the next message starts afresh;
                            // a reply does the same through HideAssistant's new state.
                            if (result != null)
                            {
                                if (string.IsNullOrEmpty(packetExtern))
                                    state.data.Clear();
                                else
                                {
                                    // The reply is framed as MLLP: a 0x0B start byte, the UTF-8
                                    // message text, then 0x1C and a carriage return 0x0D.
                                    DisconnectMenu(handler, (new byte[] { 0x0B }).Concat(Encoding.UTF8.GetBytes(packetExtern)).Concat(new byte[] { 0x1C, 0x0D }).ToArray());
                                    answered = true;
                                }
                            }
                            break;
                        case LISServerTypes.ASTM:
                            // The ASTM text grows in state.sb across reads and the whole text so
                            // far is passed each time, so SelectMemory sees everything received
                            // rather than the latest chunk.
                            state.sb.Append(Encoding.ASCII.GetString(state.buffer, 0, bytesRead));

                            var packet = state.sb.ToString();

                            var response3 = ASTM.SelectMemory(Packet, packet);

                            if (response3 != null)
                            {
                                // A true result is answered with a single ACK byte, false with
                                // NAK; null means no verdict yet, nothing is sent and reading
                                // continues.
                                DisconnectMenu(handler, new byte[] { (byte)(response3.Value == true ? ASTM.ASTMMessages.ACK : ASTM.ASTMMessages.NAK) });
                                answered = true;
                            }

                            break;
                    }

                    // Without a reply (HideAssistant posts the next receive after one), reading
                    // goes on with the same state, so a message sent in parts is completed.
                    if (answered == false)
                        handler.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReadCallback), state);
                }
            }
            catch (Exception ex)
            {
                //showHint
                MainPanels.MainPage.SendHint(new HintView() { Type = HintType.Warning, DataToTranslate = Strings.LIS, Data = ex.Message + Environment.NewLine + ex.StackTrace, Header = LogTypes.ShortSummary });
                // Any failure, including a setting Enum.Parse rejects, is shown as a warning hint
                // with its stack trace and ends the connection.
                if (handler != null && handler.Connected == true)
                {
                    handler.Shutdown(SocketShutdown.Both);
                    handler.Close();
                }
            }
        }

        /// <summary>
        /// Starts an asynchronous send of the whole content, carrying the socket as state for
        /// HideAssistant; only failures raised while starting the send are handled here, and they
        /// close the connection.
        /// </summary>
        private static void DisconnectMenu(Socket handler, byte[] content)
        {
            try 
            {
				handler.BeginSend(content, 0, content.Length, SocketFlags.None, new AsyncCallback(HideAssistant), handler);
            }
            catch (Exception ex)
            {
                if (handler != null && handler.Connected == true)
                {
                    handler.Shutdown(SocketShutdown.Both);
                    handler.Close();
                }
			}
		}

        /// <summary>
        /// Completes the send and re-arms reading with a new StateObject, which drops any bytes or
        /// text buffered before the reply, so the next message is parsed from empty.
        /// </summary>
        private static void HideAssistant(IAsyncResult ar)
        {
            Socket handler = null;
            try
            {
                // Retrieve the socket from the state object.  
                handler = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device.  
                int bytesSent = handler.EndSend(ar);

                StateObject stateObject = new StateObject();
                stateObject.workSocket = handler;
                handler.BeginReceive(stateObject.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReadCallback), stateObject);
            }
            catch (Exception ex)
            {
                if (handler != null && handler.Connected == true)
                {
                    handler.Shutdown(SocketShutdown.Both);
                    handler.Close();
                }
			}
		}

        /// <summary>
        /// Sets the stop flag and wakes the accept loop, which then stops and closes the
        /// listener.
        /// </summary>
        internal static void EditStore()
        {
            ClearLine = true;
            allDone.Set();
        }

        /// <summary>
        /// Sends the cancelling of the given outcomes' orders. The cancel callback always returns
        /// true.
        /// </summary>
        internal static void ResolveOutline(Outcome[] outcomes)
        {
            if (!MainPanels.Options.NetworkIsConnected)
            {
                MainPanels.MainPage.SendHint(new HintView() { Type = HintType.Bar, DataToTranslate = Strings.LIS, Header = LogTypes.ShortSummary });
                CyclopsInterface.PostMessage(new StringBuilder(StreamEditor.SelectIcon(806)), EnableOptions());
            }
            else
            {
                // Unlike Send, the given outcomes are sent as they are, with no query-date stamp
                // and no lookup of other unsent outcomes.
                switch ((LISMessageVersions)Enum.Parse(typeof(LISMessageVersions), Settings.Instance[SettingNames.LISMessageVersion].Value, true))
                {
                    case LISMessageVersions.HL7_Version_1_0_30:
                        Hl7.Send(outcomes, () => true, Hl7.Hl7Command.CancelOrder);
                        break;
                    case LISMessageVersions.ASTM_Version_1_0:
                    case LISMessageVersions.ASTM_Version_1_1:
                        ASTM.Send(outcomes, ASTM.ASTMCommand.CancelOrder, () => true);

                        // in debug log level, also save the messages to USB
                        if (MainPanels.Supervision.LogLevel == LogLevels.Debug)
                        {
                            var result = ASTM.SaveToUSB(outcomes, ASTM.ASTMCommand.CancelOrder);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Sends normal orders for exactly the given outcomes, with the same offline and protocol
        /// handling as ResolveOutline; here the cancel callback always returns false.
        /// </summary>
        internal static void ConnectConfig(Outcome[] outcomes)
        {
            if (!MainPanels.Options.NetworkIsConnected)
            {
                MainPanels.MainPage.SendHint(new HintView() { Type = HintType.Bar, DataToTranslate = Strings.LIS, Header = LogTypes.ShortSummary });
                CyclopsInterface.PostMessage(new StringBuilder(StreamEditor.SelectIcon(806)), EnableOptions());
            }
            else
            {
                switch ((LISMessageVersions)Enum.Parse(typeof(LISMessageVersions), Settings.Instance[SettingNames.LISMessageVersion].Value, true))
                {
                    case LISMessageVersions.HL7_Version_1_0_30:
                        Hl7.Send(outcomes, () => false, Hl7.Hl7Command.NormalOrder);
                        break;
                    case LISMessageVersions.ASTM_Version_1_0:
                    case LISMessageVersions.ASTM_Version_1_1:
                        ASTM.Send(outcomes, ASTM.ASTMCommand.NormalOrder, () => false);

                        // in debug log level, also save the messages to USB
                        if (MainPanels.Supervision.LogLevel == LogLevels.Debug)
                        {
                            var result = ASTM.SaveToUSB(outcomes, ASTM.ASTMCommand.NormalOrder);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Returns the LIS query date, the same key by which Send orders pending outcomes.
        /// </summary>
        private static DateTime InsertOptions(Outcome outcome)
        {
            return outcome.LISQueryDate;
        }

        /// <summary>
        /// Runs on the thread from StartListening and blocks there until stopped. A setup failure
        /// is logged as ERR-07, and the finally still closes the listener if it was created.
        /// </summary>
        private static void RegisterDatabase()
        {
            Socket listener = null;

            try
            {
                IPHostEntry ipHostInfo = Dns.GetHostEntry(Dns.GetHostName()); // Create DNS entry IP host information. 
                // Takes the first IPv4 address of this host; with none, indexing the empty array
                // throws and setup falls into the ERR-07 log.
                IPAddress ipAddress = (from h in ipHostInfo.AddressList
                                       where h.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork
                                       select h).ToArray()[0];
                int port = 0;
                // When the ASTMServerPort setting does not parse, port 4000 is used; this one port
                // serves whichever server type is configured.
                if (Extensions.TryParse(Settings.Instance[SettingNames.ASTMServerPort].Value, out port) == false) port = 4000;
                IPEndPoint localEndPoint = new IPEndPoint(ipAddress, port); // The local endpoint is the network interface the server is running through.

                // Clears any earlier stop request so a restarted listener does not quit at once;
                // the signal this also raises is undone by the Reset at the top of the loop.
                ClearLine = false;

                listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP); // Create a TCP/IP socket using the EndPoint.
                listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true); // allow addres to be reused
                listener.Bind(localEndPoint); // socket is bound
                listener.Listen(10); // Set the maximum number of pending connections it can process to 10

                while (true)
                {
                    try
                    {
                        // Set the event to nonsignaled state.  
                        allDone.Reset();
                        // Only one accept is outstanding at a time; the next is posted after
                        // AcceptCallback or a stop signals the event.
                        listener.BeginAccept(new AsyncCallback(AcceptCallback), listener);

                        // Wait until a connection is made before continuing.  
                        allDone.WaitOne();

                        // The flag is checked after waking, so a stop leaves the last BeginAccept
                        // pending until the finally closes the listener.
                        if (ClearLine == true) break;
                    }
                    catch (Exception ex)
                    {
                        // A failure inside one iteration is logged as ERR-06 and the loop tries
                        // again.
                        Logs.Instance.Save(new Log() { Type = LogTypes.ShortSummary, DataToTranslate = Strings.LIS, Level = LogLevels.Error, Data = "ERR-06" + Environment.NewLine + ex.Message });
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Instance.Save(new Log() { Type = LogTypes.ShortSummary, DataToTranslate = Strings.LIS, Level = LogLevels.Error, Data = "ERR-07" + Environment.NewLine + ex.Message });
            }
            finally 
            {
                try
                {
                    if (listener != null)
                    {
                        // Closing also ends the pending accept; errors raised while closing are
                        // ignored.
                        listener.Close();
                    }
                }
                catch (Exception) { } // intentionally left blank, just make sure we close o dispose
            }
        }
	}
}
