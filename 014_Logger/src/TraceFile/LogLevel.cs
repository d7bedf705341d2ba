namespace Logger.TraceFile
{
    /// <summary>
    /// Available logging levels
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Each level is a distinct bit; for example, WARN | ERROR is 0x18.
        /// </summary>
        TRACE = 0x01,

        DEBUG = 0x02,

        INFO = 0x04,

        WARN = 0x08,

        ERROR = 0x10,

        FATAL = 0x20
    }
}
