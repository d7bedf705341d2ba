/*
 * Builds a maintenance log for one storage array from a list of failure entries and an object
 * bundle. The array label from the bundle names the log and appears in every log message. Each
 * failure is expanded into detailed text and merged into the log entry for its failure id. The
 * failure is then logged both to the PowerShell support logger and to the default event logger. A
 * failure whose details cannot be built still gets an entry with placeholder text, as long as its
 * id is known; otherwise the whole call stops with an exception.
 */
using com.galdalor.apps.scom;
using devmgr.versioned.symbol;
using ManagedSYMbol.Utility;
using Logger;
using Logger.TraceFile;
using TraceFile = Logger.TraceFile;
using PowerShellLibrary.Client.Exceptions;
using StorageTypeLibrary;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Utility;
using Utility;


namespace ManagedSYMbol.Types
{
	public class SYMbolRecoveryGuru
	{
		public static MaintenanceLog GetRecoveryGuruData(FailureTypeList list, ObjectBundle bundle)
		{
			PoSHSupport logger = new PoSHSupport();
			ILogger traceLogger = GeneralEventLogger.getDefaultLogger();
			// The array label comes as raw bytes and is converted to a string to name the log.
			byte[] label = bundle.getSa().getSaData().getStorageArrayLabel().getValue();
			string arrayName = label.ConvertToString();
			MaintenanceLog logEntries = new MaintenanceLog(arrayName);

			FailureTypeEntry[] failures = list.getFailureList();
			foreach (FailureTypeEntry errorCode in failures)
			{
				DetailedInfo info = new DetailedInfo();
				try
				{
					info.buildInfo(errorCode, bundle);
					string failureDescription = info.getDetailedInfoString();

					// Get log entry
					MaintenanceLogEntry logEntry = logEntries.GetEntry(info.getFailureId());

					logEntry.FailurePresent = true;
					// Several failures can share one id. When the entry already holds text, the
					// new description goes after a newline. For example, "A" followed by "B"
					// becomes "A\nB".
					if (logEntry.FailureDescription.Length > 0)
					{
						logEntry.FailureDescription += "\n";
						logEntry.FailureDescription += failureDescription;
					}
					else
					{
						logEntry.FailureDescription = failureDescription;
					}

					// Add formatted log entry
					logEntries.AddFailureEntry(logEntry);

					// Log message
					logger.LogInformation(
						"Query",
						TraceFile.TraceStatus.Successful,
						string.Format("Storage System: {0} - Error code: {1} - Description: {2}",
						arrayName, logEntry.FailureId, logEntry.FailureDescription)
						);

					// The same message goes to the event-log trace as well. The failure path below
					// writes only to the first logger.
					traceLogger.LogInformation(
						"Query",
						TraceFile.TraceStatus.Successful,
						string.Format("Storage System: {0} - Error code: {1} - Description: {2}",
						arrayName, logEntry.FailureId, logEntry.FailureDescription)
						);
				}
				catch (System.Exception ex)
				{
					if (null == info)
					{
						throw new ManagedSYMbolException("Error getting maintenance log. FailureDetail is null.", ex);
					}

					// An id other than -1 lets processing continue with the next failure. The
					// placeholder replaces any earlier description instead of being appended to
					// it. An id of -1 ends the whole call with a ManagedSYMbolException that wraps
					// the cause.
					if (-1 != (info.getFailureId()))
					{
						// We wish to log the error and continue processing
						MaintenanceLogEntry logEntry = logEntries.GetEntry(info.getFailureId());
						logEntry.FailureDescription = "Unable to obtain failure descriptor";
						logEntry.FailurePresent = true;
						logEntries.AddFailureEntry(logEntry);

						// Log message
						logger.LogInformation(
							"Query",
							TraceFile.TraceStatus.Failed,
							string.Format("Failed to get error description. - Storage System: {0} - Error code: {1} - Description: {2}",
							arrayName, logEntry.FailureId, logEntry.FailureDescription)
							);
					}
					else
						throw new ManagedSYMbolException("Error getting maintenance log.  Failure ID is null.", ex);
				}
			}
			// Failures that were handled in the catch block are already in the log, so the result
			// can mix real descriptions and placeholders.
			return logEntries;
		}
	}
}
