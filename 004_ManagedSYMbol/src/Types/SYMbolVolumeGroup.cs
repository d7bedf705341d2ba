/*
 * Wraps a volume group record read from the array as a storage pool and derives its capacity
 * figures from the volumes, free extents and disk drives that belong to it. The constructor copies
 * the fixed fields and picks a volume size adjuster by RAID level, so disk pool (ADAPT) volumes
 * are counted rounded up to the allocation granularity and others as reported. The children and
 * most capacity totals are computed on first read and then cached in fields with no reset shown.
 * DiskPoolSpecificData holds the disk pool extras and reads as empty sizes when the record carries
 * none.
 */
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Type;
using System;
using System.Linq;
using System.Collections.Generic;
using StorageTypeLibrary.Utility;
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using System.ComponentModel;
using DevMgrMethods = devmgr.versioned.symbol.VolumeGroup;
using Storage.Terms.Properties;

namespace ManagedSYMbol.Types
{
    public class SYMbolVolumeGroup : SYMbolStorageObject, IStoragePool
    {
        /// <summary>
        /// Maps a volume's reported capacity to the capacity it is counted as using in this pool;
        /// chosen once in the constructor.
        /// </summary>
        public delegate Size VolumeSizeAdjusterDelegate(Size volumeCapacity);

        private IList<IDiskDrive> _DiskDrives;
        private IList<SYMbolFreeExtent> _FreeExtents;
        private String _GUID;
        private int _ID;
        private RAIDLevel _RAIDLevel;
        private IStatus _Status;
        private String _UserLabel;
        private IList<IVolume> _Volumes;
        private WWN _WWN;

        /// <summary>
        /// The Size caches below stay null until the matching property first computes them; a null
        /// check, not a flag, marks them as unset.
        /// </summary>
        private Size freeCap;
        private devmgr.versioned.symbol.SecurityType securityType;
        private Size totalCap;
        private Size usableCap;
        /// <summary>
        /// Captured once at construction and later used to build the Status object.
        /// </summary>
        private devmgr.versioned.symbol.VolumeGroupState volGrpState;
        private Size _PhysicalCapacity;
        private Size _RaidedSpace;

        #region Constructor
        public SYMbolVolumeGroup(devmgr.versioned.symbol.VolumeGroup volGrp, SYMbolClient client)
            : base(client) 
        {

            // The GUID comes from the group's reference token, so it stays equal to what other
            // objects hold as their parent reference.
            _GUID = SYMbolUtility.RefToGUID(((devmgr.versioned.symbol.SYMbolRef)volGrp.getVolumeGroupRef()).getRefToken());

            _RAIDLevel = new RAIDLevel(getRaidLevelType(volGrp.getRaidLevel().getValue()));
            _UserLabel = SYMbolUtility.UserLabelToString(volGrp.getLabel());
            _WWN = new WWN(volGrp.getWorldWideName());
            _ID = volGrp.getSequenceNum();
            securityType = volGrp.getSecurityType();
            volGrpState = volGrp.getState();            

            // Built even for traditional groups; DiskPoolSpecificData reports empty sizes when the
            // record has no disk pool part.
            DiskPoolData = new DiskPoolSpecificData(volGrp.getVolumeGroupData().getDiskPoolData());

            // Default adjuster passes capacities through unchanged; only an ADAPT group replaces
            // it below.
            VolumeSizeAdjuster = TraditionalVolumeSizeAdjuster;

            // will not happen in SYMbol 6.0
            if (_RAIDLevel.RAIDType == RAIDLevel.RAIDLevelType.ADAPT)
            {
                VolumeSizeAdjuster = DiskPoolVolumeSizeAdjuster;
            }
        }

        // populated from the volume group data
        // holds empty sizes if DiskPool is not supported by the SYMbol version
        private DiskPoolSpecificData DiskPoolData { get; set; }

        private VolumeSizeAdjusterDelegate VolumeSizeAdjuster { get; set; }
        /// <summary>
        /// Turns the numeric RAID level from the array into the library enum; any number not listed
        /// maps to INVALID rather than throwing.
        /// </summary>
        public static RAIDLevel.RAIDLevelType getRaidLevelType(int symbolRAIDLevel)
        {
            switch (symbolRAIDLevel)
            {
                case 0: return RAIDLevel.RAIDLevelType.RAID_0;
                case 1: return RAIDLevel.RAIDLevelType.RAID_1;
                case 3: return RAIDLevel.RAIDLevelType.RAID_3;
                case 5: return RAIDLevel.RAIDLevelType.RAID_5;
                case 6: return RAIDLevel.RAIDLevelType.RAID_6;
                case 7: return RAIDLevel.RAIDLevelType.ADAPT;
                default: return RAIDLevel.RAIDLevelType.INVALID;
            }
        }

