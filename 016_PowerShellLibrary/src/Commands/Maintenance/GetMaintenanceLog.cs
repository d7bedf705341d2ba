/*
 * Implements Get-SDMaintenanceLog. For each credential it connects to the array, fetches the
 * maintenance log, sets a health status from the log's entries and writes the log. An unreachable
 * array yields a log holding only the first IP and a not-connected status. A null log is reported
 * only as verbose text. Any exception while fetching or classifying is logged and the next
 * credential is handled.
 */
using System;
using System.Management.Automation;

using ResourceLib;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;
using PowerShellLibrary.Client;
using PowerShellLibrary.Client.Exceptions;

namespace PowerShellLibrary.Commands.Maintenance
{
    [Cmdlet(VerbsCommon.Get, "SDMaintenanceLog",
    DefaultParameterSetName = "CredentialParameterSet")]
    public class GetMaintenanceLog : ArrayCmdletBase
    {
        protected override void ProcessRecord()
        {
            MaintenanceLog log;
            foreach (ArrayCredential cred in Credentials)
            {
                // m_ArrayClient is reset here, so a failed connect cannot leave the previous
                // credential's client in place and misreport this array.
                log = null;
                m_ArrayClient = null;
                try
                {
                    // Any exception here falls into the empty catch below and leaves the client
                    // null, which the check that follows reports as not connected.
                    m_ArrayClient = ManagedSYMbol.GetClient(cred.GetIPList(),cred.Port);
                }
                catch
                {
                    // do nothing, just assume it didn't connect and report not connected.
                }

                if (m_ArrayClient == null)
                {
                    m_Log.LogError("Connect", Logger.TraceFile.TraceStatus.Failure, String.Format("Cannot connect to the {0}.",Strings.STORAGE_ARRAY_LOWER));
                    // Only the first address goes into the placeholder log, so output for an
                    // unreachable array identifies it by IP1 alone.
                    log = new MaintenanceLog(cred.IP1);
                    log.Status = DiskSystemStatus.NotConnected;
                    this.WriteObject(log);
                }
                else
                {
                    try
                    {
                        log = m_ArrayClient.getMaintenanceLog();

                        // A null log writes nothing to the pipeline, only a verbose message, so
                        // this array is absent from the output.
                        if (log == null)
                        {
                            m_Log.LogError("GetMaintenanceLog", Logger.TraceFile.TraceStatus.Failure, "Failed to get maintenance log.  Need to troubleshoot with storage UI");
                            ErrorRecord error = new ErrorRecord(new ManagedSYMbolException(),
                                "Exception getting maintenance log.",
                                ErrorCategory.InvalidData,
                                this
                            );
                            WriteVerbose(error.ToString());
                            continue;
                        }
                        else
                        {
                            SetSystemStatus(log);
                            this.WriteObject(log);
                        }
                    }
                    catch (System.Exception e)
                    {
                        // The exception is logged but not written as an error record, so the loop
                        // continues and this array produces no output.
                        ProcessException(e, "Get Maintenance Log", "Try running command from shell: Get-SDCredential -all |Get-SDMaintenanceLog");
                    }
                }
            }
        }

        /// <summary>
        /// Sets the status of the storage device on the log from its maintenance entries.
        /// </summary>
        /// <param name="log"></param>
        private void SetSystemStatus(MaintenanceLog log)
        {
            log.getMaintenanceEntries();
            bool healthy = true;
            // Healthy unless some entry reports a failure; the loop stops at the first failing
            // entry, and an empty entry list counts as healthy.
            foreach (MaintenanceLogEntry entry in log.getMaintenanceEntries())
            {
                if (entry.FailurePresent)
                {
                    healthy = false;
                    break;
                }
            }
            if (healthy)
            {
                log.Status = DiskSystemStatus.Healthy;
            }else{
                log.Status = DiskSystemStatus.Failed;
            }
        }
    }
}
