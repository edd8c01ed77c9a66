using System;
using System.Runtime.InteropServices;

namespace System.Diagnostics
{
    /// <summary>
    /// Stopwatch over the coredll.dll performance counter; construction throws when the counter
    /// frequency cannot be read.
    /// </summary>
    public class Stopwatch
    {
        public static readonly long Frequency;
        public static readonly bool IsHighResolution;
        [DllImport("coredll.dll")]
        internal static extern int QueryPerformanceCounter(out long count);
        [DllImport("coredll.dll")]
        internal static extern int QueryPerformanceFrequency(out long f);

        private long elapsed;
        private bool isRunning;
        private long startTimeStamp;
        /// <summary>
        /// DateTime ticks per counter tick, for example a 1,000,000 Hz counter gives 10.
        /// </summary>
        static readonly double tickFrequency;
        const long ticksPerMillisecond = 10000L;

        // Summary:
        //     Initializes a new System.Diagnostics.Stopwatch instance.
        public Stopwatch()
        {
            if (IsHighResolution != true)
                throw new System.Exception(Athene.PathStream.SelectIcon(4239));
        }

        static Stopwatch()
        {
            IsHighResolution = true;

            long lpFrequency = 0;

            // Expects a return of 1; any other result marks the timer as not high resolution and
            // leaves Frequency at 0.
            if (QueryPerformanceFrequency(out lpFrequency) == 1)
            {
                IsHighResolution = true;
                Frequency = lpFrequency;
                tickFrequency = 10000000 / (double)lpFrequency;
            }
            else
            {
                IsHighResolution = false;
            }
        }

        // Summary:
        //     Stops time interval measurement and resets the elapsed time to zero.
        public void Reset()
        {
            elapsed = 0;
            isRunning = false;
            startTimeStamp = 0L;
        }
        //
        // Summary:
        //     Starts, or resumes, measuring elapsed time for an interval.
        public void Start()
        {
            // Calling Start while running keeps the original start stamp.
            if (!isRunning)
            {
                startTimeStamp = GetTimeStamp();
                isRunning = true;
            }
        }
        //
        // Summary:
        //     Initializes a new System.Diagnostics.Stopwatch instance, sets the elapsed
        //     time property to zero, and starts measuring elapsed time.
        //
        // Returns:
        //     A System.Diagnostics.Stopwatch that has just begun measuring elapsed time.
        public static Stopwatch StartNew()
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            return sw;
        }
        //
        // Summary:
        //     Stops measuring elapsed time for an interval.
        public void Stop()
        {
            // Folds the running interval into elapsed so a later Start resumes from the
            // accumulated count.
            if (isRunning)
            {
                elapsed = ElapsedTicks;
                isRunning = false;
            }
        }
        //
        // Summary:
        //     Gets the current number of ticks in the timer mechanism.
        //
        // Returns:
        //     A long integer representing the tick counter value of the underlying timer
        //     mechanism.
        public static long GetTimeStamp()
        {
            long timeStamp;
            QueryPerformanceCounter(out timeStamp);
            return timeStamp;
        }

        //
        // Properties
        //

        // Summary:
        //     Gets the total elapsed time measured by the current instance.
        //
        // Returns:
        //     A read-only System.TimeSpan representing the total elapsed time measured
        //     by the current instance.
        public TimeSpan Elapsed
        {
            get { return new TimeSpan(GetElapsedDateTimeTicks()); }
        }

        /// <summary>
        /// Converts counter ticks to 100 ns TimeSpan ticks; for example 2,500 counter ticks at
        /// 1,000,000 Hz give 25,000 ticks, which is 2.5 ms.
        /// </summary>
        private long GetElapsedDateTimeTicks()
        {
            double num = (double)ElapsedTicks;
            num *= tickFrequency;
            return (long)System.Math.Round(num);
        }

        // Summary:
        //     Gets the total elapsed time measured by the current instance, in milliseconds.
        //
        // Returns:
        //     A read-only long integer representing the total number of milliseconds measured
        //     by the current instance.
        public long ElapsedMilliseconds
        {
            // Integer division truncates, so 2.5 ms reads as 2.
            get { return GetElapsedDateTimeTicks() / TimeSpan.TicksPerMillisecond; }
        }

        // Summary:
        //     Gets the total elapsed time measured by the current instance, in timer ticks.
        //
        // Returns:
        //     A read-only long integer representing the total number of timer ticks measured
        //     by the current instance.
        public long ElapsedTicks
        {
            get
            {
                if (!isRunning)
                {
                    return elapsed;
                }

                // While running, adds the live interval to the stored total.
                return elapsed + GetTimeStamp() - startTimeStamp;
            }
        }
        //
        // Summary:
        //     Gets a value indicating whether the System.Diagnostics.Stopwatch timer is
        //     running.
        //
        // Returns:
        //     true if the System.Diagnostics.Stopwatch instance is currently running and
        //     measuring elapsed time for an interval; otherwise, false.
        public bool IsRunning
        {
            get { return isRunning; }
        }
    }
}
