namespace Logger.EventLog
{
    using System;
    using System.Diagnostics;

    using Logger.Resources;
    using Logger.TraceFile;

    /// <summary>
    /// This logging class implements the necessary logging event operations
    /// while encapsulating the implementation specifics.
    /// </summary>
    public abstract class AbstractEventLogger : ILogging
    {
        /// <summary>
        /// The same event ID is used for every entry written by the shown code.
        /// </summary>
        public const int EVENTID = 1001;

        public static readonly string FORMAT = AppStrings.LOG_OPERATIONRESULT_FORMAT;

        private readonly EventLog eventlog;

        /// <summary>
        /// Construction never throws. On a failure to open the log, eventlog stays null and messages
        /// go to Trace only; a failure to extend the log is only traced.
        /// </summary>
        protected AbstractEventLogger(string logname, string source)
        {
            try
            {
                this.Logname = logname;
                this.Source = source;

                // Create the log if it does not exist
                if (!EventLog.Exists(this.Logname))
                {
                    new EventLog(this.Logname);
                }

                // Creating an event source requires administrative rights. The resulting exception
                // is caught below.
                if (!EventLog.SourceExists(this.Source))
                {
                    var sourceData = new EventSourceCreationData(this.Source, this.Logname);
                    EventLog.CreateEventSource(sourceData);
                }

                var creationData = new EventSourceCreationData(this.Source, this.Logname);

                // Create the object
                this.eventlog = new EventLog(this.Logname) { Source = this.Source };

                // Filled up log can really screw up reading if overwritten accidentally
                try
                {
                    if (this.eventlog.MaximumKilobytes < 10 * 1024) // 10M
                    {
                        this.eventlog.MaximumKilobytes = 25 * 1024; // Extend log to 25M
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Error Extending the Log: {0}", e.Message));
                }
            }
            catch (Exception e)
            {
                this.eventlog = null;
                Trace.WriteLine(string.Format("Error Creating the Logger: {0}", e.Message));
            }
        }

        public enum Status
        {
            SUCCESS = 1,
            FAILED = 2
        }

        private string Logname { get; set; }

        private string Source { get; set; }

        public static string StatusFromEnum(Status status)
        {
            switch (status)
            {
                case Status.FAILED:
                    return AppStrings.LOGEVENTRESULT_FAIL;
                case Status.SUCCESS:
                    return AppStrings.LOGEVENTRESULT_SUCCESS;
                default:
                    return AppStrings.LOGEVENTRESULT_UNKNOWN;
            }
        }

        /// <summary>
        /// Uses TraceLogger.StatusFromEnum for TraceStatus, not the local StatusFromEnum, which
        /// maps the Status enum.
        /// </summary>
        public string GetCompositeMessage(string message, TraceStatus status, string operation)
        {
            return string.Format(FORMAT, TraceLogger.StatusFromEnum(status), operation, message);
        }

        public void LogError(string operation, TraceStatus status, string message)
        {
            string compositeMessage = GetCompositeMessage(message, status, operation);

            this.WriteLogEntry(compositeMessage, EventLogEntryType.Error);
        }

        public void LogInformation(string operation, TraceStatus status, string message)
        {
            string compositeMessage = GetCompositeMessage(message, status, operation);

            this.WriteLogEntry(compositeMessage, EventLogEntryType.Information);
        }

        /// <summary>
        /// Intentionally writes nothing. Debug traffic never reaches the event log.
        /// </summary>
        public void LogDebug(string operation, TraceStatus status, string message)
        {
            // Event log for exceptions only, not debug pings
        }

        /// <summary>
        /// Messages always go to Trace, even when the event log could not be opened.
        /// </summary>
        private void WriteLogEntry(string message, EventLogEntryType type)
        {
            if (this.eventlog != null)
            {
                this.eventlog.WriteEntry(message, type);
            }

            Trace.WriteLine(message);
        }
    }
}