        public override string ToString()
        {
            // Used when the group is shown in a list, so it displays the user label.
            return _UserLabel;
        }

        /// <summary>
        /// Changes the user reported size based on raid level
        /// </summary>
        /// <param name="drives">drives of volume group or pool</param>
        /// <param name="raidLevel">raid level of volume group or pool</param>
        /// <returns>adjusted size</returns>
        private static Size AdjustRAIDLevelSize(IList<IDiskDrive> drives, RAIDLevel raidLevel)
        {
            // Every drive counts as the smallest one. Example: four drives of 100 GB under RAID_5
            // give 100 GB × (4 − 1) = 300 GB; under RAID_6 they give 200 GB.
            Size SharedDriveCapacity = drives.Min(drive => drive.TotalCapacity);
            UInt32 NumberOfDrivesInArray = (UInt32)drives.Count;

            switch (raidLevel.RAIDType)
            {
                case RAIDLevel.RAIDLevelType.RAID_0:
                    return new Size(SharedDriveCapacity.Bytes * NumberOfDrivesInArray);
                case RAIDLevel.RAIDLevelType.RAID_1:
                case RAIDLevel.RAIDLevelType.RAID_10:
                    // Mirroring keeps half the raw space; the integer division truncates, so three
                    // 100 GB drives give 150 GB.
                    return new Size(SharedDriveCapacity.Bytes * NumberOfDrivesInArray / 2);
                case RAIDLevel.RAIDLevelType.RAID_3:
                case RAIDLevel.RAIDLevelType.RAID_5:
                    return new Size(SharedDriveCapacity.Bytes * (NumberOfDrivesInArray - 1));
                case RAIDLevel.RAIDLevelType.RAID_6:
                case RAIDLevel.RAIDLevelType.ADAPT:
                    return new Size(SharedDriveCapacity.Bytes * (NumberOfDrivesInArray - 2));
                default:
                    // Unknown levels report one drive's worth of space.
                    return SharedDriveCapacity;
            }
        }

        /// <summary>
        /// For a disk pool the usable space is what its volumes occupy after rounding plus what is
        /// still free, rather than a drive-count formula.
        /// </summary>
        private Size CalculateDiskPoolUsableSpace()
        {
            Size usedSpace = CalcUsedSpace();
            // Each extent is summed as a signed 64-bit value and the total is then cast back to
            // unsigned.
            Size freeSpace = new Size((ulong)FreeExtents.Sum(freeExtent => (Int64)freeExtent.Capacity.Bytes));

            return usedSpace + freeSpace;
        }

        private Size CalculateRaidedSpace()
        {
            // use only drives in volume groups, exclude spares
            IList<IDiskDrive> volumegroup_drives = new List<IDiskDrive>(DiskDrives.Where(drv => !drv.HotSpareDesignated));
            // Hot spares are left out so they do not enlarge the data drive count.
            UInt64 NumberOfDrivesInArray = (UInt64)volumegroup_drives.Count;
            Size SharedDriveCapacity;

            // Uses UsableCapacity rather than TotalCapacity; Min over an empty sequence of UInt64
            // throws, so at least one non-spare drive is required.
            SharedDriveCapacity = new Size(volumegroup_drives.Min(drive => drive.UsableCapacity.Bytes));
            Trace.Debug("Minimum drive size for the volume group {0} is {1}", UserLabel, SharedDriveCapacity);
            
            // Reads the RAIDLevel property, so a RAID_1 group with more than two drives takes the
            // RAID_10 branch; both give the same halved result.
            switch (RAIDLevel.RAIDType)
            {
                case RAIDLevel.RAIDLevelType.RAID_0:
                    return new Size(SharedDriveCapacity.Bytes * NumberOfDrivesInArray);
                case RAIDLevel.RAIDLevelType.RAID_1:
                case RAIDLevel.RAIDLevelType.RAID_10:
                    return new Size(SharedDriveCapacity.Bytes * NumberOfDrivesInArray / 2);
                case RAIDLevel.RAIDLevelType.RAID_3:
                case RAIDLevel.RAIDLevelType.RAID_5:
                    return new Size(SharedDriveCapacity.Bytes * (NumberOfDrivesInArray - 1));
                case RAIDLevel.RAIDLevelType.RAID_6:
                    return new Size(SharedDriveCapacity.Bytes * (NumberOfDrivesInArray - 2));
                case RAIDLevel.RAIDLevelType.ADAPT:
                        // ADAPT ignores the drive formula and sums volumes and free extents
                        // instead.
                        return CalculateDiskPoolUsableSpace();
                default:
                    // Unknown levels report an empty size rather than an estimate.
                    return new Size();
            }
        }

