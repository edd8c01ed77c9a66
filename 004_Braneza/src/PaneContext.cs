using System;
using System.Collections.Generic;
using System.Linq;

namespace Braneza
{
    /// <summary>
    /// Owns one connection that runs over either the managed socket or the native socket library,
    /// chosen by IsSecure. It starts a reader thread and a writer thread, and raises its events
    /// from those threads. Windows Forms subscribers must therefore marshal to the UI thread
    /// themselves.
    /// </summary>
    internal class PaneContext
    {
        private const int activeVariable = 655350;

        /// <summary>
        /// Scratch buffer reused by every read. Marshal.Copy into it throws when a native read
        /// returns more bytes than it holds, and that ends the reader loop through its catch.
        /// </summary>
        private byte[] nextPath;

        /// <summary>
        /// Bytes received but not yet parsed. A message split across reads stays here until later
        /// reads complete it. Only the reader thread touches it.
        /// </summary>
        protected List<byte> lastNode;

        #region Event handlers

        private PaneHelper connectedHandlers;

        private ControlScope errorHandlers;

        private PathStack messageHandlers;

        private PaneHelper disconnectedHandlers;
        #endregion

        #region P/Invoke Functions

        [System.Runtime.InteropServices.DllImport("SocketDLL.dll", EntryPoint = "CreateSocket")]
        public static extern int ChangeDevice(BookmarkAttribute activeVariable);

        [System.Runtime.InteropServices.DllImport("SocketDLL.dll", EntryPoint = "ConnectSocket")]
        public static extern int FreeDialog(
            uint activeVariable);

        [System.Runtime.InteropServices.DllImport("SocketDLL.dll", EntryPoint = "Send")]
        public static extern int EditResource(
            byte[] activeVariable,
            uint nextPath);

        [System.Runtime.InteropServices.DllImport("SocketDLL.dll", EntryPoint = "PollRead")]
        public static extern int PrintBitmap();

        [System.Runtime.InteropServices.DllImport("SocketDLL.dll", EntryPoint = "Receive")]
        public static extern int ExtractDialog(
            out IntPtr activeVariable,
            out uint nextPath);

        #endregion

        [System.Runtime.InteropServices.DllImport("SocketDLL.dll", EntryPoint = "CloseSocket")]
        public static extern int ViewCondition();
        private static int currentName = NetworkInfo.CloneGroup(40972);

        private System.Net.Sockets.Socket socket { get; set; }

        private bool IsSecure { get; set; }

        private bool RunReader { get; set; }

        private bool RunWriter { get; set; }

        private List<RemoteManagementMessage.Message> MessagesToWrite { get; set; }

        public string SessionID { get; set; }

        /// <summary>
        /// The managed socket is always created. The native socket is created only when the flag
        /// differs from the configured value, and a failed native create throws out of the
        /// constructor.
        /// </summary>
        public PaneContext(bool activeVariable)
        {
            nextPath = MemoryCollection.ClearProject(NetworkInfo.CloneGroup(40948));

            lastNode = new List<byte>();

            socket = new System.Net.Sockets.Socket(
                (System.Net.Sockets.AddressFamily)NetworkInfo.CloneGroup(40952), (System.Net.Sockets.SocketType)NetworkInfo.CloneGroup(40956),
                (System.Net.Sockets.ProtocolType)NetworkInfo.CloneGroup(40960));

            bool created = (activeVariable ? 1 : 0) == NetworkInfo.CloneGroup(40964);

            if (!created)
            {
                created = NetworkInfo.CloneGroup(40968) == ChangeDevice(SelectionContext.activeVariable);

                if (!created)
                    throw new Exception(Activity.ExtractIcon(18639));
            }

            SessionID = string.Empty;

            MessagesToWrite = new List<RemoteManagementMessage.Message>();
        }

        #region Events

