/*
 * Joins the results of three WMI queries in memory. Partitions map to their disk index, and drives
 * map to their labels. Each drive-to-partition link then yields one HostPartition. A link whose
 * partition is not among the queried partitions is skipped, and a drive with no label gets an
 * empty string.
 */
using System.Collections.Generic;
using System.Management;
using System.Text.RegularExpressions;

namespace StorageExplorerServer
{
    /// <summary>
    /// Finds the partitions of this host's disks that have drive letters, through WMI (root\cimv2):
    /// Win32_DiskPartition (DeviceID, DiskIndex), Win32_LogicalDiskToPartition (Antecedent, Dependent)
    /// and Win32_LogicalDisk (DeviceID, VolumeName).
    /// </summary>
    public class PartitionLocator
    {
        /// <summary>
        /// Takes the quoted DeviceID key out of a WMI object path; for a path ending in
        /// DeviceID="C:" it captures C:.
        /// </summary>
        private static readonly Regex DEVICE_ID = new Regex("DeviceID=\"([^\"]*)\"");

        public IList<HostPartition> LocatePartitions()
        {
            var diskOfPartition = new Dictionary<string, string>();
            foreach (var partition in Query("SELECT DeviceID, DiskIndex FROM Win32_DiskPartition"))
                diskOfPartition[partition["DeviceID"].ToString()] = partition["DiskIndex"].ToString();

            var labelOfDrive = new Dictionary<string, string>();
            foreach (var disk in Query("SELECT DeviceID, VolumeName FROM Win32_LogicalDisk"))
                labelOfDrive[disk["DeviceID"].ToString()] = string.Format("{0}", disk["VolumeName"]);

            var partitions = new List<HostPartition>();
            foreach (var link in Query("SELECT Antecedent, Dependent FROM Win32_LogicalDiskToPartition"))
            {
                // Antecedent and Dependent hold object paths, not bare IDs, so only their DeviceID
                // keys can match the dictionaries built above; when the pattern does not match,
                // the group's value is empty.
                string partitionId = DEVICE_ID.Match(link["Antecedent"].ToString()).Groups[1].Value;
                string drive = DEVICE_ID.Match(link["Dependent"].ToString()).Groups[1].Value;
                if (!diskOfPartition.ContainsKey(partitionId))
                    continue;
                string label;
                labelOfDrive.TryGetValue(drive, out label);
                partitions.Add(new HostPartition { PhysDevNum = diskOfPartition[partitionId], DriveLetter = drive, VolumeLabel = label ?? string.Empty });
            }
            return partitions;
        }

        private static List<ManagementBaseObject> Query(string wql)
        {
            // Gathers the results into a list before the searcher and its collection are disposed
            // at the end of the using blocks.
            var results = new List<ManagementBaseObject>();
            using (var searcher = new ManagementObjectSearcher("root\\cimv2", wql))
            using (var found = searcher.Get())
            {
                foreach (var item in found)
                    results.Add(item);
            }
            return results;
        }
    }
}
