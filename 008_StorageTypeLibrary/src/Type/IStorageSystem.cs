using System;
using System.Collections.Generic;
using System.Net;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;

namespace StorageTypeLibrary.Type
{
    /// <summary>
    /// Also an IStorageObject, so it exposes a StorageSystem property of its own type. WWN and
    /// SafeID are both WWN values compared by bytes. IP1 and IP2 are IPAddress here, while
    /// credentials keep them as strings. StatusCode is a raw int beside the Status value, and
    /// nothing here ties the two together. Records are read and written using the same group and
    /// record number pair.
    /// </summary>
    public interface IStorageSystem : IStorageObject
    {
        string FriendlyName { get; }

        /// <summary>
        /// Gets the World Wide Name (WWN) of the storage system.
        /// </summary>
        /// <value>The WWN of the storage system.</value>
        WWN WWN { get; }

        /// <summary>
        /// The IP address of the storage system.
        /// </summary>
        IPAddress IP1 { get; }

        /// <summary>
        /// The IP address of the second controller on the storage system
        /// </summary>
        IPAddress IP2 { get; }

        /// <summary>
        /// The name of the manufacturer of the hardware.
        /// </summary>
        String Manufacturer { get; }

        /// <summary>
        /// The version of the software installed.
        /// </summary>
        String FirmwareVersion { get; }

        /// <summary>
        /// The total amount of space in the storage system.
        /// </summary>
        Size TotalCapacity { get; }

        /// <summary>
        /// The total amount of space available on and off disk.
        /// </summary>
        Size AvailableCapacity { get; }

        /// <summary>
        /// The amount of space still available in the storage system.
        /// </summary>
        Size FreeCapacity { get; }

        /// <summary>
        /// The status code of this storage system.
        /// </summary>
        int StatusCode { get; }

        /// <summary>
        /// Possible States: OPTIMAL, NEEDS-ATTENTION, REPAIRING
        /// </summary>
        StorageSystemStatus Status { get; }

        /// <summary>
        /// The user label defined for this storage system or null if the interface does not support such a label (or if the user did not provide one).
        /// </summary>
        String UserLabel { get; }

        /// <summary>
        /// The list of volumes on this storage system.
        /// </summary>
        List<IVolume> Volumes { get; }

        /// <summary>
        /// The list of volume groups on this storage system.
        /// </summary>
        List<IStoragePool> VolumeGroups { get; }

        /// <summary>
        /// The list of the disk drives on this storage system.
        /// </summary>
        List<IDiskDrive> DiskDrives { get; }

        /// <summary>
        /// Thie list of the storage cabinets on this storage system.
        /// </summary>
        List<ITray> Trays { get; }

        /// <summary>
        /// The list of controllers in this storage system
        /// </summary>
        List<IController> Controllers { get; }

        /// <summary>
        /// TRUE: During normal operating conditions -- IP1 associated with led on, IP2 associated with led off.
        /// FALSE: If the primary controller has failed or in the process of rebooting -- IP1 and IP2 are both associated with led off.
        /// </summary>
        bool Duplex { get; }

        /// <summary>
        /// The chassis serial number (also known as the tray-id).
        /// </summary>
        WWN SafeID { get; }

        /// <summary>
        /// This method resets the statistics for all components of the storage system (drives, controllers, volumes, etc).
        /// </summary>
        void resetAllStatistics();

        /// <summary>
        /// This method writes a storage record into the appropriate storage record group.
        /// </summary>
        /// <param name="groupId">The group type for the record.</param>
        /// <param name="recordId">The number of the record (which valid records are allowed depends on the group type).</param>
        /// <param name="contents">The contents of the record.</param>
        void WriteDataRecord(DataRecordGroupID groupId, int recordId, byte[] contents);

        /// <summary>
        /// This method reads a storage record from the appropriate storage record group.
        /// </summary>
        /// <param name="groupId">The group type for the record.</param>
        /// <param name="recordId">The number of the record (which valid records are accessible depends on the group type).</param>
        /// <returns>Returns a byte[] of the storage record.</returns>
        byte[] ReadDataRecord(DataRecordGroupID groupId, int recordId);
    }
}
