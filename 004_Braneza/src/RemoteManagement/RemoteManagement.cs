using System;
using System.Text;
using RemoteManagement;
using System.Net.Sockets;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Braneza.Tests")]

namespace RemoteManagement
{
    /// <summary>
    /// Remote Management Class for Instrument:
    /// Connection and Status Reporting
    /// </summary>
    public class RemoteManagement
    {
        /// <summary>
        /// Client identifier sent with registration messages
        /// </summary>
        String m_sessionID;

        /// <summary>
        /// Received message callback
        /// </summary>
        internal Braneza.MemoryScope m_updateConfig;

        /// <summary>
        /// Exception delegates
        /// </summary>
        internal Braneza.EmulatorManager ExceptionThrower;

        /// <summary>
        /// Key Storage
        /// </summary>
        byte[] m_key;

        /// <summary>
        /// Secure Key Storage
        /// </summary>
        byte[] rest;

        /// <summary>
        /// Session ID
        /// </summary>
        String m_SessionID;

        /// <summary>
        /// Socket Helper
        /// </summary>
        Braneza.PluginSettings m_socketHelper;

        /// <summary>
        /// Update Socket Helper
        /// </summary>
        Braneza.PluginSettings m_updateSocketHelper;

        /// <summary>
        /// Machine ID
        /// </summary>
        String m_machineID;

        /// <summary>
        /// Software Version
        /// </summary>
        String m_softwareVersion;

        /// <summary>
        /// Host
        /// </summary>
        String m_host;

        /// <summary>
        /// Last Operation Time
        /// </summary>
        DateTime m_lastOperation;

        /// <summary>
        /// RemoteManagement constructor.
        /// </summary>
        /// <param name="machineID">'Instrument serial number.</param>
        /// <param name="softwareVersion">Software application version.</param>
        /// <param name="host">Host name to use for socket communication.</param>
        public RemoteManagement(String machineID, String softwareVersion, String host)
        {
            // The client type is stored in m_sessionID and goes out as the client type parameter
            // of both registration messages. It is not the session ID granted by the server, which
            // lives in m_SessionID.
            m_sessionID = Language.ClientType;
            try
            {
                MachineID = machineID;
                SoftwareVersion = softwareVersion;
                Host = host;
                m_lastOperation = DateTime.Now;

                // Setup Route Message
                m_updateSocketHelper = new Braneza.PluginSettings(true);
                // Handshake order on the secure socket: connect sends the secure registration, a
                // received reply may carry the session ID and key, and closing the socket after
                // it starts the route socket.
                m_updateSocketHelper.keywordsDisposed += UpdateRouteMessage;
                m_updateSocketHelper.categorySet += UpdateConfigInProgress;
                m_updateSocketHelper.fontInitialized += UpdateRouteResult;
                m_updateSocketHelper.rootManager += OnUpdateRouteException;
            }
            catch (Exception ex)
            {
                // If an exception is encountered make an entry in the log file
                Console.WriteLine(Language.RemoteManagement + ex.Message);
            }
        }

        byte[] Key
        {
            get
            {
                return m_key;
            }
            set
            {
                m_key = value;
            }
        }

        private byte[] SecureKey
        {
            get
            {
                return rest;
            }
            set
            {
                rest = value;
            }
        }

        string SessionID
        {
            get
            {
                return m_SessionID;
            }
            set
            {
                m_SessionID = value;
            }
        }

        Braneza.PluginSettings socketHelper
        {
            get
            {
                return m_socketHelper;
            }
            set
            {
                m_socketHelper = value;
            }

        }

        // Secure Socket Helper
        internal Braneza.PluginSettings sslSocketHelper
        {
            get
            {
                return m_updateSocketHelper;
            }
            set
            {
                m_updateSocketHelper = value;
            }

        }
        
        string MachineID
        {
            get
            {
                return m_machineID;
            }
            set
            {
                m_machineID = value;
            }
        }

        string SoftwareVersion
        {
            get
            {
                return m_softwareVersion;
            }
            set
            {
                m_softwareVersion = value;
            }
        }

        string Host
        {
            get
            {
                return m_host;
            }
            set
            {
                m_host = value;
            }
        }

        /// <summary>
        /// Get Last Operation Timestamp
        /// </summary>
        public DateTime LastOperation
        {
            get
            {
                return m_lastOperation;
            }
            set
            {
                m_lastOperation = value;
            }
        }

        /// <summary>
        /// Connects the secure socket, storing a new security key if one is given
        /// </summary>
        /// <param name="secureKey"></param>
        internal bool UpdateWindow(byte[] secureKey)
        {
            // Change security key if it has changed
            if (secureKey != null)
            {
                SecureKey = secureKey.Clone() as byte[];
            }

            // Always uses port 443 with the secure flag set. Returns the helper's result, so false
            // means the request could not be started.
            return sslSocketHelper.FreeWindow(Host, 443, true);
        }

