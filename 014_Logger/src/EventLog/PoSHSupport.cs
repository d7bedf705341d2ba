using System;

using System.Diagnostics;
using Logger.TraceFile;
using ResourceLib;

namespace Logger.EventLog
{
    /// <summary>
    /// Entity that allows generation of operational event logs (errors/informational) for any PoSH calls made to the server.
    /// </summary>
    public class PoSHSupport : ILogging
    {
        /// <summary>
        /// Log source will be used as the SOURCE for any Event Log Messages.
        /// </summary>
        public string SOURCE = Strings.POSH_FEATURE_NAME;

        /// <summary>
        /// This LOGNAME will be the event log Operations Manager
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
        /// This private member will support the ability to log to the System Event Log.
        /// </summary>
        private System.Diagnostics.EventLog m_EventLog;


        /// <summary>
        /// The constructor provides functionality which allows for the direction of any logging.
        /// </summary>
        public PoSHSupport()
        {
            // Constructing an EventLog object does not create a log; the log is created by
            // CreateEventSource below when the source is registered.
            if (!System.Diagnostics.EventLog.Exists(LOGNAME))
            {
                System.Diagnostics.EventLog loggingLog = new System.Diagnostics.EventLog(LOGNAME);
            }
            // Unlike the discovery tool logger, only the source is tested here, so an existing
            // source bound to another log is left as it is.
            if (!System.Diagnostics.EventLog.SourceExists(SOURCE))
            {                
                EventSourceCreationData objEventSourceCreationData = new EventSourceCreationData(SOURCE, LOGNAME);
                System.Diagnostics.EventLog.CreateEventSource(objEventSourceCreationData);
            }

            // This object is built but never used afterwards.
            EventSourceCreationData eObject = new EventSourceCreationData(SOURCE, LOGNAME);

            // Entries are written under SOURCE into LOGNAME; registering the source can need
            // administrative rights and may throw without them.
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
            // Status is rendered by the shared mapping, so unmapped values print "Unknown result".
            return String.Format(FORMAT, TraceLogger.StatusFromEnum(status), operation, message);
        }
    }
}
