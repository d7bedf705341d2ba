using System;
using System.Management.Automation;
using Logger;
using PLC = PowerShellLibrary.Client;
using PowerShellLibrary.Resources;
using PowerShellLibrary.Client.Factory;
using STL = StorageTypeLibrary;

namespace PowerShellLibrary.Commands
{
    /// <summary>
    /// Base class for the cmdlets of this library.
    /// </summary>
    public abstract class CmdletBase : Cmdlet
    {
        public ILogger m_Log = null;
        public ILogging m_Trace = null;

        // All commands get a logger for free.
        public ILogger Trace { get; private set; }

        /// <summary>
        /// The logger is set in the constructor, so Trace is already in place before any parameter
        /// binding or processing runs.
        /// </summary>
        protected CmdletBase()
        {
            Trace = GeneralEventLogger.getDefaultLogger();
            Trace.Verbose("Cmdlet {0} is being invoked.", this.GetType().Name);

            // m_Log and m_Trace point to the same logger as Trace, and they are kept for callers
            // that use the older field names.
            m_Log = Trace;
            m_Trace = Trace;
        }

        /// <summary>
        /// Process an exception
        /// </summary>
        /// <param name="e">Exception to be generically handled and send to trace.</param>
        public void ProcessException(Exception e, string operation, string thingsToTry)
        {
            // The log is flushed straight away, so the exception entry is written even if the
            // pipeline stops after this.
            Trace.LogException(operation, e, thingsToTry);
            Trace.Flush();
        }

        /// <summary>
        /// Very old way of processing an exception
        /// </summary>
        /// <param name="e"></param>
        /// <param name="errorMessage"></param>
        public void ProcessException(Exception e, string errorMessage)
        {
            ProcessException(e, GetType().Name, errorMessage);
        }

        /// <summary>
        /// Method cleans up after all command issued.
        /// This will be called once for each pipeline component
        /// and once with the end of the pipeline.
        /// </summary>
        protected override void EndProcessing()
        {
            // Trace is flushed before the base EndProcessing, so buffered entries get written
            // whatever the base call does.
            Cleanup();
            base.EndProcessing();
        }

        protected override void BeginProcessing()
        {
            base.BeginProcessing();
        }

        /// <summary>
        /// Handles the general details after a command is 
        /// complete
        /// </summary>
        private void Cleanup()
        {
            Trace.Flush();
        }
    }
}