        private Size CalcUsedSpace()
        {
           Size usedSpace = new Size();

            // Only standard volumes count as used space here; each goes through the adjuster so
            // disk pool rounding applies.
            foreach (IVolume vol in Volumes.Where(vol => vol.VolumeType == VolumeType.Standard))
            {
                usedSpace += VolumeSizeAdjuster(vol.Capacity);
            }

            return usedSpace;
        }

        private Size DiskPoolVolumeSizeAdjuster(Size volumeCapacity)
        {
            Size oldSize = volumeCapacity;
            // Zero when no disk pool data was present, which leaves the capacity unchanged.
            UInt64 increment = DiskPoolData.AllocationGranularity.Bytes;
            if (increment != 0)
            {
                UInt64 volumeSizeInBytes = volumeCapacity.Bytes;
                // Rounds up to the next multiple of the granularity. Example: granularity 4 GiB
                // and a 10 GiB volume give remainder 2 GiB, so 2 GiB is added and 12 GiB is
                // counted; an exact 8 GiB volume stays 8 GiB.
                UInt64 remainder = volumeSizeInBytes % increment;
                if (remainder != 0)
                {
                    volumeSizeInBytes += increment - remainder;
                }
                volumeCapacity = new Size(volumeSizeInBytes);
            }

            Trace.Info("DiskPoolVolumeSizeAdjuster {0} -> {1}", oldSize, volumeCapacity);
            return volumeCapacity;
        }

        private Size TraditionalVolumeSizeAdjuster(Size volumeCapacity)
        {
            return volumeCapacity;
        }
        #endregion

        #region IStoragePool Members
        /// <summary>
        /// Property to access the disk drives of this volume group
        /// </summary>
        [Browsable(false)]
        public IList<IDiskDrive> DiskDrives
        {
            get
            {
                // only load the child list when asked for the first time
                if (_DiskDrives == null)
                {
                    // Loaded once from the system-wide drive list with each drive's parent pool as
                    // the selector; later changes to the system are not picked up.
                    _DiskDrives = findChildren<IDiskDrive, IStoragePool>(StorageSystem.DiskDrives, this, drive => drive.ParentStoragePool);
                }
                return _DiskDrives;
            }
        }

        public Size FreeCapacity
        {
            get
            {
                // Summed once from the free extents and cached.
                if (freeCap == null)
                {
                    freeCap = new Size();
                    foreach (SYMbolFreeExtent extent in FreeExtents)
                    {
                        freeCap = freeCap + extent.Capacity;
                    }
                }
                return freeCap;
            }
        }

        /// <summary>
        /// Property to access the free extents of this storage pool.
        /// </summary>
        [Browsable(false)]
        public IList<SYMbolFreeExtent> FreeExtents
        {
            get
            {
                if (_FreeExtents == null)
                {
                    // The cast to the concrete StorageSystem is needed because FreeExtents is read
                    // from that type rather than from the interface.
                    _FreeExtents = findChildren<SYMbolFreeExtent, IStoragePool>(((StorageSystem)StorageSystem).FreeExtents, this, freeExt => freeExt.ParentStoragePool);
                }
                return _FreeExtents;
            }
        }
        public String GUID
        {
            get
            {
                return _GUID;
            }
        }
        public int ID
        {
            get
            {
                return _ID;
            }
        }

        /// <summary>
        /// Raw space of the data drives before any RAID overhead, so it is usually larger than
        /// RaidedSpace.
        /// </summary>
        public Size PhysicalCapacity
        {
            get
            {
                if (_PhysicalCapacity == null)
                {
                    _PhysicalCapacity = new Size();
                    foreach (IDiskDrive drive in DiskDrives)
                    {
                        // skip hot spares
                        if (drive.HotSpareDesignated)
                        {
                            continue;
                        }

                        _PhysicalCapacity += drive.TotalCapacity;
                    }

                }
                return (_PhysicalCapacity);
            }
        }

        public Size RaidedSpace
        {
            get
            {
                if (_RaidedSpace == null)
                {
                    // Computed once; later changes to drives or RAID level are not reflected.
                    _RaidedSpace = CalculateRaidedSpace();
                }
                return (_RaidedSpace);
            }
        }

        public RAIDLevel RAIDLevel
        {
            get
            {
	            // Using N (number) of disks mirrored against each other
                // RAID 1 with more than 2 drives is a RAID 10
                if (_RAIDLevel.RAIDType == RAIDLevel.RAIDLevelType.RAID_1 && DiskDrives.Count > 2)
                {
                    // A new RAIDLevel object is returned on every read in this case; the stored
                    // value still says RAID_1.
                    return new RAIDLevel(RAIDLevel.RAIDLevelType.RAID_10);
                }
                return _RAIDLevel;
            }
        }
        public bool SecurityCapable
        {
            get
            {
                int securityTypeValue = securityType.getValue();

                // 2 = capable, 3 = enabled
                return securityTypeValue == 3 ||
                       securityTypeValue == 2;
            }
        }

