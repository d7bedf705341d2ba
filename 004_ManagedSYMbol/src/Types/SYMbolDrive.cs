using devmgr.versioned.symbol;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ManagedSYMbol.Client;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;
using Utility;
using ManagedSYMbol.Utility.Types;
using ManagedSYMbol.Utility;

namespace ManagedSYMbol.Types
{
    /// <summary>
    /// Describes one disk drive as a snapshot of the Drive record taken at construction; related
    /// objects are found lazily and cached.
    /// </summary>
    [DefaultProperty("SerialNumber")]
    public class SYMbolDrive :
        SYMbolStorageObject,
        IDiskDrive,
        IResetStatisticsListener
    {
        // maps SYMbol's media types to FDL media types
        private static readonly Dictionary<int, MediaType>
            DRIVE_MEDIATYPE_MAP = new Dictionary<int, MediaType>() 
        {
            { 0 /* allMedia       */, MediaType.ALL     },
            { 2 /* hdd           */, MediaType.HDD     },
            { 3 /* solidState    */, MediaType.SSD     },
            { 1 /* unknownMedia  */, MediaType.UNKNOWN }
        };

        //Fields
        bool _Available;
        HardwareInterface _ControllerInterface;
        BitRate _CurrentInterfaceSpeed;
        SYMbolDriveStatistics _DriveStats;
        DriveStatus _DriveStatus;
        string _FirmwareVersion;
        bool _HasDegradedChannel;
        IDiskDrive _HotSparedForDrive;
        bool _IsHotSpare;
        ILocation _Location;
        LockKey _LockKey;
        DateTime _ManufactureDate;
        string _Manufacturer;
        MediaType _MediaType;
        IStoragePool _ParentStoragePool;
        ITray _ParentTray;
        bool _PathRedundancy;
        HardwareInterface _PhysicalInterface;
        string _ProductID;
        bool _SecurityCapable;
        bool _SecurityEnabled;
        SYMbolReference _SecurityKeyID;
        bool _SecurityKeyValid;
        int _SlotNum;
        int _SpinSpeed;
        SYMbolDriveStatus _Status;
        Size _TotalCapacity;
        string _UID;
        Size _UsableCapacity;
        WWN _WWN;

        SYMbolReference m_DriveHotSparedFor;
        SYMbolReference m_TrayRef;
        SYMbolReference m_VolGrpRef;

        #region Static Methods

        /// <summary>
        /// Maps the controller-side drive type to an interface; any other type gives null.
        /// </summary>
        static HardwareInterface DriveTypeToHWInterface(devmgr.versioned.symbol.DriveType driveType)
        {
            switch (driveType.getValue()) {
                case (int)DriveTypeEnum.DRIVE_TYPE_FIBRE:
                    return HardwareInterface.FC;
                case (int)DriveTypeEnum.DRIVE_TYPE_SAS:
                    return HardwareInterface.SAS;
                case (int)DriveTypeEnum.DRIVE_TYPE_SCSI:
                    return HardwareInterface.SCSI;
                default:
                    return null;
            }
        }

        static string ObtainDriveFWVersion(Drive drive)
        {
            // SATA drives report firmware in their ATA attributes; all other drives use the
            // software version.
            if (drive.getPhyDriveTypeData().getPhyDriveType().getValue() == (sbyte)PhysicalDriveType.PHYSICAL_DRIVE_TYPE_SATA) {
                return drive.getPhyDriveTypeData().getSataDriveAttributes().getAtaDiskFwRevision();
            }
            return drive.getSoftwareVersion();
        }

        static HardwareInterface PhyDriveTypeToHWInterface(PhysicalDriveType driveType)
        {
            switch (driveType.getValue()) {
                case (int)PhysicalDriveType.PHYSICAL_DRIVE_TYPE_FIBRE:
                // File-redundant drives are reported as Fibre Channel.
                case (int)PhysicalDriveType.PHYSICAL_DRIVE_TYPE_FILE_REDUNDANT:
                    return HardwareInterface.FC;
                case (int)PhysicalDriveType.PHYSICAL_DRIVE_TYPE_SAS:
                    return HardwareInterface.SAS;
                case (int)PhysicalDriveType.PHYSICAL_DRIVE_TYPE_SCSI:
                    return HardwareInterface.SCSI;
                case (int)PhysicalDriveType.PHYSICAL_DRIVE_TYPE_SATA:
                    return HardwareInterface.SATA;
                case (int)PhysicalDriveType.PHYSICAL_DRIVE_TYPE_PATA:
                    return HardwareInterface.PATA;
                default:
                    return null;
            }
        }

        #endregion

        bool Offline { get; set; }

        /// <summary>
        /// Public Constructor
        /// </summary>
        /// <param name="drive"></param>
        /// <param name="client"></param>
        public SYMbolDrive(Drive drive, SYMbolClient client)
            : base(client)
        {
            _Manufacturer = drive.getManufacturer();
            this.SerialNumber = drive.getSerialNumber();
            _ManufactureDate = GeneralUtilities.UnixSecondsToDateTime(drive.getManufacturerDate());
            _FirmwareVersion = ObtainDriveFWVersion(drive);
            _ProductID = drive.getProductID();
            // The array reports non-redundant access, so the flag is inverted to give path
            // redundancy.
            _PathRedundancy = !drive.getNonRedundantAccess();
            _SecurityCapable = drive.getFdeCapable();
            _SecurityEnabled = drive.getFdeEnabled();
            _Available = drive.getAvailable();
            _UID = SYMbolUtility.RefToString(drive.getDriveRef().getRefToken());
            m_TrayRef = new SYMbolReference(drive.getPhysicalLocation().getTrayRef().getRefToken());
            _SlotNum = drive.getPhysicalLocation().getSlot();
            _UsableCapacity = new Size((ulong)drive.getUsableCapacity());
            _TotalCapacity = new Size((ulong)drive.getRawCapacity());
            _DriveStatus = drive.getStatus();
            _WWN = new WWN(drive.getWorldWideName());
            if (drive.getCurrentVolumeGroupRef() != null) {
                m_VolGrpRef = new SYMbolReference(drive.getCurrentVolumeGroupRef().getRefToken());
            }
            _SpinSpeed = drive.getSpindleSpeed();
            _CurrentInterfaceSpeed = SYMbolUtility.InterfaceSpeedToBitRate(drive.getCurrentSpeed());
            _ControllerInterface = DriveTypeToHWInterface(drive.getInterfaceType().getDriveType());
            _PhysicalInterface = PhyDriveTypeToHWInterface(drive.getPhyDriveType());
            // An unmapped media code leaves _MediaType at its default value.
            DRIVE_MEDIATYPE_MAP.TryGetValue(drive.getDriveMediaType().getValue(), out _MediaType);
            _SecurityKeyID = new SYMbolReference(drive.getLockKeyID().getRefToken());
            // Treated as valid only when the drive is both security capable and security enabled.
            _SecurityKeyValid = drive.getFdeCapable() && drive.getFdeEnabled();
            ReadWriteAccessible = !drive.getFdeLocked();
            _IsHotSpare = drive.getHotSpare();
            Offline = drive.getOffline();
            // A spared-for reference is always built, so the null check in HotSparedForDrive never
            // skips the lookup.
            m_DriveHotSparedFor = new SYMbolReference(drive.getSparedForDriveRef().getRefToken());
            _HasDegradedChannel = drive.getHasDegradedChannel();
            _Status = new SYMbolDriveStatus(drive);
            _Location = new SYMbolLocation(GetClient(), drive.getPhysicalLocation());
            // Registers this drive so a statistics reset on the client drops its cached
            // statistics.
            GetClient().AddResetStatisticListener(this);
        }

        [Browsable(false)]
        public SYMbolReference ParentTrayRef
        {
            get { return m_TrayRef; }
        }

        /// <summary>
        /// Return true if the drive is active.
        /// </summary>
        /// <returns></returns>
        public bool isActive()
        {
            // Active means online and not failed, unassigned or bypassed; any other status counts
            // as active.
            return !Offline && 
                       (_DriveStatus.getValue() != (int)DriveStatusEnum.DRIVE_STATUS_FAILED &&
                       _DriveStatus.getValue() != (int)DriveStatusEnum.DRIVE_STATUS_UNASSIGNED &&
                       _DriveStatus.getValue() != (int)DriveStatusEnum.DRIVE_STATUS_BYPASSED);
        }

        /// <summary>
        /// Returns true if the drive is assigned to storage pool, 
        /// false if it is unassigned or SYMbol does not know.
        /// </summary>
        public bool Assigned
        {
            // The pool lookup runs here, so an unknown or missing volume group reads as
            // unassigned.
            get { return ParentStoragePool != null; }
        }

        /// <summary>
        /// Returns the availability of the drive.
        /// </summary>
        public bool Available
        {
            get { return _Available; }
        }

        [Browsable(false)]
        public HardwareInterface ControllerInterface
        {
            get { return _ControllerInterface; }
        }

        public BitRate CurrentInterfaceSpeed
        {
            get { return _CurrentInterfaceSpeed; }
        }

        [Browsable(false)]
        public ITray Enclosure
        {
            get {
                if (_ParentTray == null) {
                    // Resolved from the tray reference on first use and cached; a null result is
                    // looked up again on the next read.
                    _ParentTray = this.findParent<ITray>(m_TrayRef, StorageSystem.Trays);
                }
                return _ParentTray;
            }
        }

        /// <summary>
        /// Firmware version.
        /// </summary>
        public string FirmwareVersion
        {
            get { return _FirmwareVersion; }
        }

        /// <summary>
        /// Unique Id of the drive.
        /// </summary>
        public string GUID
        {
            get { return _UID; }
        }

        /// <summary>
        /// Returns true if the drive has a degraded channel.
        /// </summary>
        public bool HasDegradedChannel
        {
            get { return _HasDegradedChannel; }
        }

        /// <summary>
        /// Returns true if the drive is designated as a hot spare, 
        /// false if not, or SYMbol does not know.
        /// </summary>
        public bool HotSpareDesignated
        {
            get { return _IsHotSpare; }
        }

        /// <summary>
        /// Reference to drive that the drive hot-spares for, if any.
        /// May be null.
        /// </summary>
        public IDiskDrive HotSparedForDrive
        {
            get {
                // The lookup is cached only once it returns a drive; a null result is retried on
                // each read.
                if (_HotSparedForDrive == null && (m_DriveHotSparedFor != null)) {
                    _HotSparedForDrive = this.findItem<IDiskDrive>(m_DriveHotSparedFor, StorageSystem.DiskDrives);
                }
                return _HotSparedForDrive;
            }
        }

        /// <summary>
        /// Getter the drive physical location.
        /// Type of storage locationtion varies.
        /// </summary>
        public ILocation Location
        {
            get { return _Location; }
        }

        /// <summary>
        /// Manufacture date of the drive.
        /// </summary>
        public DateTime ManufactureDate
        {
            get { return _ManufactureDate; }
        }

        /// <summary>
        /// Manufacturer's name.
        /// </summary>
        public string Manufacturer
        {
            get { return _Manufacturer; }
        }

        [Browsable(false)]
        public MediaType MediaType
        {
            get { return _MediaType; }
        }

        [Browsable(false)]
        public IStoragePool ParentStoragePool
        {
            get {
                // m_VolGrpRef is null when the drive had no current volume group, and then no
                // lookup is made.
                if (_ParentStoragePool == null && (m_VolGrpRef != null)) {
                    _ParentStoragePool = this.findParent<IStoragePool>(m_VolGrpRef, StorageSystem.VolumeGroups);
                }
                return _ParentStoragePool;
            }
        }

        /// <summary>
        /// Part number.
        /// </summary>
        public string PartNumber
        {
            get { return _ProductID; }
        }

        /// <summary>
        /// Returns true when drive have its path redundancy check, false otherwise.
        /// </summary>
        public bool PathRedundancy
        {
            // Needs both the drive's own redundant access and redundant tray paths; throws if
            // Location or its Tray is null.
            get { return _PathRedundancy && Location.Tray.TrayPathRedundancy; }
        }

        [Browsable(false)]
        public HardwareInterface PhysicalInterface
        {
            get { return _PhysicalInterface; }
        }

        /// <summary>
        /// Product ID.
        /// </summary>
        public string ProductID
        {
            get { return _ProductID; }
        }

        /// <summary>
        /// Returns true if drive is accessible for reading and writing data.
        /// </summary>
        public bool ReadWriteAccessible { get; private set; }


        /// <summary>
        /// Returns true if the drive can take advantage of drive security
        /// </summary>
        public bool SecurityCapable
        {
            get { return _SecurityCapable; }
        }

        /// <summary>
        /// Returns true if the drive security is turned on.
        /// </summary>
        public bool SecurityEnabled
        {
            get { return _SecurityEnabled; }
        }

        public ByteArray SecurityKey
        {
            get {
                // A missing key is replaced by a null lock key, so KeyID never comes from a null
                // object and the lookup is not repeated.
                if (_LockKey == null) {
                    _LockKey = this.findItem<LockKey>(_SecurityKeyID, SYMbolStorageSystem.LockKeys);
                    if (_LockKey == null) {
                        _LockKey = LockKey.CreateNullLockKey();
                    }
                }
                return _LockKey.KeyID;
            }
        }

        /// <summary>
        /// Returns true if the security key is valid.
        /// </summary>
        public bool SecurityKeyValid
        {
            get { return _SecurityKeyValid; }
        }

        /// <summary>
        /// The serial number.
        /// </summary>
        public string SerialNumber { get; private set; }

        /// <summary>
        /// Spindle speed.
        /// </summary>
        public int SpinSpeed
        {
            get { return _SpinSpeed; }
        }

        /// <summary>
        /// Statistics are created on first read and kept until StatisticsResetOccurred clears them.
        /// </summary>
        [LongOperation]
        [Browsable(false)]
        public IDiskDriveStatistics Statistics
        {
            get {
                if (_DriveStats == null) {
                    _DriveStats = new SYMbolDriveStatistics(this);
                }
                return _DriveStats;
            }
        }

        /// <summary>
        /// The most recent known status of the drive.
        /// </summary>
        public IStatus Status
        {
            get { return _Status; }
        }

        /// <summary>
        /// Full capacity which would be available if
        /// all blocks on the drive could be use to store data
        /// </summary>
        public Size TotalCapacity
        {
            get { return _TotalCapacity; }
        }

        /// <summary>
        /// Sum of the sizes of the blocks on the drive
        /// which can be used to store data
        /// </summary>
        public Size UsableCapacity
        {
            get { return _UsableCapacity; }
        }

        /// <summary>
        /// World wide identifier.
        /// </summary>
        public WWN WWN
        {
            get { return _WWN; }
        }

        #region IResetStatisticsListener Members

        public void StatisticsResetOccurred()
        {
            // Clearing the cache makes the next Statistics read build a fresh object after a
            // reset.
            _DriveStats = null;
        }

        #endregion
    }
}
