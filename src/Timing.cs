namespace Agilent.TMFramework
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Threading;

    /// <summary>
    /// Provides a set of utilities for using the hi-resolution
    /// counter on the computer.
    /// </summary>
    /// <remarks>
    /// This Timing utility class provides access to the
    /// hardware-based timers which are computer dependant.
    /// </remarks>
    public sealed class Timing
    {
        #region Constants

        /// <summary>
        /// In microseconds, so 100 ms. Delay leaves this last stretch to the counter loop instead
        /// of to Thread.Sleep.
        /// </summary>
        private const int s_uSecsSleepThreshold = 100000;

        #endregion

        #region Fields
        /// <summary> the number of counts per second that the counter increments. </summary>
        private static long s_freq;
        /// <summary> a flag that indicates if a hires counter is supported </summary>
        private static bool s_hiresCounterSupported = false;

        #endregion

        #region Interop
        /// <summary>
        /// Retrieves the frequency of the performance counter.  The frequency of the performance 
        /// counter is fixed at system boot and is consistent across all processors.  Therefore, 
        /// the frequency needs only to be queried upon application initialization, and the result
        ///  can be cached.
        /// </summary>
        /// <param name="count">A pointer to a variable that receives the current performance-counter
        /// frequency, in counts per second.  If the installed hardware does not support a high-resolution
        /// performance counter, this parameter can be zero.</param>
        /// <returns>If the installed hardware supports a high-resolution performance counter, the return
        /// value is nonzero.  If the installed hardware does not support a high-resolution performance
        /// counter, the return value is zero.</returns>
        [DllImport("kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int QueryPerformanceFrequency(out long count);


        /// <summary>
        /// Retrieves the current value of the performance counter, which is a high resolution 
        /// (less that 1us) time stamp that can be used for time-interval measurements.
        /// </summary>
        /// <param name="count">A pointer to a variable that receives the current performance-counter value, 
        /// in counts.  If the installed hardware does not support a high-resolution performance counter, 
        /// this parameter can be zero.</param>
        /// <returns>If the installed hardware supports a high-resolution performance counter, the return
        /// value is nonzero.  If the installed hardware does not support a high-resolution performance
        /// counter, the return value is zero.</returns>
        [DllImport("kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int QueryPerformanceCounter(out long count);

        #endregion	// interop

        #region Construction

        /// <summary>
        /// private constructor that prevents external class instantiation.
        /// </summary>
        private Timing()
        {
        }

        /// <summary>
        /// This static constructor will be called just before the first member is accessed.
        /// </summary>
        /// <remarks>
        /// This method just calls QueryPerformanceFrequency to determine if a high resolution
        /// counter is supported on your computer and initializes the s_freq member to the
        /// results of calling this method.
        /// </remarks>

        static Timing()
        {
            // The lock is on the Timing Type object; the runtime runs a static constructor only
            // once per type either way.
            Type timingType = typeof(Timing);
            Monitor.Enter(timingType);
            try
            {
                // A zero return means no high-resolution counter. The members below test s_freq
                // for zero, not this flag, before dividing by it.
                if(QueryPerformanceFrequency(out s_freq) == 0)
                {
                    s_hiresCounterSupported = false;
                }
                else
                {
                    s_hiresCounterSupported = true;
                }
            }
            finally
            {
                Monitor.Exit(timingType);
            }

        }

        #endregion

        #region Properties
        /// <summary>
        /// Property wrapping the QueryPerformanceFrequency high resolution
        /// timer support of this platform.
        /// </summary>
        /// <remarks>
        /// If this property returns true then the system support hi resolution
        /// counters.
        /// </remarks>
        public static bool HiResCounterSupported
        {
            get
            {
                return s_hiresCounterSupported;
            }
        }


        /// <summary>
        /// Property wrapping the QueryPerformanceFrequency Win32 interop function.
        /// </summary>
        /// <remarks>
        /// Returns the time in seconds of one counter tick.
        /// </remarks>
        public static double CounterResolution
        {
            get
            {
                // Guards the division below; without this check, 1 / s_freq would give infinity
                // rather than an error.
                if (s_freq == 0)
                {
                    throw new NotSupportedException(ResMgr.GetString("TmgUtil_HiResNotSupported"));
                }
                // With 10,000,000 counts per second, one tick is 1e-7 s.
                return 1.0/s_freq;
            }
        }

        /// <summary>
        /// Property wrapping the QueryPerformanceFrequency Win32 interop function.
        /// </summary>
        /// <remarks>
        /// Returns the number of counter ticks per second.
        /// </remarks>
        public static long CounterFrequency
        {
            get
            {
                if (s_freq == 0)
                {
                    throw new NotSupportedException(ResMgr.GetString("TmgUtil_HiResNotSupported"));
                }
                return s_freq;
            }
        }

        /// <summary>
        /// Property wrapping the QueryPerformanceCounter Win32 interop function.
        /// </summary>
        /// <remarks>
        /// Returns the current counter value.
        /// </remarks>
        public static long CounterValue
        {
            get
            {
                long countValue;
                // Checked on every read, independently of the frequency found at startup.
                if (QueryPerformanceCounter(out countValue) == 0)
                {
                    throw new NotSupportedException(ResMgr.GetString("TmgUtil_HiResNotSupported"));
                }
                return countValue;
            }
        }
		#endregion

        #region Methods
        /// <summary>
        /// Static method to convert two counter tick counts into seconds using
        /// the CounterFrequency property.
        /// </summary>
        /// <param name="startCounterValue">This is the value from CounterValue
        /// before an event to be timed is commenced.</param>
        /// <param name="stopCounterValue">This is the value from CounterValue
        /// after an event to be timed is completed.</param>
        /// <remarks>
        /// This method calculates the elapsed time in seconds of an event being timed using the
        /// QueryPerformanceCounter highresolution timer. 
        /// </remarks>

        public static double CalculateElapsedSeconds(long startCounterValue, long stopCounterValue)
        {
            if (s_freq == 0)
            {
                throw new NotSupportedException(ResMgr.GetString("TmgUtil_HiResNotSupported"));
            }
            // A reversed pair is rejected instead of returning a negative time; equal values give
            // 0.
            if (stopCounterValue < startCounterValue)
            {
                throw new ArgumentOutOfRangeException(ResMgr.GetString("TmgUtil_StopCountLessThanStartCount"));
            }
            
            // Cast before dividing so fractions of a second survive: 3,000,000 ticks at 10,000,000
            // Hz give 0.3 s.
            return (double)(stopCounterValue-startCounterValue)/s_freq;
        }

        /// <summary>
        /// Delays execution for the specified number of microseconds.
        /// Delays longer than 100ms sleep first and then wait on the counter.
        /// </summary>
        /// <param name="microsecondsToDelay">the number of microseconds to delay.
        /// <note type="caution"><para>It is recommended that you only specify durations less than
        /// a second at a time.</para></note></param>
        public static void Delay(long microsecondsToDelay)
        {
            if (s_freq == 0)
            {
                throw new NotSupportedException(ResMgr.GetString("TmgUtil_HiResNotSupported"));
            }
            if (microsecondsToDelay < 0)
            {
                throw new ArgumentOutOfRangeException(ResMgr.GetString("TmgUtil_MicroSecsLessThanZero"));
            }

            // The target is fixed before any sleeping, so time spent in Sleep counts toward the
            // delay instead of adding to it.
            long startCounterValue = Timing.CounterValue;
            // Converts microseconds to ticks: 500 µs at 10,000,000 Hz is 5000 ticks. The cast
            // drops fractional ticks.
            long weCanStopCounterValue = startCounterValue+(long)(microsecondsToDelay*0.000001*s_freq);
            
			if (microsecondsToDelay > s_uSecsSleepThreshold)
            {
                // Sleeps all but the last 100 ms, so a 250,000 µs delay sleeps 150 ms and the
                // counter loop covers the rest. Integer division drops sub-millisecond remainders,
                // and the loop covers those too.
                int msToSleep = (int)((microsecondsToDelay-s_uSecsSleepThreshold)/1000);
                Thread.Sleep(msToSleep);
            }

            // Busy-waits, keeping the thread on the CPU. If Sleep overran the target, the loop
            // exits after one read. Each read can throw NotSupportedException.
            do 
            {
            } while ( Timing.CounterValue < weCanStopCounterValue );
        }
        #endregion
    }
}
