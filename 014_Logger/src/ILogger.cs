namespace Logger
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Describes operations required for an <see cref="ILogger"/> implementation
    /// </summary>
    public interface ILogger : ILogging
    {
        /// <summary>
        /// TraceEventType values grow as severity falls (Critical 1, Error 2, Warning 4,
        /// Information 8, Verbose 16), so a threshold taken from this property compares in that
        /// reverse order.
        /// </summary>
        TraceEventType CurrentTraceLevel { get; set; }

        #region Debug Interface Methods
        
        /// <summary>
        /// Debugs the specified debug message.
        /// </summary>
        /// <param name="debugMessage">The debug message.</param>
        void Debug(string debugMessage);
        
        /// <summary>
        /// Debugs the specified format message.
        /// </summary>
        /// <param name="formatMessage">The format message.</param>
        /// <param name="args">The format arguments.</param>
        void Debug(
            string formatMessage,
            params object[] args);

        /// <summary>
        /// Debugs the specified format method.
        /// </summary>
        /// <param name="formatMethod">The format method.</param>
        void Debug(Func<string> formatMethod);

        /// <summary>
        /// Debugs the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="formatMethod">The format method.</param>
        void Debug(
            string format,
            params Func<object>[] formatMethod);
        
        #endregion

        #region Verbose Interface Methods
        
        /// <summary>
        /// Verboses the specified debug message.
        /// </summary>
        /// <param name="debugMessage">The debug message.</param>
        void Verbose(string debugMessage);

        /// <summary>
        /// Verboses the specified format message.
        /// </summary>
        /// <param name="formatMessage">The format message.</param>
        /// <param name="args">The format arguments.</param>
        void Verbose(
            string formatMessage,
            params object[] args);

        /// <summary>
        /// Verboses the specified format method.
        /// </summary>
        /// <param name="formatMethod">The format method.</param>
        void Verbose(Func<string> formatMethod);

        /// <summary>
        /// Verboses the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="formatMethod">The format method.</param>
        void Verbose(
            string format,
            params Func<object>[] formatMethod);

        #endregion

        #region Info Interface Methods

        /// <summary>
        /// Information
        /// </summary>
        /// <param name="infoMessage"></param>
        void Info(string infoMessage);

        /// <summary>
        /// Informations the specified format message.
        /// </summary>
        /// <param name="formatMessage">The format message.</param>
        /// <param name="args">The format arguments.</param>
        void Info(
            string formatMessage,
            params object[] args);

        /// <summary>
        /// Informations the specified format method.
        /// </summary>
        /// <param name="formatMethod">The format method.</param>
        void Info(Func<string> formatMethod);

        /// <summary>
        /// Informations the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="formatMethod">The format method.</param>
        void Info(
            string format,
            params Func<object>[] formatMethod);
        #endregion

        #region Error Interface Methods

        /// <summary>
        /// Errors the specified error message.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        void Error(string errorMessage);

        /// <summary>
        /// Errors the specified format message.
        /// </summary>
        /// <param name="formatMessage">The format message.</param>
        /// <param name="args">The format arguments.</param>
        void Error(
            string formatMessage,
            params object[] args);

        /// <summary>
        /// Errors the specified format method.
        /// </summary>
        /// <param name="formatMethod">The format method.</param>
        void Error(Func<string> formatMethod);

        /// <summary>
        /// Errors the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="formatMethod">The format method.</param>
        void Error(
            string format,
            params Func<object>[] formatMethod);

        /// <summary>
        /// Errors the specified format message.
        /// </summary>
        /// <param name="exc">The exc.</param>
        /// <param name="formatMessage">The format message.</param>
        /// <param name="args">The format arguments.</param>
        void Error(Exception exc, string formatMessage, params object[] args);

        #endregion

        #region Warning Interface Methods

        /// <summary>
        /// Warnings the specified warn message.
        /// </summary>
        /// <param name="warnMessage">The warn message.</param>
        void Warning(string warnMessage);

        /// <summary>
        /// Warnings the specified format message.
        /// </summary>
        /// <param name="formatMessage">The format message.</param>
        /// <param name="args">The format arguments.</param>
        void Warning(
            string formatMessage,
            params object[] args);

        /// <summary>
        /// Warnings the specified format method.
        /// </summary>
        /// <param name="formatMethod">The format method.</param>
        void Warning(Func<string> formatMethod);

        /// <summary>
        /// Warnings the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="formatMethod">The format method.</param>
        void Warning(
            string format,
            params Func<object>[] formatMethod);

        #endregion

        /// <summary>
        /// Logs the exception.
        /// </summary>
        /// <param name="Operation">The operation.</param>
        /// <param name="e">The e.</param>
        /// <param name="Message">The message.</param>
        void LogException(string Operation, Exception e, string Message);

        void LogDebug(string operation, TraceFile.TraceStatus status, string message);

        /// <summary>
        /// Flushes buffered contents to the underlying stream
        /// </summary>
        void Flush();

        /// <summary>
        /// Flushes pending contents and terminates the stream
        /// </summary>
        void Close();

        /// <summary>
        /// Takes any System.Diagnostics TraceListener, not only DelimitedMultiWriteTraceListener.
        /// </summary>
        void AddTraceListener(TraceListener listener);
    }
}
