using System;
namespace System.ComponentModel
{
    /// <summary>
    /// The event args type that is passed to a RunWorkerCompleted event: the result DoWork set,
    /// the exception it threw, and whether it was cancelled.
    /// </summary>
    public class RunWorkerCompletedEventArgsCE : EventArgs
    {
        readonly object result;
        readonly Exception error;
        readonly bool cancelled;
        /// <summary>
        /// Constructs a new RunWorkerCompletedEventArgsCE object.
        /// </summary>
        /// <param name="aResult">The Result that DoWork set.</param>
        /// <param name="aError">The exception DoWork threw, or null.</param>
        /// <param name="aCancelled">The Cancel that DoWork set.</param>
        public RunWorkerCompletedEventArgsCE(object aResult, Exception aError, bool aCancelled)
        {
            this.result = aResult;
            this.error = aError;
            this.cancelled = aCancelled;
        }
        public object Result
        {
            get { return this.result; }
        }
        public Exception Error
        {
            get { return this.error; }
        }
        public bool Cancelled
        {
            get { return this.cancelled; }
        }
    }
}
