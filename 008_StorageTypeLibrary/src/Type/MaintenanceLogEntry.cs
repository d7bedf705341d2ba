/*
 * Records one maintenance failure as an id, a description and a flag telling whether the failure
 * is still present; all three stay settable after construction.
 */
using System;
namespace StorageTypeLibrary.Type
{
    public class MaintenanceLogEntry
    {
        public int FailureId { get; set; }
        public string FailureDescription { get; set; }
        public Boolean FailurePresent { get; set; }

        public MaintenanceLogEntry(int failureId,String desc, string affectedSystem,Boolean present)
        {
            FailureId = failureId;
            FailureDescription = desc;
            FailurePresent = present;
        }
    }
}
