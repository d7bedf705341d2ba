using System;
using System.Diagnostics;

using Logger.TraceFile;
using ResourceLib;

namespace Logger.EventLog
{
    /// <summary>
    /// Entity that allows generation of operational event logs (errors/informational) for the discovery tool.
    /// </summary>
    public class DiscoveryToolLogger : ILogging
    {
        /// <summary>
        /// Log source will be used as the SOURCE for events.
        /// </summary>
        public string SOURCE = Strings.DISCOVERY_TOOL_NAME;
        
        
        /// <summary>
        /// The Log that will capture all the logging for the Discovery Tool
        /// </summary>
        public string LOGNAME = Strings.OPERATIONS_MANAGER;
        /// <summary>
        /// This const does not contain any logic but is only used as a placeholder per TFS requirements.
        /// </summary>
        public const int EVENTID = 1001;
        /// <summary>
        /// FORMAT will be used to articulate any event logging that is required.  All event logs should be consistent
        /// in nature which is to have a format followed by the details.
        /// </summary>
        public const string FORMAT = "Operational Status: {0}\nOperation: {1}\nDetails: {2}";
        /// <summary>
        /// This is the ability to direct logging to the Operations Manager
        /// </summary>
        private System.Diagnostics.EventLog m_EventLog;        


        /// <summary>
        /// The constructor provides functionality which allows for the direction of any logging.
        /// </summary>
        public DiscoveryToolLogger()
        {
            // The source and the log are checked together; if either is missing the source is
            // registered against this log, which needs administrative rights and may throw without
            // them.
            if (!System.Diagnostics.EventLog.SourceExists(SOURCE) || !System.Diagnostics.EventLog.Exists(LOGNAME))
            {            
                EventSourceCreationData objEventSourceCreationData = new EventSourceCreationData(SOURCE, LOGNAME);
                System.Diagnostics.EventLog.CreateEventSource(objEventSourceCreationData);
            }

            // This object is built but never used afterwards.
            EventSourceCreationData eObject = new EventSourceCreationData(SOURCE, LOGNAME);

            // The instance is opened on the log by name and writes under SOURCE, so entries land
            // only where the source was registered above.
            m_EventLog = new System.Diagnostics.EventLog(LOGNAME);
            m_EventLog.Source = SOURCE;
            // Logs smaller than 10240 KB are raised to 25600 KB; larger configured sizes are left
            // alone, and so is the size when the rights to raise it are missing.
            try
            {
                if (m_EventLog.MaximumKilobytes < 10240)
                {
                    m_EventLog.MaximumKilobytes = 25600;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error Extending the Log: " + e.Message);
            }
        }

        /// <summary>
        /// This method allows the DMClient tool to direct logging information to the
        /// system event logging (Operations Manager).
        /// </summary>
        /// <param name="Operation"></param>
        /// <param name="Status"></param>
        /// <param name="Message"></param>
        public void LogInformation(string Operation, TraceStatus Status, string Message)
        {
            String mComposite;
            mComposite = GetCompositeMessage(Message, Status, Operation);
            // Each entry is written with the event log's default event id, not EVENTID.
            m_EventLog.WriteEntry(mComposite, EventLogEntryType.Information);
        }

        /// <summary>
        /// Same composite text as LogInformation, written with the Error entry type.
        /// </summary>
        public void LogError(string Operation, TraceStatus Status, string Message)
        {
            String mComposite;
            mComposite = GetCompositeMessage(Message, Status, Operation);
            m_EventLog.WriteEntry(mComposite, EventLogEntryType.Error);
        }
        /// <summary>
        /// Private method that joins the Status, Operation and Message to create one big string which represents
        /// a Composite Message.
        /// </summary>
        /// <param name="message">Message related to the results of an operation.  The text should be informational</param>
        /// <param name="status">Status of the operation.  Chioces for status include SUCCESS/FAILED/UNKNOWN </param>
        /// <param name="operation">A function name or other description that helps classify the operation results.</param>
        /// <returns></returns>
        private string GetCompositeMessage(string message, TraceStatus status, string operation)
        {
            // Status becomes text through the shared trace mapping, so both loggers print the same
            // words, e.g. "Operational Status: Failed".
            return String.Format(FORMAT, TraceLogger.StatusFromEnum(status), operation, message);
        }
    }
}
