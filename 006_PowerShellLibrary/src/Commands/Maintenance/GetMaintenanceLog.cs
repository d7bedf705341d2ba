/*
 * For each stored credential, connects to that storage system, fetches its maintenance log and
 * writes the log with a status derived from its entries. A connection failure is logged and
 * produces a placeholder log instead of an error. A null log is reported only as verbose output,
 * and other exceptions go to ProcessException. SetSystemStatus runs on each fetched log before it
 * is written.
 */
using System;
using System.Management.Automation;
using PowerShellLibrary.Client.Factory;
using PowerShellLibrary.Commands;
using PowerShellLibrary.Client.Exceptions;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;
using STATUS = Logger.TraceFile.TraceStatus;

namespace PowerShellLibrary.Commands.Maintenance
{
    /// <summary>
    /// Gets the maintenance log from the storage array.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "SDMaintenanceLog", DefaultParameterSetName = "CredentialParameterSet")]
    public class GetMaintenanceLog : ArrayCmdletBase
    {
        #region Cmdlet Overrides

        protected override void ProcessRecord()
        {
            MaintenanceLog maintenanceLog;
            ErrorRecord errRecord;
            String actionStr = "Get Maintenance Log";

            // Credentials comes from ArrayCmdletBase. Each entry gets its own connection attempt,
            // and a failed connection is handled inside the loop without ending it.
            foreach (IStorageSystemCredential cred in Credentials)
            {
                // Create storage system client
                maintenanceLog = null;
                // m_ArrayClient is an inherited field. Resetting it here keeps the null check
                // below from seeing the client left by the previous credential.
                m_ArrayClient = null;
                // Construction errors are swallowed here and detected by the null check that
                // follows.
                try
                {
                    // Create storage system client
                    m_ArrayClient = (new TypeFactory()).ArrayClient(cred);
                }
                catch (Exception)
                {
                    // Do nothing
                }

                // Ensure client was created
                if (m_ArrayClient == null)
                {
                    m_Log.LogError("Connect", STATUS.FAILURE,
                        string.Format("Cannot connect to the storage array."));

                    // An unreachable array yields a placeholder log with Unknown status.
                    maintenanceLog = new MaintenanceLog(cred.IP1);
                    maintenanceLog.Status = StorageTypeLibrary.Type.DiskSystemStatus.Unknown;
                    WriteObject(maintenanceLog);
                }
                else
                {
                    try
                    {
                        maintenanceLog = m_ArrayClient.getMaintenanceLog();
                        // A null log writes no object for this credential. The error record is
                        // only turned into verbose text, and the loop moves on to the next
                        // credential.
                        if (maintenanceLog == null)
                        {
                            m_Log.LogError("GetMaintenanceLog", STATUS.FAILURE,
                                "Failed to get maintenance log.  Need to troubleshoot with storage UI");

                            errRecord = new ErrorRecord(new StorageSystemClientException(),
                                "Exception getting maintenance log.", ErrorCategory.InvalidData, this);

                            WriteVerbose(errRecord.ToString());
                            continue;
                        }
                        // The status is set before writing, so the output already carries Idle or
                        // NeedsAttention.
                        SetSystemStatus(maintenanceLog);
                        WriteObject(maintenanceLog);
                    }
                    catch (Exception e)
                    {
                        ProcessException(e, actionStr, "Try running command from shell: Get-SDCredential -all |Get-SDMaintenanceLog");
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Scans the entries until the first one with FailurePresent. Any such entry gives
        /// NeedsAttention and none gives Idle, so a log with no entries also ends as Idle.
        /// </summary>
        private void SetSystemStatus(MaintenanceLog log)
        {
            var entries = log.getMaintenanceEntries();

            // declare a flag variable
            var ok = true;
            // go through all entries...
            foreach (var entry in log.getMaintenanceEntries())
            {
                // if ANY of the entries have a problem
                if (entry.FailurePresent)
                {
                    // flag as not OK
                    ok = false;
                    // and stop looking
                    break;
                }
            }

            // if we didn't find a problem
            if (ok)
            {
                // set some status
                log.Status = StorageTypeLibrary.Type.DiskSystemStatus.Idle;
            }
            else
            {
                // set some other status
                log.Status = StorageTypeLibrary.Type.DiskSystemStatus.NeedsAttention;
            }
        }
    }
}
