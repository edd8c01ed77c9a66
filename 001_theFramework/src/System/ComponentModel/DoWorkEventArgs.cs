namespace System.ComponentModel
{
    /// <summary>
    /// System.ComponentModel.DoWorkEventArgs are passed to DoWork events.
    /// </summary>
    public class DoWorkEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Argument is fixed at construction. Result stays null until the handler assigns it.
        /// </summary>
        readonly object argument;
        object result;
        /// <summary>
        /// Constructs a new DoWorkEventArgs object.
        /// </summary>
        /// <param name="aArgument">The argument of the background operation.</param>
        public DoWorkEventArgs(Object aArgument)
        {
            // The argument is stored as given, and null is accepted.
            argument = aArgument;
        }
        /// <summary>
        /// Gets the argument that was passed into System.ComponentModel.BackgroundWorker.RunWorkerAsync(Object)
        /// </summary>
        public Object Argument { get { return argument; } }
        /// <summary>
        /// Gets or sets a value representing the result of the System.ComponentModel.BackgroundWorker operation.
        /// </summary>
        public Object Result { get { return result; } set { result = value; } }
    }
}
