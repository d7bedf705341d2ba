using System;
using System.Collections.Generic;
using System.Linq;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;

namespace StorageTypeLibrary.Type
{
    /// <summary>
    /// Volumes and DiskDrives are IList here but List on IStorageSystem. Pools compare by WWN bytes
    /// through ==. Differences between capacities need Size.Subtract with the larger value first,
    /// or it throws ArithmeticException.
    /// </summary>
    public interface IStoragePool : IStorageObject, IReferencable
    {
        /// <summary>
        /// List of volumes provisioned from a particular storage pool.
        /// </summary>
        IList<IVolume> Volumes { get; }

        /// <summary>
        /// RAID level configuration of a storage pool. Can represent volume groups and thin provisioning pools.
        /// </summary>
        RAIDLevel RAIDLevel { get; }

        String UserLabel { get; }


        /// <summary>
        /// List of Assigned and unassigned DiskDrives.
        /// </summary>
        IList<IDiskDrive> DiskDrives { get; }

        /// <summary>
        /// The Worldwide Name of the Disk Group
        /// </summary>
        WWN WWN { get; }

        /// <summary>
        /// ID of the device.
        /// </summary>
        int ID { get; }

        bool SecurityCapable { get; }
        bool SecurityEnabled { get; }

        /// <summary>
        /// Amount of usable-space in the storage pool divided by the presented capacity
        /// </summary>
        Size TotalCapacity { get; }

        /// <summary>
        /// Amount of space before raided space is taken into account(i.e., RAID5 would be 30% more than raided space)(total capacity of disk drives).
        /// </summary>
        Size UsableCapacity { get; }

        /// <summary>
        /// User available space after raided space is taken into account.
        /// </summary>
        Size FreeCapacity { get; }

        IStatus Status { get; }

        /// <summary>
        /// Specfies that type of storage pool this is - legacy volume group or thinvolumegroup.
        /// </summary>
        StoragePoolType StoragePoolType { get; }

        Size RaidedSpace { get; }

    }

    
}