        /// <summary>
        /// Opens the Route socket once the secure socket is closed
        /// </summary>
        internal bool UpdateRouteLayout()
        {
            try
            {
                // Route setup is refused while the secure helper is still set.
                // UpdateConfigInProgress clears it first so that this check passes.
                if (sslSocketHelper != null)
                {
                    return false;
                }

                if (socketHelper != null)
                {
                    // Detach the old helper's handlers before replacing it, so a late callback
                    // from the old socket can't reach this instance.
                    socketHelper.fontInitialized -= ParseRouteResult;
                    socketHelper.categorySet -= RegisterRouteIsUnblocked;
                    socketHelper.keywordsDisposed -= SessionIDRouteMessage;
                    socketHelper.rootManager -= RouteException;
                    socketHelper = null;
                }

                // Setup Route Message
                socketHelper = new Braneza.PluginSettings(true);
                // The session ID comes from the SessionGranted reply. If none has arrived yet, it
                // is passed on as null.
                socketHelper.SessionID = SessionID;
                socketHelper.fontInitialized += ParseRouteResult;
                socketHelper.keywordsDisposed += SessionIDRouteMessage;

                if (socketHelper.FreeWindow(Host, 443, false) != false)
                {
                    // The exception and after-send handlers are attached only after the request
                    // starts. A failed start therefore leaves a helper with just the receive and
                    // connect handlers, and the method returns false.
                    socketHelper.rootManager += RouteException;
                    socketHelper.categorySet += RegisterRouteIsUnblocked;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // If an exception is encountered make an entry in the log file
                Console.WriteLine(Language.RouteFailed + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Event which is called when the secure socket connects to RM server
        /// </summary>
        void UpdateRouteMessage(Braneza.PluginSettings helper)
        {
            RemoteManagementMessage.Message message;
            string[] parameters;

            try
            {
                string command = Language.SecureRegistrationCommand;
                parameters = new string[6];
                parameters[0] = Language.MachineIDKey;
                parameters[1] = MachineID;
                parameters[2] = Language.SoftwareVersionKey;
                parameters[3] = SoftwareVersion;
                parameters[4] = Language.ClientTypeKey;
                parameters[5] = m_sessionID;
                message = RemoteManagementMessage.Message.CreateControlMessage(command, parameters);

                // Without a stored secure key, the registration goes out unencrypted.
                if (SecureKey != null)
                {
                    message.MakeSecure(SecureKey);
                }

                sslSocketHelper.SelectMemory(message);
            }
            catch (Exception e)
            {
                Console.WriteLine(Language.UpdateFailed + e.Message);

                if (ExceptionThrower != null)
                {
                    ExceptionThrower(e);
                }
            }
        }

        /// <summary>
        /// Event which is called when the Route socket connects to RM server
        /// </summary>
        void SessionIDRouteMessage(Braneza.PluginSettings helper)
        {
            try
            {
                string command = Language.RegistrationCommand;
                RemoteManagementMessage.Message message;
                string[] parameters = new string[6];
                parameters[0] = Language.MachineIDKey;
                parameters[1] = MachineID;
                parameters[2] = Language.SoftwareVersionKey;
                parameters[3] = SoftwareVersion;
                parameters[4] = Language.ClientTypeKey;
                parameters[5] = m_sessionID;
                message = RemoteManagementMessage.Message.CreateControlMessage(command, parameters);

                // Key is only set after a SessionGranted reply. Until then the route registration
                // is sent unencrypted.
                if (Key != null)
                {
                    message.MakeSecure(Key);
                }

                socketHelper.SelectMemory(message);
            }
            catch (Exception ex)
            {
                Console.WriteLine(Language.RegistrationFailed + ex.Message);
            }
        }

        /// <summary>
        /// Event which is called when a message is received on the secure socket
        /// (SSL Socket callback)
        /// </summary>
        void UpdateRouteResult(RemoteManagementMessage.Message message)
        {
            try
            {
                // Marshal the result
                String error = String.Empty;
                String result = String.Empty;

                if (SecureKey != null)
                {
                    // Decrypt before parsing. Must use the same secure key that UpdateRouteMessage
                    // used to encrypt.
                    message.MakeUnsecure(SecureKey);
                }

                // Validate message param
                bool getControlMessage = message.GetAsControlMessage(out error, out result);

                // Validate error string
                if (getControlMessage == false)
                    return;

                if (error != null)
                {
                    // A granted session reply is expected as colon-separated fields. Field 1 is
                    // the Base64 session ID and field 2 is the Base64 session key. Fewer fields,
                    // or bad Base64, throw here and are only logged.
                    if (error == Language.SessionGranted)
                    {
                        // Create an array of delimiters to parse the response
                        char[] delimiterChars = { ':' };

                        // Parse the result string 
                        string[] parts = result.Split(delimiterChars);

                        // Decode the session ID 
                        byte[] reg = Convert.FromBase64String(parts[1]);
                        // The session ID is sent as Base64 of UTF-8 text, so decode the bytes back
                        // into a string.
                        SessionID = Encoding.UTF8.GetString(reg, 0, reg.Length);

                        // Convert session key to a byte array 
                        Key = Convert.FromBase64String(parts[2]);

                        // Close the socket connection; its closed handler opens the route.
                        sslSocketHelper.SelectServer(true);

                        // The session is open: the UI's messages go to the remote side.
                        Braneza.Zenrilin.CyclopsInterface.RemoteUserinterface = this;
                    }
                    else if (error == Language.MessageReceived)
                    {
                        if (m_updateConfig != null)
                        {
                            // Other messages on the secure socket are handed to the configuration
                            // callback after they are decrypted.
                            m_updateConfig(message);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(Language.SSLRouteFailed + e.Message);
            }
        }

        /// <summary>
        /// Event which is called when the secure socket is closed
        /// </summary>
        void UpdateConfigInProgress(Braneza.PluginSettings helper)
        {
            try
            {
                // Clear the secure helper before UpdateRouteLayout, which refuses to run while it
                // is set. Any message sent after this goes over the route socket.
                sslSocketHelper =  null;
                // The returned success flag is ignored here, so a route that fails to start is not
                // reported.
                UpdateRouteLayout();
            }
            catch (Exception ex)
            {
                Console.WriteLine(Language.DisconnectionFailed + ex.Message);
            }
        }

        /// <summary>
        /// Event which is called when the Route socket is closed
        /// </summary>
        void RegisterRouteIsUnblocked(Braneza.PluginSettings helper)
        {
        }

        /// <summary>
        /// Event which is called when a message is received on the Route socket
        /// </summary>
        void ParseRouteResult(RemoteManagementMessage.Message message)
        {
            try
            {
                if (Key != null)
                {
                    // The route socket uses the session key from the secure handshake, not the
                    // secure key.
                    message.MakeUnsecure(Key);
                }

                if (m_updateConfig != null)
                {
                    m_updateConfig(message);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(Language.OperationFailed + e.Message);
            }
        }

        /// <summary>
        /// Event which is called when the Route socket raises an exception
        /// </summary>
        void RouteException(Exception e)
        {
            // Route socket errors go to the same owner handler. Without one, they are dropped.
            try
            {
                if (ExceptionThrower != null)
                {
                    ExceptionThrower(e);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(Language.CaptureFailed + ex.Message);
            }
        }

        /// <summary>
        /// Send message over the open connection
        /// </summary>
        public bool SendMessage(RemoteManagementMessage.Message message)
        {
            try
            {
                // While the secure socket exists, messages take that path, encrypted with the
                // secure key when one is stored. Otherwise they go over the route socket, but only
                // with a session key, so nothing is ever sent there unencrypted.
                if (sslSocketHelper != null)
                {
                    if (SecureKey != null)
                    {
                        message.MakeSecure(SecureKey);
                    }

                    sslSocketHelper.SelectMemory(message);
                    return true;
                }
                else if (socketHelper != null && Key != null)
                {
                    message.MakeSecure(Key);

                    socketHelper.SelectMemory(message);
                    return true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(Language.MessageSendFailed + e.Message);
            }

            // Returns false when neither path is usable or sending threw. Exceptions are logged,
            // not rethrown.
            return false;
        }

        /// <summary>
        /// Event which is called when the secure socket raises an exception
        /// </summary>
        void OnUpdateRouteException(Exception e)
        {
            try
            {
                if (ExceptionThrower != null)
                {
                    ExceptionThrower(e);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(Language.ExceptionRouteFailed + ex.Message);
            }
        }

        /// <summary>
        /// Close the Route Socket
        /// </summary>
        public void Close()
        {
            try
            {
                // Unhook the handlers before closing, so no callback runs while the socket shuts
                // down. The secure helper's exception handler stays attached. The helper
                // references are not cleared afterwards.
                if (sslSocketHelper != null)
                {
                    sslSocketHelper.fontInitialized -= UpdateRouteResult;
                    sslSocketHelper.categorySet -= UpdateConfigInProgress;
                    sslSocketHelper.keywordsDisposed -= UpdateRouteMessage;
                    sslSocketHelper.SelectServer(true);
                }

                if (socketHelper != null)
                {
                    socketHelper.fontInitialized -= ParseRouteResult;
                    socketHelper.categorySet -= RegisterRouteIsUnblocked;
                    socketHelper.keywordsDisposed -= SessionIDRouteMessage;
                    socketHelper.SelectServer(true);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(Language.RegistrationClosed + e.Message);
            }
        }

    }
}
