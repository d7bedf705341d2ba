using System;
using System.Diagnostics;

namespace Logger.Utilities
{
    /// <summary>
    /// Class LogTimer.
    /// </summary>
    public class LogTimer : IDisposable
    {
        /// <summary>
        /// The logger
        /// </summary>
        private readonly ILogger Logger;

        /// <summary>
        /// Gets a value indicating whether [force log].
        /// </summary>
        /// <value><c>true</c> if [force log]; otherwise, <c>false</c>.</value>
        private bool ForceLog { get; set; }

        /// <summary>
        /// The stopwatch
        /// </summary>
        private readonly Stopwatch stopwatch;

        /// <summary>
        /// The global timer identifier
        /// </summary>
        private static ulong globalTimerID = (ulong)Process.GetCurrentProcess().Id * 10000;

        /// <summary>
        /// The timer identifier
        /// </summary>
        private readonly ulong timerID;

        /// <summary>
        /// The disposed
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The meta information
        /// </summary>
        private string metaInformation;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogTimer"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="info">The information.</param>
        private LogTimer(ILogger logger, string info, bool forceLog = false)
        {
            this.Logger = logger;

            // IDs start at the process ID times 10000. For example, PID 4321 gives 43210000, then
            // 43210001, which keeps IDs from different processes in a shared log apart.
            this.timerID = globalTimerID++;
            this.ForceLog = forceLog;
            // The start entry is written before the stopwatch starts, so its cost is not counted
            // in the elapsed time.
            this.WriteToLog("LogTimer | Starting ID: {0}; {1}", this.timerID, info);
            this.metaInformation = info;
            this.stopwatch = Stopwatch.StartNew();
        }

        /// <summary>
        /// Starts the specified logger.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="info">The information.</param>
        /// <returns>LogTimer.</returns>
        public static LogTimer Start(ILogger logger, string info)
        {
            return new LogTimer(logger, info);
        }

        /// <summary>
        /// Starts the force.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="info">The information.</param>
        /// <returns>LogTimer.</returns>
        public static LogTimer StartForce(ILogger logger, string info)
        {
            return new LogTimer(logger, info, true);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            // Only an explicit Dispose writes the completion entry. The finalizer path skips it
            // because the logger may itself already be finalized.
            if (disposing && this.stopwatch.IsRunning)
            {
                this.stopwatch.Stop();
                // TotalSeconds is fractional; a timer run of 1500 ms logs 1.5.
                this.WriteToLog("LogTimer | Completed ID: {0}; {1} seconds", this.timerID, this.stopwatch.Elapsed.TotalSeconds);
            }


            this.disposed = true;
        }

        /// <summary>
        /// Writes to log.
        /// </summary>
        /// <param name="formatString">The format string.</param>
        /// <param name="entries">The entries.</param>
        private void WriteToLog(string formatString, params object[] entries)
        {
            // Only timers made by StartForce write anything; those made by Start produce no log
            // entries.
            if (this.ForceLog)
            {
                this.Logger.Verbose(formatString, entries);
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="LogTimer"/> class.
        /// </summary>
        ~LogTimer()
        {
            // Marks the timer disposed without logging.
            this.Dispose(false);
        }
    }
}
