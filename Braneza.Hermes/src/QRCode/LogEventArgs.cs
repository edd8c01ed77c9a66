using System;

namespace Braneza.Hermes.QRCode
{
    /// <summary>
    /// What the QR reader reports to its owner's log.
    /// </summary>
    public delegate void LogEventHandler(object sender, LogEventArgs e);

    public class LogEventArgs : EventArgs
    {
        public LogEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
