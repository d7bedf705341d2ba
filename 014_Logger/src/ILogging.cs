/*
 * Common contract that lets callers send an operation, status and message to event-log or CSV
 * trace loggers.
 */
using Logger.TraceFile;

namespace Logger
{
    public interface ILogging
    {
        void LogInformation(string Operation, TraceStatus Status, string Message);
        void LogError(string Operation, TraceStatus Status, string Message);
 	 

    }
}
