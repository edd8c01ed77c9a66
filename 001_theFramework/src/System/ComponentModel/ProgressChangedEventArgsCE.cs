using System;
namespace System.ComponentModel
{
    /// <summary>
    /// This is the event args type that is passed to an OnProgressChanged event. It provides info about how
    /// the progress of the operation, as well as any state the user had included when they called
    /// BackgroundWorker.ReportProgress(int).
    /// </summary>
    public class ProgressChangedEventArgsCE : EventArgs
    {
        /// <summary>
        /// Both values are readonly, so a handler can only read what was reported.
        /// </summary>
        readonly int progressPercentage;
        readonly object userState;
        /// <summary>
        /// Constructs a new ProgressChangedEventArgsCE object.
        /// </summary>
        /// <param name="aProgressPercent">The percentage, from 0 to 100, of the certain background task has been completed.</param>
        /// <param name="aUserState">The state object passed to BackgroundWorker.ReportProgress(int, Object)</param>
        public ProgressChangedEventArgsCE(int aProgressPercent, Object aUserState)
        {
            // The percentage is stored without a range check. Values outside 0 to 100 pass through
            // unchanged.
            this.progressPercentage = aProgressPercent;
            this.userState = aUserState;
        }
        /// <summary>
        /// Gets a percentage, from 0 to 100, of the background operation has been completed.
        /// </summary>
        public int ProgressPercentage
        {
            get { return this.progressPercentage; }
        }
        /// <summary>
        /// Gets the state object passed to BackgroundWorker.ReportProgress(int, Object).
        /// </summary>
        public Object UserState
        {
            // Returns the same state object reference that was passed in, which may be null.
            get { return this.userState; }
        }
    }
}
