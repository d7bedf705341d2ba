namespace Logger
{
    /// <summary>
    /// Sealed class that will be used to provide and share constants across various logger classes.
    /// </summary>
    public sealed class LoggerConstants
    {

        /// <summary>
        /// In the case of identifying the WINDIR environment veriable, this const will be exposed to support the
        /// need to identify the windir of the operating system.
        /// </summary>
        public static string ENV_WINDIR = "WINDIR";
        /// <summary>
        /// For 2008, this value will be appended to the environment veriable windir to support contructing 
        /// the log location.
        /// </summary>
        public static string WIN_2008_LOG_DIR = "\\System32\\Winevt\\logs";
        /// <summary>
        /// For 2003, this value will be appended to the environment veriable windir to support contructing 
        /// the log location.
        /// </summary>
        public static string WIN_2003_LOG_DIR = "\\System32\\Config";
        
        /// <summary>
        /// For Win 2008. any folder location containing this value is in fact a Win 2008 OS.
        /// </summary>
        public const int WIN_2008_MAJOR_VERSION = 6;
        /// <summary>
        /// For Windows 2003, this value is used to constructed the file name and references the user's local folder.
        /// </summary>
        public const int WIN_2003_MAJOR_VERSION = 5;

        /// <summary>
        /// This constant will be used through the logging operations to indicate the maximum size each log should be able to grow to.
        /// </summary>
        public const long MAX_LOG_SIZE = 10240;

        /// <summary>
        /// Column headers of the CSV log, in the order DelimitedListTraceListener writes its fields.
        /// </summary>
        public static readonly string[] CSV_FIELDS =
        {
            "Source", "EventType", "ID", "Message", "Data", "ProcessId",
            "LogicalOperationStack", "ThreadId", "DateTime", "Timestamp", "Callstack"
        };

    }
}
