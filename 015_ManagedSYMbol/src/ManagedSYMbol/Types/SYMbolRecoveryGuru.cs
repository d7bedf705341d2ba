/*
 * Builds a maintenance log for one storage array from a list of recovery failures. For each
 * failure, a DetailedInfo is built against the bundle, and its description is merged into the log
 * entry for that failure ID. Each success is written to both the event log and the trace file.
 * When a failure's details cannot be built, a generic description is recorded if a failure ID is
 * known. With no ID, the whole call ends with a ManagedSYMbolException.
 */
using System;

using StorageTypeLibrary.Type;
using Logger.TraceFile;
using ManagedSYMbol.Utility;

using com.galdalor.apps.scom;
using devmgr.versioned.symbol;

namespace ManagedSYMbol.Types
{
    public class SYMbolRecoveryGuru
    {
        static public MaintenanceLog GetRecoveryGuruData(FailureTypeList list, ObjectBundle bundle)
        {

            Logger.EventLog.PoSHSupport log = new Logger.EventLog.PoSHSupport();
            PoSHTrace trace = new PoSHTrace();

            // The log is keyed by the array label, which is decoded from big-endian UTF-16 bytes.
            byte[] saLabel = bundle.getSa().getSaData().getStorageArrayLabel().getValue();
            string arrayLabel = SYMbolUtility.ConvertToString(saLabel);

            MaintenanceLog maintenanceLog = new MaintenanceLog(arrayLabel);

            FailureTypeEntry[] failures = list.getFailureList();

            foreach (FailureTypeEntry failure in failures) 
            {
                // A new DetailedInfo per failure keeps one failure's state from leaking into the
                // next.
                DetailedInfo fd = new DetailedInfo();

                try
                {
                    fd.buildInfo(failure, bundle);
                                        
                    string description = fd.getDetailedInfoString();

                    MaintenanceLogEntry entry = maintenanceLog.GetEntry(fd.getFailureId());

                    entry.FailurePresent = true;
                    // Several failures can share an ID, so a later description is appended on a
                    // new line after the text already in the entry.
                    if (entry.FailureDescription.Length > 0)
                    {
                        entry.FailureDescription += "\n";
                        entry.FailureDescription += description;
                    }
                    else
                        entry.FailureDescription = description;

                    maintenanceLog.AddFailureEntry(entry);

                    log.LogInformation("Query", TraceStatus.Trace, string.Format("Storage System: {0} - Error code: {1} - Description: {2}", arrayLabel, entry.FailureId, entry.FailureDescription));
                    trace.LogInformation("Query", TraceStatus.Trace, string.Format("Storage System: {0} - Error code: {1} - Description: {2}", arrayLabel, entry.FailureId, entry.FailureDescription));
                }
	            catch (System.Exception e)
	            {
                    if (null == fd)
                    {
                        throw new PowerShellLibrary.Client.Exceptions.ManagedSYMbolException("Error getting maintenance log. FailureDetail is null.", e);
                    }
                    else if (-1 != fd.getFailureId())
                    {
                        MaintenanceLogEntry entry = maintenanceLog.GetEntry(fd.getFailureId());
                        // This generic text replaces any description already gathered for the same
                        // ID. This error is written only to the event log.
                        entry.FailureDescription = "Unable to obtain failure descriptor";
                        entry.FailurePresent = true;

                        maintenanceLog.AddFailureEntry(entry);

                        log.LogInformation("Query", TraceStatus.Error, string.Format("Failed to get error description. - Storage System: {0} - Error code: {1} - Description: {2}", arrayLabel, entry.FailureId, entry.FailureDescription));
                    }
                    else
                    {
                        throw new PowerShellLibrary.Client.Exceptions.ManagedSYMbolException("Error getting maintenance log.  Failure ID is null.", e);
                    }
	            }
                
                
            }

            return maintenanceLog;
        }
    }
}
