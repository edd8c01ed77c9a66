namespace System.ComponentModel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Runs DoWork on a thread-pool thread and raises ProgressChanged and RunWorkerCompleted on
    /// further pool threads; handlers are not marshalled onto the owner control's thread.
    /// </summary>
    public class BackgroundWorker : Component
    {
        private bool cancellationPending;
        private bool workerSupportsCancellation;
        private bool workerReportsProgress;
        private DoWorkEventHandler doWork;
        private RunWorkerCompletedEventHandlerCE runWorkerCompleted;
        private ProgressChangedEventHandlerCE progressChanged;
        /// <summary>
        /// Stored at construction; no member shown here reads it.
        /// </summary>
        private Control owner;
        /// <summary>
        /// Set by RunWorkerAsync before queuing and cleared by the worker thread, so a second start
        /// while work runs throws.
        /// </summary>
        private bool CurrentlyRunningAsync;

        private RunWorkerCompletedEventArgsCE completedArgs;

        public event DoWorkEventHandler DoWork
        {
            // Synchronized accessors lock on the instance so concurrent subscribe and unsubscribe
            // do not lose handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { doWork += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { doWork -= value; }
        }

        public event RunWorkerCompletedEventHandlerCE RunWorkerCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { runWorkerCompleted += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { runWorkerCompleted -= value; }
        }

        public event ProgressChangedEventHandlerCE ProgressChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { progressChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { progressChanged -= value; }
        }

        public bool CancellationPending
        {
            get { return cancellationPending; }
        }

        public bool WorkerReportsProgress
        {
            get
            {
                return this.workerReportsProgress;
            }
            set
            {
                this.workerReportsProgress = value;
            }
        }

        public bool WorkerSupportsCancellation
        {
            get
            {
                return workerSupportsCancellation;
            }
            set
            {
                workerSupportsCancellation = value;
            }
        }

        /// <summary>
        /// Only sets a flag; DoWork must poll CancellationPending and set Cancel itself.
        /// </summary>
        public void CancelAsync()
        {
            if (!workerSupportsCancellation)
            {
                throw new System.InvalidOperationException(Athene.PathStream.SelectIcon(3872));
            }

            cancellationPending = true;
        }

        /// <summary>
        /// Exceptions from DoWork are caught and passed to RunWorkerCompleted as Error, so they
        /// never escape the pool thread.
        /// </summary>
        private void FireWorkerThread(Object dummy)
        {
            object workResult = null;

            Exception error = null;
            bool cancel = false;
            try
            {
                System.ComponentModel.DoWorkEventArgs args = new DoWorkEventArgs(dummy);
                doWork(this, args);
                cancel = args.Cancel;

                workResult = args.Result;
            }
            catch (Exception exc)
            {
                error = exc;
            }

            // The running flag is cleared before completion is queued, so a completed handler may
            // restart the worker.
            CurrentlyRunningAsync = false;
            cancellationPending = false;
            // Completion is queued as a separate work item, so it may run after a new
            // RunWorkerAsync has started.
            RunWorkerCompletedEventArgsCE a2 = new RunWorkerCompletedEventArgsCE(workResult, error, cancel);
            ThreadPool.QueueUserWorkItem(new WaitCallback(FireEventThread), a2);
        }

        private void FireProgressChangedThread(object dummy)
            {
                ProgressChangedEventHandlerCE handler = progressChanged;
                if (handler != null)
                {
                    handler(this, (ProgressChangedEventArgsCE)dummy);
                }
            }

        private void FireEventThread(object dummy)
        {
            completedArgs = (RunWorkerCompletedEventArgsCE)dummy;
            RunWorkerCompletedWaitHandler(null, EventArgs.Empty);
        }

        private void RunWorkerCompletedWaitHandler(object sender, EventArgs e)
        {
            if (runWorkerCompleted != null)
            {
                this.runWorkerCompleted(this, completedArgs);
            }
        }

        public void ReportProgress(int aProgressPercent)
        {
            ReportProgress(aProgressPercent, null);
        }

        /// <summary>
        /// Throws unless WorkerReportsProgress is true; each report is queued independently, so
        /// handlers may see reports out of order.
        /// </summary>
        public void ReportProgress(int aProgressPercent, object aUserState)
        {
            if (!workerReportsProgress)
            {
                throw new System.InvalidOperationException(Athene.PathStream.SelectIcon(4004));
            }

            bool x = ThreadPool.QueueUserWorkItem(new WaitCallback(FireProgressChangedThread), new ProgressChangedEventArgsCE(aProgressPercent, aUserState));
        }

        public void RunWorkerAsync()
        {
            RunWorkerAsync(null);
        }

        /// <summary>
        /// Throws if a run is in progress or no DoWork handler is attached; the argument reaches
        /// DoWork as DoWorkEventArgs.Argument.
        /// </summary>
        public void RunWorkerAsync(object aArgument)
        {
            if (CurrentlyRunningAsync != false)
            {
                throw new System.InvalidOperationException(Athene.PathStream.SelectIcon(4131));
            }

            if ((doWork == null))
            {
                throw new System.InvalidOperationException(Athene.PathStream.SelectIcon(4160));
            }

            CurrentlyRunningAsync = true;
            cancellationPending = false;

            bool x = ThreadPool.QueueUserWorkItem(new WaitCallback(FireWorkerThread), aArgument);
        }



        /// <summary>
        /// Without an owner, a new Control is created for the owner field.
        /// </summary>
        public BackgroundWorker() : this(new Control())
        {
        }

        public BackgroundWorker(Control c)
        {
            owner = c;
        }
    }
}
