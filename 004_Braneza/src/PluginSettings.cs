namespace Braneza
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Net;
    using System.Net.Sockets;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The settings for the plugin itself
    /// </summary>
    internal class PluginSettings
    {
        /// <summary>
        /// The size of the receive buffer
        /// </summary>
        private const int BUFFERSIZE = 655350;

        /// <summary>
        /// The receive buffer
        /// </summary>
        private byte[] receiveBuffer;

        /// <summary>
        /// The received bytes that have not been parsed yet
        /// </summary>
        protected List<byte> logLength;

        /// <summary>
        /// The opened event handler
        /// </summary>
        private PathManager openedHandler;

        /// <summary>
        /// The error occurred event handler
        /// </summary>
        private EmulatorManager errorHandler;

        /// <summary>
        /// The data received event handler
        /// </summary>
        private MemoryScope dataReceivedHandler;

        /// <summary>
        /// The closed event handler
        /// </summary>
        private PathManager closedHandler;

        /// <summary>
        /// The socket
        /// </summary>
        private Socket tcpSocket;

        /// <summary>
        /// True if the secure connection is used
        /// </summary>
        private bool isSecure;

        /// <summary>
        /// The flag for the Read Loop
        /// </summary>
        private bool runReader;

        /// <summary>
        /// The flag for the Write Loop
        /// </summary>
        private bool runWriter;

        /// <summary>
        /// The messages waiting to be written
        /// </summary>
        private List<RemoteManagementMessage.Message> messagesToWrite;

        /// <summary>
        /// The SessionID for all messages
        /// </summary>
        private string sessionId;

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginSettings"/> class
        /// </summary>
        /// <param name="secured">True if SSL is to be used</param>
        public PluginSettings(bool secured)
        {
            // Both read paths copy into this buffer. In the secure path, a message longer than
            // 655350 bytes is rejected rather than copied.
            this.receiveBuffer = new byte[BUFFERSIZE];
            // Holds received bytes across reads until a whole message parses. A partial message
            // stays here and waits for the next read.
            this.logLength = new List<byte>();

            // The socket is created even in secure mode. The read and write loops lock on it to
            // serialize calls into the native library, and it is only closed in plain mode.
            this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            if (secured)
            {
                // The native library reports success as 0. Any other value aborts construction.
                if (0 != RegisterDatabase(null))
                {
                    throw new Exception("Could not construct the Naccjni object");
                }
            }

            // Passed to ToBytes for every message the write loop sends. Until someone sets it,
            // messages are built with an empty session ID.
            this.SessionID = string.Empty;
            this.MessagesToWrite = new List<RemoteManagementMessage.Message>();
        }

        /// <summary>
        /// The C# method names differ from the native exports. Only EntryPoint has to match the
        /// library, so the managed names can change freely.
        /// </summary>
        [DllImport("SocketDLL.dll", EntryPoint = "CreateSocket")]
        public static extern int RegisterDatabase(ServerInvoker callback);

        [DllImport("SocketDLL.dll", EntryPoint = "ConnectSocket")]
        public static extern int SaveWindow(uint remoteAddress, uint localAddress);

        [DllImport("SocketDLL.dll", EntryPoint = "Send")]
        public static extern int SaveMemory(byte[] message, uint messageSize);

        [DllImport("SocketDLL.dll", EntryPoint = "PollRead")]
        public static extern int UnregisterOptions();

        [DllImport("SocketDLL.dll", EntryPoint = "Receive")]
        public static extern int FreeAspect(out IntPtr buffer, out uint messageSize);

        [DllImport("SocketDLL.dll", EntryPoint = "CloseSocket")]
        public static extern int DeleteAddin();

        /// <summary>
        /// Occurs when the connection is opened
        /// </summary>
        public event PathManager keywordsDisposed
        {
            add { this.openedHandler = (PathManager)Delegate.Combine(this.openedHandler, value); }
            remove { this.openedHandler = (PathManager)Delegate.Remove(this.openedHandler, value); }
        }

        /// <summary>
        /// Occurs when an error occurs
        /// </summary>
        public event EmulatorManager rootManager
        {
            add { this.errorHandler = (EmulatorManager)Delegate.Combine(this.errorHandler, value); }
            remove { this.errorHandler = (EmulatorManager)Delegate.Remove(this.errorHandler, value); }
        }

        /// <summary>
        /// Occurs when data is received
        /// </summary>
        public event MemoryScope fontInitialized
        {
            add { this.dataReceivedHandler = (MemoryScope)Delegate.Combine(this.dataReceivedHandler, value); }
            remove { this.dataReceivedHandler = (MemoryScope)Delegate.Remove(this.dataReceivedHandler, value); }
        }

        /// <summary>
        /// Occurs when the connection is closed
        /// </summary>
        public event PathManager categorySet
        {
            add { this.closedHandler = (PathManager)Delegate.Combine(this.closedHandler, value); }
            remove { this.closedHandler = (PathManager)Delegate.Remove(this.closedHandler, value); }
        }

        /// <summary>
        /// Gets or sets the socket to use for the connection
        /// </summary>
        private Socket socket
        {
            get { return this.tcpSocket; }
            set { this.tcpSocket = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is secure.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is secure; otherwise, <c>false</c>.
        /// </value>
        private bool IsSecure
        {
            get { return this.isSecure; }
            set { this.isSecure = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not the Read Loop should run or not
        /// </summary>
        private bool RunReader
        {
            get { return this.runReader; }
            set { this.runReader = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not the Write Loop should run or not
        /// </summary>
        private bool RunWriter
        {
            get { return this.runWriter; }
            set { this.runWriter = value; }
        }

        /// <summary>
        /// Gets or sets the list of messages to write to the TCP connection
        /// </summary>
        private List<RemoteManagementMessage.Message> MessagesToWrite
        {
            get { return this.messagesToWrite; }
            set { this.messagesToWrite = value; }
        }

        /// <summary>
        /// Gets or sets the session ID to use for all messages
        /// </summary>
        public string SessionID
        {
            get { return this.sessionId; }
            set { this.sessionId = value; }
        }

        /// <summary>
        /// Connects using the address of this instance and the specified port
        /// </summary>
        /// <param name="address">The address of the remote server as a string of the form xx.xx.xx.xx</param>
        /// <param name="port">The port to use for the transmission</param>
        /// <param name="secured">
        /// Value indicating whether we're using SSL or not
        /// True if we are using SSL
        /// False if we are not using SSL
        /// </param>
        /// <returns>
        /// True if the connection success
        /// False if the connection did not succeed
        /// </returns>
        public bool FreeWindow(string address, int port, bool secured)
        {
            try
            {
                this.IsSecure = secured;

                // The IPv4 address of the preferred local adapter. Plain mode binds to it, and
                // secure mode hands it to the native connect call.
                IPAddress localAddress = global::Hermes.AdapterInfo.GetPreferredIP(global::Hermes.AdapterInfo.PreferredNetworkTypes.IPv4);

                if (this.IsSecure)
                {
                    string[] remoteParts =
                        address.Split(new[] { '.' });

                    string[] localParts =
                        localAddress.ToString().Split(new[] { '.' });

                    // Each octet is parsed as an int and cast to a byte, so 300 becomes 44. An
                    // address with fewer than four parts makes ToUInt32 throw, and the catch below
                    // reports it and returns false.
                    if (0 != SaveWindow(
                            BitConverter.ToUInt32(remoteParts.Select(s => (byte)int.Parse(s)).ToArray(), 0),
                            BitConverter.ToUInt32(localParts.Select(s => (byte)int.Parse(s)).ToArray(), 0)))
                    {
                        throw new Exception("Could not connect using SSL");
                    }

                    if (this.openedHandler != null)
                    {
                        this.openedHandler(this);
                    }

                    // The loops start only after the opened handlers have run.
                    this.NavigateFile();
                }
                else
                {
                    // Port 0 lets the system choose the local port. Binding to the address fixes
                    // which adapter the connection uses.
                    this.socket.Bind(new IPEndPoint(localAddress, 0));
                    this.socket.Connect(new IPEndPoint(IPAddress.Parse(address), port));

                    if (this.openedHandler != null)
                    {
                        this.openedHandler(this);
                    }

                    this.NavigateFile();
                }

                return true;
            }
            catch (Exception e)
            {
                // On any failure, the loops are stopped and the connection is released before the
                // error handler runs. The caller gets false instead of an exception.
                this.SelectServer(false);

                if (this.errorHandler != null)
                {
                    this.errorHandler(e);
                }
            }

            return false;
        }

        /// <summary>
        /// Closes the plugin connection
        /// </summary>
        /// <param name="callClosedHandler">True to call the closed event</param>
        public void SelectServer(bool callClosedHandler)
        {
            try
            {
                // The loops test these flags only at the end of an iteration. The short sleep
                // gives them a chance to see the change before the connection is torn down.
                this.RunWriter = this.RunReader = false;

                Thread.Sleep(50);

                if (callClosedHandler && this.closedHandler != null)
                {
                    this.closedHandler(this);
                }

                // Secure mode closes through the native library and ignores its return code. Plain
                // mode shuts the socket down only while it is connected, but always closes it.
                if (this.IsSecure)
                {
                    int result = DeleteAddin();
                }
                else if (this.socket.Connected)
                {
                    this.socket.Shutdown(SocketShutdown.Both);
                }

                if (!this.IsSecure)
                {
                    this.socket.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts the write and read loops
        /// </summary>
        public void NavigateFile()
        {
            // The flags must be true before the threads start, or each loop ends after a single
            // pass. These are foreground threads, so they keep the process alive until the flags
            // are cleared.
            this.RunWriter = this.RunReader = true;

            new Thread(this.WriteLoop).Start();
            new Thread(this.ReadLoop).Start();
        }

        /// <summary>
        /// Reads messages from the socket
        /// </summary>
        private void ReadLoop()
        {
            try
            {
                do
                {
                    int listIn = 0;

                    if (this.IsSecure)
                    {
                        int resultsIn;
                        // Shares the lock with the write loop, so native poll, receive and send
                        // calls never overlap.
                        lock (this.socket)
                        {
                            resultsIn = UnregisterOptions();
                        }

                        // A poll result of 0 ends the loop as an error, 1 means nothing to read
                        // yet, and any other value means a message is waiting.
                        switch (resultsIn)
                        {
                            case 0:
                                throw new Exception("Could not detatch: no newline terminator");

                            case 1:
                                Thread.Sleep(500);
                                break;

                            default:
                                lock (this.socket)
                                {
                                    IntPtr buffer;
                                    uint messageSize;

                                    listIn = FreeAspect(out buffer, out messageSize);

                                    // An oversized message is refused before Marshal.Copy can
                                    // overrun receiveBuffer. The exception closes the connection.
                                    if (messageSize > (uint)this.receiveBuffer.Length)
                                    {
                                        throw new Exception("Received message exceeds the receive buffer");
                                    }

                                    // The byte count is clamped to messageSize, so only bytes that
                                    // were actually copied get appended.
                                    if (listIn > (int)messageSize)
                                    {
                                        listIn = (int)messageSize;
                                    }

                                    Marshal.Copy(buffer, this.receiveBuffer, 0, (int)messageSize);
                                    Marshal.FreeHGlobal(buffer);
                                }

                                break;
                        }
                    }
                    else if (!this.socket.Poll(500000, SelectMode.SelectRead))
                    {
                        Thread.Sleep(500);
                        continue;
                    }
                    else
                    {
                        listIn = this.socket.Receive(this.receiveBuffer, 0, this.receiveBuffer.Length, SocketFlags.None);
                    }

                    // Nothing new arrived, so parsing is skipped and only the loop flag is
                    // checked.
                    if (listIn <= 0)
                    {
                        continue;
                    }

                    // Only the fresh bytes are appended, behind any partial message left from
                    // earlier reads.
                    this.logLength.AddRange(this.receiveBuffer.Take(listIn));

                    RemoteManagementMessage.Message message;
                    // One read can carry several messages, so parsing repeats. It stops on failure
                    // or null, and leftover bytes wait for more data.
                    while (RemoteManagementMessage.Message.TryParse(this.logLength, out message) && message != null)
                    {
                        // Removes the bytes of the parsed message
                        this.logLength.RemoveRange(0, message.GetBytes().Length);

                        switch (message.Header.Type)
                        {
                            case RemoteManagementMessage.NaccTypes.Data:
                                // Subscriber exceptions are swallowed so a faulty handler cannot
                                // end the read loop. Handlers run on this reader thread.
                                try
                                {
                                    if (this.dataReceivedHandler != null)
                                    {
                                        this.dataReceivedHandler(message);
                                    }
                                }
                                catch (Exception)
                                {
                                }

                                break;

                            // Reset and Close messages are removed from the buffer and otherwise
                            // ignored. They do not close the connection here.
                            case RemoteManagementMessage.NaccTypes.Reset:
                                break;

                            case RemoteManagementMessage.NaccTypes.Close:
                                break;
                        }
                    }
                }
                while (this.RunReader);
            }
            catch (Exception e)
            {
                // Any error ends this loop, closes the connection for both loops and then reports
                // the exception.
                this.SelectServer(false);

                if (this.errorHandler != null)
                {
                    this.errorHandler(e);
                }
            }
        }

        /// <summary>
        /// Adds a message to the end of the list
        /// </summary>
        /// <param name="message">The message to add</param>
        internal void SelectMemory(RemoteManagementMessage.Message message)
        {
            // Callers on other threads add messages while the write loop removes them, so both
            // sides lock the same list.
            lock (this.MessagesToWrite)
            {
                this.MessagesToWrite.Add(message);
            }
        }

        /// <summary>
        /// Write loop
        /// </summary>
        private void WriteLoop()
        {
            try
            {
                do
                {
                    // The loop sends at most one message per pass, which means no more than two
                    // messages a second.
                    Thread.Sleep(500);
                    RemoteManagementMessage.Message toSend = null;

                    lock (this.MessagesToWrite)
                    {
                        if (this.MessagesToWrite.Count <= 0)
                        {
                            // The continue leaves the lock and goes straight to the RunWriter
                            // check.
                            continue;
                        }

                        toSend = this.MessagesToWrite[0];
                        this.MessagesToWrite.RemoveAt(0);
                    }

                    // The message is built outside the list lock so queuing threads are not
                    // blocked. SessionID is read at send time, so changing it also affects
                    // messages already queued.
                    byte[] messageBytes = toSend.ToBytes(this.SessionID);
                    if (this.IsSecure)
                    {
                        lock (this.socket)
                        {
                            if (0 != SaveMemory(messageBytes, (uint)messageBytes.Length))
                            {
                                throw new Exception("Could not send message");
                            }
                        }

                        continue;
                    }

                    // A send failure throws, which closes the connection. Messages still in the
                    // list stay queued.
                    this.socket.Send(messageBytes);
                }
                while (this.RunWriter);
            }
            catch (Exception e)
            {
                this.SelectServer(false);

                if (this.errorHandler != null)
                {
                    this.errorHandler(e);
                }
            }
        }
    }
}
