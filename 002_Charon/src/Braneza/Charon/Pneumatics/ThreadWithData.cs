namespace Braneza.Charon.Pneumatics
{
    using System;
    using System.Runtime;
    using System.Threading;
    using System.Linq;

    /// <summary>
    /// Wraps the method the reading thread runs, with flags the method and the controlling class
    /// can check.
    /// </summary>
    public class ThreadWithData
    {
        // following fields are set via a constructor:
        private ThreadStart tspassthrough;
        private bool threadRunning;
        private bool enabled;

        // constructor
        public ThreadWithData(ThreadStart method)
        {
            this.threadRunning = false;
            this.tspassthrough = method;
            this.Enabled = false;
        }

        // properties

        // this lets us know whether another thread (of the same type) is already running
        public bool ThreadRunning
        {
            get
            {
                return this.threadRunning;
            }
            set
            {
                this.threadRunning = value;
            }
        }

        // this lets us know if we want to halt the reading thread
        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                // Only a true-to-false change resets the start button; setting false twice, or
                // false in the constructor, does not.
                if(this.enabled == true && value == false)
                {   // when changing from enabled to disabled state
                    UncheckSymbol();
                }
                this.enabled = value;
            }
        }

        /// <summary>
        /// The reading thread's body: runs the wrapped method again and again while Enabled, and
        /// marks ThreadRunning for that time. Clearing Enabled ends the loop after the current
        /// pass.
        /// </summary>
        public void ThreadProcess()
        {
            this.threadRunning = true;
            try
            {
                while (this.enabled)
                    this.tspassthrough();
            }
            finally
            {
                this.threadRunning = false;
            }
        }

        // this method variable resets the start button image when the thread is stopped.
        private static void UncheckSymbol()
        {
            // Exceptions from the button read are swallowed so that disabling never throws.
            try
            {
                bool? isStart;
                // The result and the out value are ignored; only the call's side effect is wanted.
                bool success = Fluidics.DoReadStartButton(out isStart);
            }
            catch(Exception)
            {
            }
        }
    }

    /// <summary>
    /// class that takes care of starting the reading of dcentss 
    /// </summary>
    public class StartButton
    {
        /// <summary>
        /// Static, so there is at most one reading thread per process.
        /// </summary>
        private static Thread tPass16BytesToReading = null;
        private static ThreadWithData startReading = null;

        /// <summary>
        /// start reading the SS
        /// </summary>
        public static bool StartReading(ThreadStart method)
        {
            // A live thread means reading is already in progress; the call disables it and reports
            // failure instead of starting a second one.
            if (tPass16BytesToReading != null && tPass16BytesToReading.IsAlive == true)
            {
                if (startReading != null)
                    startReading.Enabled = false;
                return false;
            }

            tPass16BytesToReading = null;
            startReading = null;
            startReading = new ThreadWithData(method);
            startReading.Enabled = true;
            tPass16BytesToReading = new Thread(startReading.ThreadProcess);
            // A background thread does not keep the process alive on exit.
            tPass16BytesToReading.IsBackground = true;
            tPass16BytesToReading.Start();

            // we return true if the function succeeds
            return true;
        }

        public static bool PauseReading()
        {
            // Pausing only clears Enabled; the thread stays alive, so a later StartReading sees it
            // as running.
            if(tPass16BytesToReading == null || tPass16BytesToReading.IsAlive == false)
                return false;   // thread itself wasn't running
            if(startReading == null)
                return false;   // thread locals aren't defined

            startReading.Enabled = false;

            return true;
        }

        /// <summary>
        /// stop reading the chip
        /// </summary>
        public static bool StopReading()
        {
            if (tPass16BytesToReading == null || tPass16BytesToReading.IsAlive == false)
                return false;   // thread isn't already running
            // this function stops the reading thread

            tPass16BytesToReading.Abort();
            // Join waits until the abort has unwound the thread, so the fields are cleared only
            // after it has ended.
            tPass16BytesToReading.Join(); // we wait for the threads to join back again.
            tPass16BytesToReading = null;
            startReading = null;

            return true;
        }

    }
}
