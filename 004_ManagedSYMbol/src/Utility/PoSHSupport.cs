using System.Diagnostics;
using Logger;
using Logger.TraceFile;
using Storage.Terms.Properties;

namespace ManagedSYMbol.Utility {
    /// <summary>
    /// Provides a logging utility for the ManagedSYMbol PoSH events.
    /// </summary>
    public class PoSHSupport : ILogging {
        /// <summary>
        /// Writes go through this instance, whose Source is set to the source registered below.
        /// </summary>
        private readonly EventLog eventLog;
        public const int EVENTID = 1001;
        public static readonly string FORMAT = "Operational Status: {0}\r\nOperation: {1}\r\nDetails: {2}";

        /// <summary>
        /// Creates the log and its source when they do not exist yet, so that WriteEntry always has
        /// a registered source.
        /// </summary>
        public PoSHSupport() {
            if (!EventLog.Exists(Resources.LOG_SERVER_NAME)) {
                using(new EventLog(Resources.LOG_SERVER_NAME)) {}
            }

            if (!EventLog.SourceExists(Resources.LOG_SERVER_SOURCE)) {
                var eventSource = new EventSourceCreationData(Resources.LOG_SERVER_SOURCE, Resources.LOG_SERVER_NAME);
                EventLog.CreateEventSource(eventSource);
            }

            new EventSourceCreationData(Resources.LOG_SERVER_SOURCE, Resources.LOG_SERVER_NAME);

            eventLog = new EventLog(Resources.LOG_SERVER_NAME) {
                Source = Resources.LOG_SERVER_SOURCE
            };

            // A log under 10240 KB is raised to 25600 KB. A log already at 10240 KB or more keeps
            // its size; without the rights to raise it, the log keeps its size too.
            try {
                if (eventLog.MaximumKilobytes < 10240L) {
                    eventLog.MaximumKilobytes = 25600L;
                }
            } catch (System.Exception e) {
                System.Diagnostics.Trace.WriteLine("Error Extending the Log: " + e.Message);
            }
        }

        #region ILogging Members

        public void LogError(string operation, TraceStatus status, string message) {
            var logMessage = GetCompositeMessage(message, status, operation);

            eventLog.WriteEntry(logMessage, EventLogEntryType.Error);
        }

        public void LogInformation(string operation, TraceStatus status, string message) {
            var logMessage = GetCompositeMessage(message, status, operation);

            eventLog.WriteEntry(logMessage, EventLogEntryType.Information);
        }

        public void LogDebug(string operation, TraceStatus status, string message) {
            // No debug logging in the Event log
            return;
        }

        /// <summary>
        /// The message argument fills the third slot, giving the order status, operation, details.
        /// </summary>
        private string GetCompositeMessage(string message, TraceStatus status, string operation) {
            return string.Format(FORMAT, TraceLogger.StatusFromEnum(status), operation, message);
        }

        #endregion
    }
}
