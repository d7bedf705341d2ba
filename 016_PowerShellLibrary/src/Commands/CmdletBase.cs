/*
 * Gives every cmdlet an event-log writer and a trace writer. ProcessException sends the operation
 * and hint text to both, but adds the exception message and stack trace only to the trace.
 */
using Logger.EventLog;
using Logger.TraceFile;
using System.Management.Automation;

namespace PowerShellLibrary.Commands
{
    public abstract class CmdletBase : Cmdlet
    {
        public PoSHSupport m_Log = new PoSHSupport();
        public PoSHTrace m_Trace = new PoSHTrace();

        public void ProcessException(System.Exception e, string operation, string thingsToTry)
        {
            m_Log.LogError(operation, TraceStatus.Failure, thingsToTry);
            m_Trace.LogError(operation, TraceStatus.Failure, thingsToTry + "\n" + e.Message + "\n" + e.StackTrace);
        }

    }
}