        public event PaneHelper activeTimer
        {
            // Synchronized add and remove keep concurrent subscriptions from losing a handler
            // while the reader and writer threads raise these events.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                connectedHandlers = DialogContext.ClearProject(Delegate.Combine(connectedHandlers, value));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                connectedHandlers = DialogContext.ClearProject(Delegate.Remove(connectedHandlers, value));
            }
        }

        public event ControlScope generatorInitialized
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                errorHandlers = ConnectionProvider.ClearProject(Delegate.Combine(errorHandlers, value));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                errorHandlers = ConnectionProvider.ClearProject(Delegate.Remove(errorHandlers, value));
            }
        }

        public event PathStack lastVariable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                messageHandlers = FormOptions.ClearProject(Delegate.Combine(messageHandlers, value));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                messageHandlers = FormOptions.ClearProject(Delegate.Remove(messageHandlers, value));
            }
        }

        public event PaneHelper currentSession
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                disconnectedHandlers = DialogContext.ClearProject(Delegate.Combine(disconnectedHandlers, value));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                disconnectedHandlers = DialogContext.ClearProject(Delegate.Remove(disconnectedHandlers, value));
            }
        }

        #endregion

        /// <summary>
        /// Never throws. Any failure tears the connection down, is passed to the error event, and
        /// is reported only through the returned flag.
        /// </summary>
        public bool DetachProcess(string activeVariable, int nextPath, bool lastNode)
        {
            bool result;
            bool check;

            try
            {
                IsSecure = lastNode;

                check = (IsSecure ? 1 : 0) == NetworkInfo.CloneGroup(40780);

                if (!check)
                {
                    char[] separators = NodeFactory.ClearProject(NetworkInfo.CloneGroup(40784));
                    separators[NetworkInfo.CloneGroup(40788)] = (char)NetworkInfo.CloneGroup(40792);
                    string[] parts = activeVariable.Split(separators);

                    int expected = NetworkInfo.CloneGroup(40796);
                    check = expected == FreeDialog(BitConverter.ToUInt32(parts.Select(part => PublishControl(part)).ToArray(), NetworkInfo.CloneGroup(40800)));

                    if (!check)
                        throw new Exception(Activity.ExtractIcon(18510));
                }
                else
                {
                    socket.Connect(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(activeVariable), nextPath));
                }

                // Connected handlers run on the caller's thread before the reader and writer
                // threads exist, so they run before any message is read or sent.
                check = connectedHandlers == MenuItemTable.activeVariable;

                if (!check)
                    connectedHandlers(this);

                // Threads start only after the connect call succeeded.
                DeployDialog();

                result = NetworkInfo.CloneGroup(40804) != 0;
            }
            catch (Exception error)
            {
                OpenComponent(NetworkInfo.CloneGroup(40808) != 0);

                check = errorHandlers == TextFileList.activeVariable;

                if (!check)
                    errorHandlers(error);

                result = NetworkInfo.CloneGroup(40812) != 0;
            }

            return result;
        }

        /// <summary>
        /// Clears both loop flags before closing, so neither thread starts another iteration on a
        /// closed socket. All exceptions are swallowed so the error paths that call this still
        /// reach their own error event.
        /// </summary>
        public void OpenComponent(bool activeVariable)
        {
            try
            {
                RunReader = RunWriter = NetworkInfo.CloneGroup(40816) != 0;

                // Gives the reader and writer a chance to observe the cleared flags before the
                // socket goes away.
                System.Threading.Thread.Sleep(NetworkInfo.CloneGroup(40820));

                bool skipNotify = activeVariable
                    ? NetworkInfo.CloneGroup(40824) != 0
                    : disconnectedHandlers == MenuItemTable.activeVariable;

                if (!skipNotify)
                    disconnectedHandlers(this);

                bool check = (IsSecure ? 1 : 0) == NetworkInfo.CloneGroup(40828);

                if (!check)
                {
                    ViewCondition();
                }
                else
                {
                    check = (socket.Connected ? 1 : 0) == NetworkInfo.CloneGroup(40832);

                    if (!check)
                        socket.Shutdown((System.Net.Sockets.SocketShutdown)NetworkInfo.CloneGroup(40836));
                }

                // The managed socket is closed only when IsSecure is false, whichever branch ran
                // above.
                check = IsSecure;

                if (!check)
                    socket.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The flags must be set before the threads start, or each loop could exit after its first
        /// pass. Threads default to foreground, so they keep the process alive until the flags are
        /// cleared.
        /// </summary>
        public void DeployDialog()
        {
            RunReader = RunWriter = NetworkInfo.CloneGroup(40840) != 0;

            new System.Threading.Thread(GenerateFunction).Start();

            new System.Threading.Thread(NavigateSelection).Start();
        }

        private void NavigateSelection()
        {
            int received;
            int pollResult;
            IntPtr buffer;
            uint length;

            RemoteManagementMessage.Message message;
            bool check;
            bool dataRead;

            try
            {
                do
                {
                    received = NetworkInfo.CloneGroup(40844);
                    dataRead = true;
                    check = (IsSecure ? 1 : 0) == NetworkInfo.CloneGroup(40848);

                    if (!check)
                    {
                        System.Net.Sockets.Socket syncRoot;

                        // Poll and receive on the native socket take the same lock as the native
                        // send in the writer, so the native library is never entered from both
                        // threads at once.
                        System.Threading.Monitor.Enter(syncRoot = socket);

                        try
                        {
                            pollResult = PrintBitmap();
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(syncRoot);
                        }

                        // One poll result means no data, so the loop sleeps and skips parsing.
                        // Another means the link failed. Anything else is read.
                        switch (pollResult - NetworkInfo.CloneGroup(40852))
                        {
                            case 1:
                                System.Threading.Thread.Sleep(NetworkInfo.CloneGroup(40856));
                                dataRead = false;
                                break;
                            case 0:
                                throw new Exception(Activity.ExtractIcon(18561));
                            default:
                                System.Threading.Monitor.Enter(syncRoot = socket);

                                try
                                {
                                    received = ExtractDialog(out buffer, out length);
                                    System.Runtime.InteropServices.Marshal.Copy(buffer, nextPath, NetworkInfo.CloneGroup(40864), (int)length);
                                    System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                                }
                                finally
                                {
                                    System.Threading.Monitor.Exit(syncRoot);
                                }
                                break;
                        }
                    }
                    else
                    {
                        check = socket.Poll(NetworkInfo.CloneGroup(40868), (System.Net.Sockets.SelectMode)NetworkInfo.CloneGroup(40872));

                        if (!check)
                        {
                            System.Threading.Thread.Sleep(NetworkInfo.CloneGroup(40876));
                            dataRead = false;
                        }
                        else
                        {
                            received = socket.Receive(nextPath, NetworkInfo.CloneGroup(40880), NetworkInfo.CloneGroup(40884), (System.Net.Sockets.SocketFlags)NetworkInfo.CloneGroup(40888));
                        }
                    }

                    if (dataRead)
                    {
                        check = (received > NetworkInfo.CloneGroup(40892) ? 1 : 0) == NetworkInfo.CloneGroup(40896);

                        if (!check)
                        {
                            lastNode.AddRange(nextPath.Take(received));

                            // Drains every complete message now buffered. When TryParse fails, the
                            // remaining bytes are an incomplete message and wait for the next
                            // read.
                            while (true)
                            {
                                check = RemoteManagementMessage.Message.TryParse(lastNode, out message)
                                    ? (object)message == (object)WindowDictionary.activeVariable
                                    : NetworkInfo.CloneGroup(40900) != 0;

                                if (check)
                                    break;

                                // Drops the consumed bytes from the front, measured by the
                                // re-serialized message. A parsed message must therefore serialize
                                // to exactly the bytes it came from. Example: with 30 bytes
                                // buffered and a 12-byte first message, 18 remain and are parsed
                                // again.
                                lastNode.RemoveRange(NetworkInfo.CloneGroup(40904), (int)BitmapStack.ClearProject(message.GetBytes()));

                                switch (message.Header.Type)
                                {
                                    case RemoteManagementMessage.NaccTypes.UploadNameplate:
                                        // A throwing subscriber is ignored so it cannot stop the
                                        // reader. Heartbeat, EstablishMessage and any other type
                                        // are consumed and dropped.
                                        try
                                        {
                                            check = messageHandlers == ResourceInfo.activeVariable;

                                            if (!check)
                                                messageHandlers(message);
                                        }
                                        catch (Exception) { }
                                        break;
                                    case RemoteManagementMessage.NaccTypes.Heartbeat:
                                        break;
                                    case RemoteManagementMessage.NaccTypes.EstablishMessage:
                                        break;
                                }
                            }
                        }
                    }

                    // RunReader is checked only after a full pass, so a stop takes effect after
                    // the current poll, sleep or parse.
                    check = RunReader;
                }
                while (check);
            }
            catch (Exception error)
            {
                OpenComponent(NetworkInfo.CloneGroup(40912) != 0);

                check = errorHandlers == TextFileList.activeVariable;

                if (!check)
                    errorHandlers(error);
            }
        }

        /// <summary>
        /// Can be called from any thread. Messages are sent in the order queued.
        /// </summary>
        internal void OrderMemory(RemoteManagementMessage.Message activeVariable)
        {
            List<RemoteManagementMessage.Message> queue;
            System.Threading.Monitor.Enter(queue = MessagesToWrite);
            try
            {
                MessagesToWrite.Add(activeVariable);
            }
            finally
            {
                System.Threading.Monitor.Exit(queue);
            }
        }

        private void GenerateFunction()
        {
            RemoteManagementMessage.Message message;
            byte[] data;

            List<RemoteManagementMessage.Message> queue;
            bool check;

            try
            {
                do
                {
                    // Sleeps before every dequeue, so at most one message goes out per interval.
                    System.Threading.Thread.Sleep(NetworkInfo.CloneGroup(40916));

                    message = WindowDictionary.activeVariable;

                    System.Threading.Monitor.Enter(queue = MessagesToWrite);

                    try
                    {
                        check = (MessagesToWrite.Count == NetworkInfo.CloneGroup(40920) ? 1 : 0) == NetworkInfo.CloneGroup(40924);

                        // In a do-while, continue releases the lock in finally and then re-tests
                        // RunWriter.
                        if (!check)
                            continue;

                        message = MessagesToWrite[NetworkInfo.CloneGroup(40928)];

                        MessagesToWrite.RemoveAt(NetworkInfo.CloneGroup(40932));
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(queue);
                    }

                    // SessionID is read at send time, not at queue time. Changing it affects
                    // messages already queued.
                    data = message.ToBytes(SessionID);

                    check = (IsSecure ? 1 : 0) == NetworkInfo.CloneGroup(40936);

                    if (!check)
                    {
                        System.Net.Sockets.Socket syncRoot;
                        System.Threading.Monitor.Enter(syncRoot = socket);

                        try
                        {
                            // The native send must report every byte as sent, or the writer stops
                            // and the connection is torn down.
                            check = NetworkInfo.CloneGroup(40940) == EditResource(data, (uint)(int)BitmapStack.ClearProject(data));

                            if (!check)
                                throw new Exception(Activity.ExtractIcon(18600));
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(syncRoot);
                        }
                    }
                    else
                        socket.Send(data);
                }
                while (RunWriter);
            }
            catch (Exception error)
            {
                OpenComponent(NetworkInfo.CloneGroup(40944) != 0);

                check = errorHandlers == TextFileList.activeVariable;

                if (!check)
                    errorHandlers(error);
            }
        }

        /// <summary>
        /// The int is cast to byte without a range check. In the default unchecked context only the
        /// low 8 bits are kept, so "300" becomes 44.
        /// </summary>
        private static byte PublishControl(string activeVariable) => (byte)int.Parse(activeVariable);
    }
}
