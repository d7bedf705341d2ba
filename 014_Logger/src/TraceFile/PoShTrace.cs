using System;
using System.IO;
using ResourceLib;

namespace Logger.TraceFile
{
    /// <summary>
    /// Entity that allows generation of logs for all calls that will be executed on the server.
    /// </summary>
    public class PoSHTrace : TraceLogger
    {
        #region members

        /// <summary>
        /// name of the trace file created by calls to this class
        /// </summary>
        public static string DEBUG_FILE = Strings.POSH_TRACE_FILE_NAME_PREFIX;

        /// <summary>
        /// Gets the machine name where this unit is running
        /// </summary>
        public static string HOSTNAME = System.Net.Dns.GetHostName();

        #endregion


        #region constructors(s)

        /// <summary>
        /// default constructor
        /// </summary>
        public PoSHTrace() : base(DEBUG_FILE) { }

        #endregion constructors(s)

        #region methods

        /// <summary>
        /// Log the information message
        /// </summary>
        /// <param name="Operation">Functioal name reference</param>
        /// <param name="Status">Most of the time this will be 'Success | Failed'</param>
        /// <param name="Message">Log message text.  Don't litter this with lots of infromation</param>
        public override void LogInformation(string Operation, TraceStatus Status, string Message)
        {
            // Resolving the file first also creates the day's header row and runs cleanup when
            // needed.
            string LogFile = GetLogFile();
            Log(LogFile, TraceLevel.INFO, Operation, Status, Message);
        }

        public override void LogError(string Operation, TraceStatus Status, string Message)
        {
            string LogFile = GetLogFile();
            Log(LogFile, TraceLevel.ERROR, Operation, Status, Message);
        }

        /// <summary>
        /// Performs the writing of the log entries in the log file.
        /// </summary>
        /// <param name="LogFile">Full path to the log file.</param>
        /// <param name="level">Information or Error</param>
        /// <param name="Operation">Function name or the operation that was executed</param>
        /// <param name="Status">Success or Fail</param>
        /// <param name="Message">The log entry message</param>
        private void Log(string LogFile, TraceLevel level, string Operation, TraceStatus Status, string Message)
        {

            // Append mode keeps earlier entries; the file is opened and closed for every entry.
            StreamWriter LogWriter = new StreamWriter(LogFile, true);

            // Columns follow the header order: date, time, operation, host, status, message. Date
            // parts are not zero padded, e.g. 2024-1-5, and time prints as a TimeSpan.
            LogWriter.WriteLine(String.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}",
                TraceLogger.DELIMITER,
                String.Format("{0}-{1}-{2}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day),
                DateTime.Now.TimeOfDay,
                Operation,
                HOSTNAME,
                TraceLogger.StatusFromEnum(Status),
                Message));
            // Close is skipped if WriteLine throws, leaving the file handle open.
            LogWriter.Close();
        }

        #endregion methods
    }
}
