using System;

namespace StorageTypeLibrary.Units
{
    /**
     * Utility routines for working with DataRecordGroupID
     */
    public class DataRecordGroupIDUtil
    {
        /**
         * Converts a string [like "STORAGE_PERFORMANCE_MONITOR_SAMPLING_INTERVAL"
         * or "storage_performance_monitor_sampling_interval"] to a
         * DataRecordGroupID.
         * 
         * Throws an argument exception if the specified string cannot be
         * mapped to a known [to StorageTypeLibrary] DataRecordGroupID value.
         */
        public static DataRecordGroupID StringToDataRecordGroupID(string dataRecordGroupIDString)
        {
            // Matching ignores case. A numeric string also parses, even when it does not name a
            // defined value. Null throws ArgumentNullException.
            return (DataRecordGroupID)Enum.Parse(typeof(DataRecordGroupID), dataRecordGroupIDString, true);
        }
    }
}
