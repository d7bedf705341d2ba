/*
 * Wraps a DiskSystemStatus value fixed at construction and turns it into a health check and a
 * display text from the Resources class. isOK is true only for OPTIMAL. AsString maps each named
 * status to its resource string, and any other value reads as unreachable.
 */
using System;
using StorageTypeLibrary.Units;
using Storage.Terms.Properties;


namespace StorageTypeLibrary.Type
{
    using Resources = Storage.Terms.Properties.Resources;

    public class StorageSystemStatus : IStatus
    {
        private DiskSystemStatus _SystemStatus = DiskSystemStatus.UNREACHABLE;


        public DiskSystemStatus SystemStatus
        {
            get
            {
                return _SystemStatus;
            }
            // The private setter keeps the status fixed once the constructor has run.
            private set
            {
                _SystemStatus = value;
            }
        }

        public StorageSystemStatus(DiskSystemStatus status)
        {
            SystemStatus = status;
        }

        public bool isOK()
        {
            return (SystemStatus == DiskSystemStatus.OPTIMAL);
        }

        public string AsString()
        {
            return GetStatusString(SystemStatus);
        }


        private string GetStatusString(DiskSystemStatus status)
        {
            switch (status)
            {
                case DiskSystemStatus.OPTIMAL:
                    return Resources.STATUS_GENERAL_OPTIMAL;

                case DiskSystemStatus.NEEDS_ATTENTION:
                    return Resources.STATUS_STRGSYS_NEEDS_ATTENTION;

                case DiskSystemStatus.REPAIRING:
                    return Resources.STATUS_STRGSYS_REPAIRING;

                // Through the default branch, an undefined value, such as one cast from an unknown
                // integer, gets the unreachable text instead of an exception.
                case DiskSystemStatus.UNREACHABLE:
                default:
                    return Resources.STATUS_STRGSYS_UNREACHABLE;
            }
        }
    }
}
