/*
 * Static, obsolete form of the status-to-text mapping that StorageSystemStatus performs privately.
 * Both switches return the same resource strings, so a change to one mapping needs the same change
 * in the other to keep the texts in step.
 */
using System;
using Storage.Terms.Properties;

namespace StorageTypeLibrary.Type
{
    using Resources = Storage.Terms.Properties.Resources;

    [Obsolete("Use StorageSystemStatus instead")]
    public class SystemStatusUtil
    {
        [Obsolete("Use the StorageSystemStatus class instead")]
        static public String GetStatusString(DiskSystemStatus status)
        {
            switch (status)
            {
                case DiskSystemStatus.OPTIMAL:
                    return Resources.STATUS_GENERAL_OPTIMAL;

                case DiskSystemStatus.NEEDS_ATTENTION:
                    return Resources.STATUS_STRGSYS_NEEDS_ATTENTION;

                case DiskSystemStatus.REPAIRING:
                    return Resources.STATUS_STRGSYS_REPAIRING;

                // Unknown values fall through to the unreachable text here too.
                case DiskSystemStatus.UNREACHABLE:
                default:
                    return Resources.STATUS_STRGSYS_UNREACHABLE;
            }
        }
    }
}
