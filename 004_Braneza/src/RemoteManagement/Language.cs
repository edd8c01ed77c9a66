namespace RemoteManagement
{
    /// <summary>
    /// The words of the remote-management registration and the prefixes of its console log.
    /// The instrument and the remote-management server must use the same words: each protocol
    /// word is the name it stands under.
    /// </summary>
    internal static class Language
    {
        #region protocol
        /// <summary>
        /// Client type sent as the value of ClientTypeKey in both registration messages.
        /// </summary>
        internal const string ClientType = "Instrument";
        internal const string SecureRegistrationCommand = "SecureRegistration";
        internal const string RegistrationCommand = "Registration";
        internal const string MachineIDKey = "MachineID";
        internal const string SoftwareVersionKey = "SoftwareVersion";
        internal const string ClientTypeKey = "ClientType";

        /// <summary>
        /// Control ID of the reply that grants a session (data: "...:sessionID:key", Base64).
        /// </summary>
        internal const string SessionGranted = "SessionGranted";

        /// <summary>
        /// Control ID of any other message handed to the configuration callback.
        /// </summary>
        internal const string MessageReceived = "MessageReceived";
        #endregion protocol

        #region log prefixes
        internal const string RemoteManagement = "RemoteManagement: ";
        internal const string RouteFailed = "RemoteManagement: route failed: ";
        internal const string UpdateFailed = "RemoteManagement: secure registration failed: ";
        internal const string RegistrationFailed = "RemoteManagement: registration failed: ";
        internal const string SSLRouteFailed = "RemoteManagement: secure reply failed: ";
        internal const string DisconnectionFailed = "RemoteManagement: disconnection failed: ";
        internal const string OperationFailed = "RemoteManagement: route reply failed: ";
        internal const string CaptureFailed = "RemoteManagement: route exception failed: ";
        internal const string MessageSendFailed = "RemoteManagement: send failed: ";
        internal const string ExceptionRouteFailed = "RemoteManagement: secure exception failed: ";
        internal const string RegistrationClosed = "RemoteManagement: close failed: ";
        #endregion log prefixes
    }
}
