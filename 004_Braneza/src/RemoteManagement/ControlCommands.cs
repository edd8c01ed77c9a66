namespace RemoteManagement
{
    /// <summary>
    /// Control IDs of the messages the instrument sends to the remote-management server. Like the
    /// words in Language, each is the name it stands under, and the server must use the same.
    /// </summary>
    public static class ControlCommands
    {
        /// <summary>
        /// A raw measurement file (a serialized RawDataView, its bytes in Base64).
        /// </summary>
        public const string RawData = "RawData";
    }
}