        public bool SecurityEnabled
        {
            get
            {
                return securityType.getValue() == 3;
            }
        }

        public IStatus Status
        {
            get
            {
                if (_Status == null)
                {
                    // Built once from the state captured in the constructor and the current
                    // volumes; Cast throws during ToList if any volume does not implement
                    // ISYMbolVolume.
                    _Status = new VolumeGroupStatus(volGrpState, Volumes.Cast<ISYMbolVolume>().ToList());
                }
                return _Status;
            }
        }

        public StoragePoolType StoragePoolType
        {
            get
            {
                // Uses the same ADAPT test as the constructor's adjuster choice, so a DiskPool
                // type always goes with rounded volume sizes.
                if (RAIDLevel.RAIDType == RAIDLevel.RAIDLevelType.ADAPT)
                {
                    return StoragePoolType.DiskPool;
                }
                else
                {
                    return StoragePoolType.TraditionalPool;
                }
            }
        }

        public Size TotalCapacity
        {
            get
            {
                if (totalCap == null)
                {
                    totalCap = new Size();
                    // Thin provisioned volumes are excluded; the others are counted with the
                    // adjuster applied.
                    foreach (IVolume volume in Volumes.Where(vol => vol.VolumeType != VolumeType.ThinProvisioned))
                    {
                        totalCap += VolumeSizeAdjuster(volume.Capacity);
                    }
                    totalCap += FreeCapacity;
                    // The reserved and unusable amounts are empty for traditional groups, so they
                    // add nothing there.
                    totalCap += DiskPoolData.ReconstructionReservedAmount;
                    totalCap += DiskPoolData.UnusableCapacity;

                }
                return totalCap;
            }
        }

        public Size UsableCapacity
        {
            get
            {
                if (usableCap == null)
                {
                    usableCap = new Size();
                    // Unlike TotalCapacity, every volume counts, including thin ones, at its raw
                    // size with no rounding, and no disk pool reserves are added.
                    foreach (IVolume volume in Volumes)
                    {
                        usableCap += volume.Capacity;
                    }
                    usableCap += FreeCapacity;
                }
                return usableCap;
            }
        }

        public String UserLabel
        {
            get
            {
                return _UserLabel;
            }
        }

        /// <summary>
        /// Property to access the Volumes of this volume group.
        /// </summary>
        [Browsable(false)]
        public IList<IVolume> Volumes
        {
            get
            {
                // only load the child list when asked for the first time
                if (_Volumes == null)
                {
                    // Loaded once, like DiskDrives, by matching each system volume's parent
                    // storage pool.
                    _Volumes = findChildren<IVolume, IStoragePool>(StorageSystem.Volumes, this, vol => vol.ParentStoragePool);
                }
                return _Volumes;
            }
        }

        public WWN WWN
        {
            get
            {
                return _WWN;
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds the disk pool figures of a volume group; each getter substitutes an empty Size for a
    /// missing value, so callers never see null.
    /// </summary>
    internal class DiskPoolSpecificData
    {
        internal DiskPoolSpecificData(devmgr.versioned.symbol.DiskPoolData dpData)
        {
            if (dpData == null)
            {
                // A null record leaves all three fields null, and the getters later turn them into
                // empty sizes.
                return;
            }
            _AllocationGranularity = new Size((UInt64)dpData.getAllocGranularity());
            _ReconstructionReservedAmount = new Size((UInt64)dpData.getReconstructionReservedAmt());
            _UnusableCapacity = new Size((UInt64)dpData.getUnusableCapacity());
        }

        internal Size AllocationGranularity
        {
            set { _AllocationGranularity = value; }
            get { if (_AllocationGranularity == null) { _AllocationGranularity = new Size(); } return _AllocationGranularity; }
        }

        internal Size ReconstructionReservedAmount
        {
            set { _ReconstructionReservedAmount = value; }
            get { if (_ReconstructionReservedAmount == null) { _ReconstructionReservedAmount = new Size(); } return _ReconstructionReservedAmount; }
        }

        internal Size UnusableCapacity
        {
            set { _UnusableCapacity = value; }
            get { if (_UnusableCapacity == null) { _UnusableCapacity = new Size(); } return _UnusableCapacity; }
        }

        private Size _AllocationGranularity;
        private Size _ReconstructionReservedAmount;
        private Size _UnusableCapacity;
    }
}
