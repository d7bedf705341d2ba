/*
 * Models the failure list the recovery guru reads. FailureTypeList holds an array of
 * FailureTypeEntry, and each entry is a SYMbolUnion whose RecoveryFailureType value picks which
 * detail record, if any, it carries. The static ARMS table maps each kind to its record type:
 * armType answers the base class from that table, discriminant hands it the kind, and each typed
 * getter calls armFor with the kind or kinds it reads. The other classes are those detail records,
 * small XDREnum code tables, and two further unions, SasPortProviderDevice and
 * SasAttachedDeviceData, which repeat the same table-and-discriminant pattern for SAS ports.
 */
using System;
using System.Collections.Generic;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // What the recovery guru reports: the array's failures, each with the objects it concerns.

    /// <summary>
    /// The failures the array reports, as getRecoveryFailureList returns them.
    /// </summary>
    public class FailureTypeList : XDRStruct
    {
        /// <summary>
        /// Starts as an empty array, so a list that was never set reads as zero failures.
        /// setFailureList keeps the caller's array reference rather than a copy.
        /// </summary>
        private FailureTypeEntry[] failureList = new FailureTypeEntry[0];

        /// <summary>
        /// Leaves failureList as the empty array declared above.
        /// </summary>
        public FailureTypeList()
        {
        }

        /// <summary>
        /// Returns the stored array itself, so changes a caller makes to its elements are changes
        /// to this list.
        /// </summary>
        public virtual FailureTypeEntry[] getFailureList() { return failureList; }
        public virtual void setFailureList(FailureTypeEntry[] value) { failureList = value; }
    }

    /// <summary>
    /// One failure the array reports: its kind, and the object or details that kind carries (kinds with no getter carry nothing).
    /// </summary>
    public class FailureTypeEntry : SYMbolUnion
    {
        /// <summary>
        /// Maps each failure kind that carries data to the type of that data. armType looks kinds
        /// up here and gives null for any kind not listed, such as REC_UNKNOWN_FAILURE (0) or
        /// REC_FAILED_MINIHUB (3). Many kinds share a type; for example, every fan, power supply,
        /// battery and ESM failure kind carries a ComponentRef. Keys must be unique: the collection
        /// initializer calls Dictionary.Add, and a kind listed twice would throw when the class is
        /// first used, making the whole type unusable.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { RecoveryFailureType.REC_FAILED_FAN, typeof(ComponentRef) },
            { RecoveryFailureType.REC_FAILED_POWER_SUPPLY, typeof(ComponentRef) },
            { RecoveryFailureType.REC_FAILED_ESM, typeof(ComponentRef) },
            { RecoveryFailureType.REC_BATTERY_NEAR_EXPIRATION, typeof(ComponentRef) },
            { RecoveryFailureType.REC_FAILED_BATTERY, typeof(ComponentRef) },
            { RecoveryFailureType.REC_NOMINAL_TEMP_EXCEEDED, typeof(ComponentRef) },
            { RecoveryFailureType.REC_MAX_TEMP_EXCEEDED, typeof(ComponentRef) },
            { RecoveryFailureType.REC_UPS_ON_BATTERY, typeof(ComponentRef) },
            { RecoveryFailureType.REC_NON_PREFERRED_PATH, typeof(NotOnPreferredPath) },
            { RecoveryFailureType.REC_DEGRADED_VOLUME, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_FAILED_VOLUME_INTERRUPTED_WRITE, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_FAILED_MODIFYING_VOLUME, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_FAILED_VOLUME, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_VOLUME_HOT_SPARE_IN_USE, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_FAILED_DRIVE, typeof(DriveRef) },
            { RecoveryFailureType.REC_IMPENDING_DRIVE_FAILURE_RISK_HIGH, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_IMPENDING_DRIVE_FAILURE_RISK_MED, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_IMPENDING_DRIVE_FAILURE_RISK_LOW, typeof(DriveRef) },
            { RecoveryFailureType.REC_UNCERTIFIED_DRIVE, typeof(DriveRef) },
            { RecoveryFailureType.REC_OFFLINE_CTL, typeof(ControllerRef) },
            { RecoveryFailureType.REC_PASSIVE_CTL, typeof(ControllerRef) },
            { RecoveryFailureType.REC_ESM_CODE_VERSION_MISMATCH, typeof(ComponentRef) },
            { RecoveryFailureType.REC_LOST_REDUNDANCY_DRIVE, typeof(DriveLostRedundancyFailure) },
            { RecoveryFailureType.REC_LOST_REDUNDANCY_TRAY, typeof(TrayLostRedundancyFailure) },
            { RecoveryFailureType.REC_LOST_REDUNDANCY_ESM, typeof(EsmLostRedundancyFailure) },
            { RecoveryFailureType.REC_TRAYID_MISMATCH, typeof(TrayRef) },
            { RecoveryFailureType.REC_TRAYID_CONFLICT, typeof(TrayRefList) },
            { RecoveryFailureType.REC_FAILED_TRANSCEIVER_MODULE, typeof(ComponentRef) },
            { RecoveryFailureType.REC_CHANNEL_MISWIRE, typeof(ControllerRef) },
            { RecoveryFailureType.REC_REPOSITORY_OVER_THRESHOLD, typeof(LegacyVolRef) },
            { RecoveryFailureType.REC_REPOSITORY_FULL, typeof(FullRepository) },
            { RecoveryFailureType.REC_SNAPSHOT_FAILED, typeof(SnapshotFailure) },
            { RecoveryFailureType.REC_ESM_MISWIRE, typeof(TrayRef) },
            { RecoveryFailureType.REC_RVM_NOT_COMPLIANT, typeof(FeatureState) },
            { RecoveryFailureType.REC_METADATA_OFFLINE, typeof(MetadataOffline) },
            { RecoveryFailureType.REC_MIRROR_DUAL_PRIMARY, typeof(DualMirrorPrimary) },
            { RecoveryFailureType.REC_MIRROR_DUAL_SECONDARY, typeof(DualMirrorSecondary) },
            { RecoveryFailureType.REC_MIRROR_UNSYNCHRONIZED, typeof(MirrorUnsynchronized) },
            { RecoveryFailureType.REC_REMOTE_NO_LUN, typeof(RemoteVolNoLUN) },
            { RecoveryFailureType.REC_REMOTE_NO_ARRAY, typeof(RemoteVolNoArray) },
            { RecoveryFailureType.REC_REMOTE_NO_FABRIC, typeof(RemoteVolNoFabric) },
            { RecoveryFailureType.REC_REMOTE_WWN_CHANGE_FAILED, typeof(RemoteVolWWNChangeFailed) },
            { RecoveryFailureType.REC_FAN_UNKNOWN_STAT, typeof(ComponentRef) },
            { RecoveryFailureType.REC_POWER_SUPPLY_UNKNOWN_STAT, typeof(ComponentRef) },
            { RecoveryFailureType.REC_ESM_UNKNOWN_STAT, typeof(ComponentRef) },
            { RecoveryFailureType.REC_TEMP_SENSOR_UNKNOWN_STAT, typeof(ComponentRef) },
            { RecoveryFailureType.REC_TRANS_MOD_UNKNOWN_STAT, typeof(ComponentRef) },
            { RecoveryFailureType.REC_DRIVE_BYPASSED_SPEED_MISMATCH, typeof(DriveRef) },
            { RecoveryFailureType.REC_DRIVE_BYPASSED_CAUSE_UNKNOWN, typeof(DriveRef) },
            { RecoveryFailureType.REC_REMOVED_ESM, typeof(ComponentRef) },
            { RecoveryFailureType.REC_REMOVED_BATTERY, typeof(ComponentRef) },
            { RecoveryFailureType.REC_VOLCOPY_FAILED, typeof(VolumeCopyRef) },
            { RecoveryFailureType.REC_VOLCOPY_NOT_COMPLIANT, typeof(FeatureState) },
            { RecoveryFailureType.REC_CHANNEL_DEGRADED, typeof(ChannelDegradedFailure) },
            { RecoveryFailureType.REC_UNSUPPORTED_TRAY, typeof(TrayRef) },
            { RecoveryFailureType.REC_SPEED_NEG_ERROR, typeof(SpeedNegError) },
            { RecoveryFailureType.REC_USM_DATABASE_FULL, typeof(UnreadableSectorsError) },
            { RecoveryFailureType.REC_USM_UNREADABLE_SECTORS_EXIST, typeof(UnreadableSectorsError) },
            { RecoveryFailureType.REC_PATH_DEGRADED, typeof(PathDegradedFailure) },
            { RecoveryFailureType.REC_NET_SETUP_ERROR, typeof(ControllerRef) },
            { RecoveryFailureType.REC_MISMATCHED_DRIVE_TYPE, typeof(FeatureState) },
            { RecoveryFailureType.REC_CTL_MISMATCH, typeof(ControllerRef) },
            { RecoveryFailureType.REC_FAILED_DISCRETE_LINE, typeof(ControllerRef) },
            { RecoveryFailureType.REC_CHANNEL_FAILED, typeof(ChannelFailedFailure) },
            { RecoveryFailureType.REC_LINK_SPEED_DETECTION_MISMATCH, typeof(LinkSpeedDetectionError) },
            { RecoveryFailureType.REC_UNCERTIFIED_ESM, typeof(ComponentRef) },
            { RecoveryFailureType.REC_REMOVED_FAN, typeof(ComponentRef) },
            { RecoveryFailureType.REC_REMOVED_POWER_SUPPLY, typeof(ComponentRef) },
            { RecoveryFailureType.REC_REMOVED_TEMP_SENSOR, typeof(ComponentRef) },
            { RecoveryFailureType.REC_REMOVED_ICC_CRU, typeof(ComponentRef) },
            { RecoveryFailureType.REC_REMOVED_SUPPORT_CRU, typeof(ComponentRef) },
            { RecoveryFailureType.REC_FAILED_ICC_CRU, typeof(ComponentRef) },
            { RecoveryFailureType.REC_FAILED_SUPPORT_CRU, typeof(ComponentRef) },
            { RecoveryFailureType.REC_BATTERY_UNKNOWN_STAT, typeof(ComponentRef) },
            { RecoveryFailureType.REC_DRIVE_TRAYS_NOT_GROUPED_TOGETHER, typeof(TrayRefList) },
            { RecoveryFailureType.REC_GOLDKEY_NOT_COMPLIANT, typeof(FeatureState) },
            { RecoveryFailureType.REC_CTL_MISWIRE, typeof(ControllerMiswireError) },
            { RecoveryFailureType.REC_SUPPORT_CRU_NOINPUT, typeof(ComponentRef) },
            { RecoveryFailureType.REC_SUBMODEL_NOT_SUPPORTED, typeof(ControllerRef) },
            { RecoveryFailureType.REC_SUBMODEL_NOT_SET, typeof(ControllerRef) },
            { RecoveryFailureType.REC_SUBMODEL_MISMATCH, typeof(ControllerRef) },
            { RecoveryFailureType.REC_BATTERY_CONFIG_MISMATCH, typeof(ComponentRef) },
            { RecoveryFailureType.REC_ESM_HARDWARE_MISMATCH, typeof(TrayRef) },
            { RecoveryFailureType.REC_HOST_BOARD_FAULT, typeof(ComponentRef) },
            { RecoveryFailureType.REC_FAILED_HOST_IO_CARD, typeof(ComponentRef) },
            { RecoveryFailureType.REC_REPLACED_DRIVE_WRONG_TYPE, typeof(DriveRef) },
            { RecoveryFailureType.REC_REDUNDANT_PS_REQUIRED, typeof(ComponentRef) },
            { RecoveryFailureType.REC_DRIVE_TRAYS_NOT_COMPLIANT, typeof(FeatureState) },
            { RecoveryFailureType.REC_SAS_PORT_MISWIRED, typeof(SasPort) },
            { RecoveryFailureType.REC_SAS_PORT_DEGRADED, typeof(SasPort) },
            { RecoveryFailureType.REC_SAS_PORT_FAILED, typeof(SasPort) },
            { RecoveryFailureType.REC_SAS_PHY_DISABLED_LOCAL_WIDE_PORT_DEGRADED, typeof(SasPort) },
            { RecoveryFailureType.REC_SAS_PHY_DISABLED_SHARED_WIDE_PORT_DEGRADED, typeof(SasPort) },
            { RecoveryFailureType.REC_CORRUPT_VPD_EEPROM, typeof(TrayRef) },
            { RecoveryFailureType.REC_FAILED_I2C_BUS, typeof(ControllerRef) },
            { RecoveryFailureType.REC_ENCLOSURE_MISCONFIGURED, typeof(TrayRef) },
            { RecoveryFailureType.REC_DRIVE_BYPASSED_SINGLE_PORT, typeof(DriveRef) },
            { RecoveryFailureType.REC_ESM_FACTORY_DEFAULTS_MISMATCH, typeof(TrayRef) },
            { RecoveryFailureType.REC_HOST_BOARD_UNKNOWN_STAT, typeof(ComponentRef) },
            { RecoveryFailureType.REC_BATTERY_WARN, typeof(ComponentRef) },
            { RecoveryFailureType.REC_VOLUME_GROUP_PARTIALLY_COMPLETE, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_VOLUME_GROUP_INCOMPLETE, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_VOLUME_GROUP_MISSING, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_HOTSPARE_DRIVE_MISSING, typeof(DriveRef) },
            { RecoveryFailureType.REC_DRIVE_INCOMPATIBLE_UPREV_DACSTORE, typeof(DriveRef) },
            { RecoveryFailureType.REC_DRIVE_INCOMPATIBLE_DOWNREV_DACSTORE, typeof(DriveRef) },
            { RecoveryFailureType.REC_ICC_CRU_UNKNOWN_STAT, typeof(ComponentRef) },
            { RecoveryFailureType.REC_SUPPORT_CRU_UNKNOWN_STAT, typeof(ComponentRef) },
            { RecoveryFailureType.REC_DRIVE_INCOMPATIBLE_SECTOR_SIZE, typeof(DriveRef) },
            { RecoveryFailureType.REC_UNSUPPORTED_CACHE_MEMORY_SIZE, typeof(ControllerRef) },
            { RecoveryFailureType.REC_DEDICATED_MIRROR_CHANNEL_FAILED, typeof(ControllerRef) },
            { RecoveryFailureType.REC_ALT_CTLR_BOARD_ID_UNREADABLE, typeof(ControllerRef) },
            { RecoveryFailureType.REC_CACHE_BACKUP_DEVICE_FAILED, typeof(ComponentRef) },
            { RecoveryFailureType.REC_CACHE_BACKUP_DEVICE_WRITE_PROTECTED, typeof(ComponentRef) },
            { RecoveryFailureType.REC_CACHE_BACKUP_DEVICE_INSUFFICIENT_CAPACITY, typeof(ControllerRef) },
            { RecoveryFailureType.REC_EXPIRED_BATTERY, typeof(ComponentRef) },
            { RecoveryFailureType.REC_PROC_MEM_TOO_SMALL_FOR_CACHE, typeof(ControllerRef) },
            { RecoveryFailureType.REC_INVALID_HOST_TYPE_INDEX, typeof(HostRef) },
            { RecoveryFailureType.REC_REMOVED_CONTROLLER, typeof(ControllerRef) },
            { RecoveryFailureType.REC_LD_FW_VERSION_MISMATCH, typeof(LdFwVersionMismatch) },
            { RecoveryFailureType.REC_MIXED_DRIVE_ENCLOSURE_MISWIRE, typeof(MiswiredDriveChannelList[]) },
            { RecoveryFailureType.REC_REPLACED_INSUFFICIENT_DRIVE_CAPACITY, typeof(DriveRef) },
            { RecoveryFailureType.REC_DRAWER_FAILED, typeof(ComponentRef) },
            { RecoveryFailureType.REC_DRAWER_OPENED, typeof(ComponentRef) },
            { RecoveryFailureType.REC_SSD_AT_END_OF_LIFE, typeof(DriveRef) },
            { RecoveryFailureType.REC_FIBRE_TRUNK_MISWIRE, typeof(FibreTrunkMiswire) },
            { RecoveryFailureType.REC_FIBRE_TRUNK_INCOMPATIBLE_ESM, typeof(ComponentRef) },
            { RecoveryFailureType.REC_INVALID_POWER_SUPPLY, typeof(ComponentRef) },
            { RecoveryFailureType.REC_ENCLOSURE_THERMAL_SHUTDOWN, typeof(TrayRef) },
            { RecoveryFailureType.REC_DRIVE_UNSUPPORTED_PROTOCOL_CONNECTION, typeof(DriveRef) },
            { RecoveryFailureType.REC_FAILED_TWI_BUS, typeof(TrayRef) },
            { RecoveryFailureType.REC_MISMATCHED_MIDPLANE_EEPROMS, typeof(TrayRef) },
            { RecoveryFailureType.REC_DRIVE_UNSUPPORTED_CAPACITY, typeof(DriveRef) },
            { RecoveryFailureType.REC_EVAL_EXPIRATION_IMMINENT, typeof(FeatureRef) },
            { RecoveryFailureType.REC_CACHE_DATA_LOSS, typeof(ControllerVolumeList) },
            { RecoveryFailureType.REC_BASE_CONTROLLER_DIAG_FAILED, typeof(ControllerRef) },
            { RecoveryFailureType.REC_FEATURE_OUT_OF_COMPLIANCE, typeof(FeatureRef) },
            { RecoveryFailureType.REC_DRIVE_INCOMPATIBLE_PI_TYPE, typeof(DriveRef) },
            { RecoveryFailureType.REC_DRAWER_DEGRADED, typeof(ComponentRef) },
            { RecoveryFailureType.REC_OFFLINE_CTL_IOC_FAIL, typeof(ControllerRef) },
            { RecoveryFailureType.REC_IOC_DIAG_FAIL, typeof(ControllerRef) },
            { RecoveryFailureType.REC_DRAWER_INVALID, typeof(ComponentRef) },
            { RecoveryFailureType.REC_DRAWER_REMOVED, typeof(ComponentRef) },
            { RecoveryFailureType.REC_DRIVE_UNSUPPORTED_INTERPOSER_FW_VERSION, typeof(DriveRef) },
            { RecoveryFailureType.REC_SNAPSHOT_ROLLBACK_PAUSED, typeof(SnapshotRef) },
            { RecoveryFailureType.REC_PIT_ROLLBACK_PAUSED, typeof(PITGroupRef) },
            { RecoveryFailureType.REC_PIT_GROUP_OVER_WARN_THRESHOLD, typeof(PITGroupRef) },
            { RecoveryFailureType.REC_PIT_VIEW_OVER_WARN_THRESHOLD, typeof(PITViewRef) },
            { RecoveryFailureType.REC_PIT_GROUP_REPOSITORY_FULL, typeof(PITGroupRef) },
            { RecoveryFailureType.REC_PIT_VIEW_REPOSITORY_FULL, typeof(PITViewRef) },
            { RecoveryFailureType.REC_PIT_GROUP_FAILED, typeof(PITGroupRef) },
            { RecoveryFailureType.REC_PIT_VIEW_FAILED, typeof(PITViewRef) },
            { RecoveryFailureType.REC_PIT_PURGED, typeof(PITRef) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_GROUP_DEGRADED, typeof(AsyncMirrorGroupFaultIndication) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_FAILED, typeof(AsyncMirrorGroupMemberRef) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_SYNC_INTERVAL_EXCEEDED, typeof(AsyncMirrorGroupFaultIndication) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_REPOSITORY_OVER_THRESHOLD, typeof(AsyncMirrorGroupMemberFaultIndication) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_GROUP_ROLE_CONFLICT, typeof(AsyncMirrorGroupRef) },
            { RecoveryFailureType.REC_VOLUME_GROUP_SECURITY_INCOMPATIBLE, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_GROUP_ORPHAN, typeof(AsyncMirrorGroupRef) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_MEMBER_ORPHAN, typeof(AsyncMirrorGroupMemberRef) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_RECOVERY_POINT_LOST, typeof(AsyncMirrorGroupRef) },
            { RecoveryFailureType.REC_DISK_POOL_RECONSTRUCTION, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_DISK_POOL_UTILIZATION_WARNING, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_DISK_POOL_UTILIZATION_CRITICAL, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_PIT_GROUP_PENDING_CREATE_FAILED, typeof(PITGroupRef) },
            { RecoveryFailureType.REC_PIT_CONSISTENCY_GROUP_PENDING_CREATE_FAILED, typeof(PITConsistencyGroupRef) },
            { RecoveryFailureType.REC_THIN_VOLUME_OVER_THRESHOLD, typeof(ThinVolumeRef) },
            { RecoveryFailureType.REC_THIN_VOLUME_REPOSITORY_FULL, typeof(ThinVolumeRef) },
            { RecoveryFailureType.REC_THIN_VOLUME_FAILED, typeof(ThinVolumeRef) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_SECONDARY_REPOSITORY_FULL, typeof(AsyncMirrorGroupMemberRef) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_GROUP_SUSPENDED, typeof(AsyncMirrorGroupRef) },
            { RecoveryFailureType.REC_DATABASE_METADATA, typeof(DatabaseMetadata) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_PRIMARY_REPOSITORY_FULL, typeof(AsyncMirrorGroupMemberFaultIndication) },
            { RecoveryFailureType.REC_SATA_SCT_COMMAND_UNSUPPORTED, typeof(DriveRef) },
            { RecoveryFailureType.REC_DISK_POOL_CAPACITY_DEPLETED, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_FLASH_CACHE_NON_OPTIMAL_DRIVES, typeof(FlashCacheNonOptimalDrives) },
            { RecoveryFailureType.REC_NATIVE_SATA_INCOMPATIBLE_NVSRAM, typeof(ControllerRef) },
            { RecoveryFailureType.REC_DISK_POOL_DRIVE_FAILURE, typeof(VolumeGroupRef) },
            { RecoveryFailureType.REC_DISK_POOL_INSUFFICIENT_MEMORY, typeof(ControllerRef) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_INCOMPLETE_MEMBER_ORPHAN, typeof(AsyncMirrorGroupIncompleteMemberRef) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_GROUP_PAUSED_ALT_STATE, typeof(AsyncMirrorGroupRef) },
            { RecoveryFailureType.REC_ASYNC_MIRROR_GROUP_PAUSED_ROLE_CHANGE, typeof(AsyncMirrorGroupRef) },
            { RecoveryFailureType.REC_DRIVE_EMULATION_INCOMPATIBLE_ALIGNMENT, typeof(DriveRef) },
            { RecoveryFailureType.REC_EXTERNAL_REDUNDANCY_LOST, typeof(ExternalRedundancyFailure) },
            { RecoveryFailureType.REC_MIRROR_WRITE_MODE_INCONSISTENT, typeof(MirrorProxyRef) },
            { RecoveryFailureType.REC_SAS_PORT_MISWIRED_HOST, typeof(SasPort) },
            { RecoveryFailureType.REC_SAS_PORT_MISWIRED_CROSS, typeof(SasPort) },
            { RecoveryFailureType.REC_SAS_PORT_MISWIRED_LOOP, typeof(SasPort) },
        };

        /// <summary>
        /// The kind of this entry. It starts as a fresh RecoveryFailureType and is what
        /// discriminant returns, so its value decides which ARMS entry applies.
        /// </summary>
        private RecoveryFailureType recFailureType = new RecoveryFailureType();

        /// <summary>
        /// Leaves the kind as the fresh object from the field initializer; no arm is set here.
        /// </summary>
        public FailureTypeEntry()
        {
        }

        /// <summary>
        /// Returns the field object itself, not a copy, so after setRecFailureType replaces it this
        /// method reports the new kind.
        /// </summary>
        protected override XDREnum discriminant() { return recFailureType; }
        /// <summary>
        /// Worked example: armType(RecoveryFailureType.REC_FAILED_DRIVE), which is 23, finds
        /// DriveRef. armType(RecoveryFailureType.REC_FAILED_MINIHUB), which is 3, finds nothing and
        /// returns null, as does a number with no constant at all, such as 11.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual RecoveryFailureType getRecFailureType() { return recFailureType; }
        /// <summary>
        /// Replaces only the kind object; the stored arm is not touched, so setting a new kind does
        /// not by itself supply data that matches it.
        /// </summary>
        public virtual void setRecFailureType(RecoveryFailureType value) { recFailureType = value; }
        /// <summary>
        /// Each getter from here on passes armFor the kind it reads and names the type that ARMS
        /// lists for that kind. This one reads REC_FAILED_FAN (1) as a ComponentRef.
        /// </summary>
        public virtual ComponentRef getFanFail() { return armFor<ComponentRef>(RecoveryFailureType.REC_FAILED_FAN); }
        /// <summary>
        /// Power supply and ESM failures carry the same ComponentRef type as fans.
        /// </summary>
        public virtual ComponentRef getPowerSupplyFail() { return armFor<ComponentRef>(RecoveryFailureType.REC_FAILED_POWER_SUPPLY); }
        public virtual ComponentRef getEsmFail() { return armFor<ComponentRef>(RecoveryFailureType.REC_FAILED_ESM); }
        /// <summary>
        /// Reads REC_BATTERY_NEAR_EXPIRATION (5). REC_BATTERY_WARN (176) is a different kind with
        /// its own getter, getBatteryCapacityWarn.
        /// </summary>
        public virtual ComponentRef getBatteryWarn() { return armFor<ComponentRef>(RecoveryFailureType.REC_BATTERY_NEAR_EXPIRATION); }
        public virtual ComponentRef getBatteryFail() { return armFor<ComponentRef>(RecoveryFailureType.REC_FAILED_BATTERY); }
        /// <summary>
        /// The nominal and maximum temperature kinds (7 and 8) both carry a ComponentRef, like the
        /// fan kinds.
        /// </summary>
        public virtual ComponentRef getNominalTempWarn() { return armFor<ComponentRef>(RecoveryFailureType.REC_NOMINAL_TEMP_EXCEEDED); }
        public virtual ComponentRef getMaxTempWarn() { return armFor<ComponentRef>(RecoveryFailureType.REC_MAX_TEMP_EXCEEDED); }
        /// <summary>
        /// REC_UPS_ON_BATTERY (9) also carries a ComponentRef, which ends the run of component
        /// kinds that starts at 1.
        /// </summary>
        public virtual ComponentRef getUpsOnBattery() { return armFor<ComponentRef>(RecoveryFailureType.REC_UPS_ON_BATTERY); }
        /// <summary>
        /// The first kind whose data is a composite record: a NotOnPreferredPath holding the
        /// preferred owner and the volumes, rather than a single reference.
        /// </summary>
        public virtual NotOnPreferredPath getNonPreferredPath() { return armFor<NotOnPreferredPath>(RecoveryFailureType.REC_NON_PREFERRED_PATH); }
        /// <summary>
        /// The volume kinds with getters, 13, 14, 15, 17 and 21, all carry a VolumeGroupRef, not a
        /// volume reference.
        /// </summary>
        public virtual VolumeGroupRef getVolDegraded() { return armFor<VolumeGroupRef>(RecoveryFailureType.REC_DEGRADED_VOLUME); }
        public virtual VolumeGroupRef getVolFailInterruptedWrite()
        {
            // Reads REC_FAILED_VOLUME_INTERRUPTED_WRITE (14).
            return armFor<VolumeGroupRef>(RecoveryFailureType.REC_FAILED_VOLUME_INTERRUPTED_WRITE);
        }
        /// <summary>
        /// REC_FAILED_MODIFYING_VOLUME (15) has a getter, but REC_FAILED_MODIFYING_MULTI_RAID (16)
        /// is not in ARMS, so an entry of that kind has no arm type.
        /// </summary>
        public virtual VolumeGroupRef getVolFailDuringModify() { return armFor<VolumeGroupRef>(RecoveryFailureType.REC_FAILED_MODIFYING_VOLUME); }
        /// <summary>
        /// REC_FAILED_VOLUME (17) maps to VolumeGroupRef, while REC_FAILED_VOLUME_MULTI_RAID (18),
        /// REC_IMPAIRED_VOLUME (19) and REC_FAILED_VOLUME_AWAITING_INIT (20) have no ARMS entry.
        /// </summary>
        public virtual VolumeGroupRef getVolFail() { return armFor<VolumeGroupRef>(RecoveryFailureType.REC_FAILED_VOLUME); }
        /// <summary>
        /// REC_VOLUME_HOT_SPARE_IN_USE (21) carries the VolumeGroupRef, not a reference to the
        /// spare drive.
        /// </summary>
        public virtual VolumeGroupRef getVolHotSpareInUse() { return armFor<VolumeGroupRef>(RecoveryFailureType.REC_VOLUME_HOT_SPARE_IN_USE); }
        /// <summary>
        /// REC_FAILED_DRIVE (23) carries a DriveRef; 22 has no constant, so the failed-drive kind
        /// does not follow 21 directly.
        /// </summary>
        public virtual DriveRef getDriveFail() { return armFor<DriveRef>(RecoveryFailureType.REC_FAILED_DRIVE); }
        /// <summary>
        /// The high-risk impending failure kind carries a VolumeGroupRef, as does the medium one
        /// below; the low-risk kind is the one that carries a DriveRef.
        /// </summary>
        public virtual VolumeGroupRef getDriveFailImpendingHigh()
        {
            return armFor<VolumeGroupRef>(RecoveryFailureType.REC_IMPENDING_DRIVE_FAILURE_RISK_HIGH);
        }
        public virtual VolumeGroupRef getDriveFailImpendingMed()
        {
            return armFor<VolumeGroupRef>(RecoveryFailureType.REC_IMPENDING_DRIVE_FAILURE_RISK_MED);
        }
        /// <summary>
        /// Same family as the two getters above, but typed DriveRef to match the ARMS entry for
        /// REC_IMPENDING_DRIVE_FAILURE_RISK_LOW (26).
        /// </summary>
        public virtual DriveRef getDriveFailImpendingLow() { return armFor<DriveRef>(RecoveryFailureType.REC_IMPENDING_DRIVE_FAILURE_RISK_LOW); }
        /// <summary>
        /// REC_UNCERTIFIED_DRIVE (27) carries the drive's DriveRef.
        /// </summary>
        public virtual DriveRef getDriveUncertified() { return armFor<DriveRef>(RecoveryFailureType.REC_UNCERTIFIED_DRIVE); }
        /// <summary>
        /// Offline and passive controller kinds (28 and 29) carry a ControllerRef.
        /// </summary>
        public virtual ControllerRef getOfflineCtl() { return armFor<ControllerRef>(RecoveryFailureType.REC_OFFLINE_CTL); }
        public virtual ControllerRef getPassiveCtl() { return armFor<ControllerRef>(RecoveryFailureType.REC_PASSIVE_CTL); }
        /// <summary>
        /// Reads REC_ESM_CODE_VERSION_MISMATCH (31); the getter name says tray, but the kind and
        /// its ComponentRef come from the ESM entry in ARMS.
        /// </summary>
        public virtual ComponentRef getTrayCodeMismatch() { return armFor<ComponentRef>(RecoveryFailureType.REC_ESM_CODE_VERSION_MISMATCH); }
        /// <summary>
        /// The three lost-redundancy kinds (32 to 34) each have their own record, which pairs the
        /// object with a working channel number.
        /// </summary>
        public virtual DriveLostRedundancyFailure getDriveRedundancyFailure()
        {
            return armFor<DriveLostRedundancyFailure>(RecoveryFailureType.REC_LOST_REDUNDANCY_DRIVE);
        }
        public virtual TrayLostRedundancyFailure getTrayRedundancyFailure()
        {
            return armFor<TrayLostRedundancyFailure>(RecoveryFailureType.REC_LOST_REDUNDANCY_TRAY);
        }
        public virtual EsmLostRedundancyFailure getEsmRedundancyFailure()
        {
            return armFor<EsmLostRedundancyFailure>(RecoveryFailureType.REC_LOST_REDUNDANCY_ESM);
        }
        /// <summary>
        /// REC_TRAYID_MISMATCH carries one TrayRef, while REC_TRAYID_CONFLICT below carries a
        /// TrayRefList instead.
        /// </summary>
        public virtual TrayRef getTrayIDMismatch() { return armFor<TrayRef>(RecoveryFailureType.REC_TRAYID_MISMATCH); }
        public virtual TrayRefList getTrayIDConflicts() { return armFor<TrayRefList>(RecoveryFailureType.REC_TRAYID_CONFLICT); }
        /// <summary>
        /// REC_FAILED_TRANSCEIVER_MODULE (37) carries a ComponentRef like the other part failures.
        /// </summary>
        public virtual ComponentRef getTransceiverModuleFailed() { return armFor<ComponentRef>(RecoveryFailureType.REC_FAILED_TRANSCEIVER_MODULE); }
        /// <summary>
        /// REC_CHANNEL_MISWIRE (38) carries a ControllerRef, while REC_CTL_MISWIRE (96) further
        /// down carries a ControllerMiswireError with a port list.
        /// </summary>
        public virtual ControllerRef getChanMiswire() { return armFor<ControllerRef>(RecoveryFailureType.REC_CHANNEL_MISWIRE); }
        /// <summary>
        /// The legacy repository kinds: over threshold gives the repository as a LegacyVolRef,
        /// while full gives a FullRepository that adds the full policy.
        /// </summary>
        public virtual LegacyVolRef getRepositoryOverThreshold() { return armFor<LegacyVolRef>(RecoveryFailureType.REC_REPOSITORY_OVER_THRESHOLD); }
        public virtual FullRepository getRepositoryFull() { return armFor<FullRepository>(RecoveryFailureType.REC_REPOSITORY_FULL); }
        /// <summary>
        /// Its SnapshotFailure holds both the snapshot and its repository volume.
        /// </summary>
        public virtual SnapshotFailure getSnapFail() { return armFor<SnapshotFailure>(RecoveryFailureType.REC_SNAPSHOT_FAILED); }
        /// <summary>
        /// REC_ESM_MISWIRE (46) carries a TrayRef, even though the kind names an ESM.
        /// </summary>
        public virtual TrayRef getEsmMiswire() { return armFor<TrayRef>(RecoveryFailureType.REC_ESM_MISWIRE); }
        /// <summary>
        /// Five compliance kinds carry a FeatureState: 49, 70, 78, 93 and 109. Others such as
        /// REC_PARTITIONS_NOT_COMPLIANT (30) and REC_SNAPSHOT_NOT_COMPLIANT (48) have no ARMS
        /// entry.
        /// </summary>
        public virtual FeatureState getRvmFeature() { return armFor<FeatureState>(RecoveryFailureType.REC_RVM_NOT_COMPLIANT); }
        /// <summary>
        /// Carries the repository as a MetadataVolRef inside MetadataOffline.
        /// </summary>
        public virtual MetadataOffline getMetadataOffline() { return armFor<MetadataOffline>(RecoveryFailureType.REC_METADATA_OFFLINE); }
        /// <summary>
        /// The three mirror kinds (51 to 53) each wrap one MirrorProxyRef in a record of their own
        /// type, so each getter's return type differs even though the records hold the same field.
        /// </summary>
        public virtual DualMirrorPrimary getDualMirrorPrimary() { return armFor<DualMirrorPrimary>(RecoveryFailureType.REC_MIRROR_DUAL_PRIMARY); }
        public virtual DualMirrorSecondary getDualMirrorSecondary()
        {
            return armFor<DualMirrorSecondary>(RecoveryFailureType.REC_MIRROR_DUAL_SECONDARY);
        }
        public virtual MirrorUnsynchronized getMirrorUnsynchronized()
        {
            return armFor<MirrorUnsynchronized>(RecoveryFailureType.REC_MIRROR_UNSYNCHRONIZED);
        }
        /// <summary>
        /// The four remote-volume kinds (54 to 57) likewise each wrap one RemoteVolRef in a
        /// distinct record type.
        /// </summary>
        public virtual RemoteVolNoLUN getRemoteVolNoLUN() { return armFor<RemoteVolNoLUN>(RecoveryFailureType.REC_REMOTE_NO_LUN); }
        public virtual RemoteVolNoArray getRemoteVolNoArray() { return armFor<RemoteVolNoArray>(RecoveryFailureType.REC_REMOTE_NO_ARRAY); }
        public virtual RemoteVolNoFabric getRemoteVolNoFabric() { return armFor<RemoteVolNoFabric>(RecoveryFailureType.REC_REMOTE_NO_FABRIC); }
        public virtual RemoteVolWWNChangeFailed getRemoteVolWWNChangeFailed()
        {
            return armFor<RemoteVolWWNChangeFailed>(RecoveryFailureType.REC_REMOTE_WWN_CHANGE_FAILED);
        }
        /// <summary>
        /// The unknown-status kinds from 58 to 62 all carry a ComponentRef of the part concerned.
        /// </summary>
        public virtual ComponentRef getFanStatUnknown() { return armFor<ComponentRef>(RecoveryFailureType.REC_FAN_UNKNOWN_STAT); }
        public virtual ComponentRef getPowerSupplyStatUnknown() { return armFor<ComponentRef>(RecoveryFailureType.REC_POWER_SUPPLY_UNKNOWN_STAT); }
        public virtual ComponentRef getEsmStatUnknown() { return armFor<ComponentRef>(RecoveryFailureType.REC_ESM_UNKNOWN_STAT); }
        public virtual ComponentRef getTempSensorStatUnknown() { return armFor<ComponentRef>(RecoveryFailureType.REC_TEMP_SENSOR_UNKNOWN_STAT); }
        public virtual ComponentRef getTransceiverModuleStatUnknown() { return armFor<ComponentRef>(RecoveryFailureType.REC_TRANS_MOD_UNKNOWN_STAT); }
        /// <summary>
        /// Both bypassed-drive kinds (63 and 64) carry a DriveRef; REC_MINIHUB_SPEED_MISMATCH (65),
        /// which follows them, has no ARMS entry.
        /// </summary>
        public virtual DriveRef getSpeedMismatchDrive() { return armFor<DriveRef>(RecoveryFailureType.REC_DRIVE_BYPASSED_SPEED_MISMATCH); }
        public virtual DriveRef getDrvBypassCauseUnknown() { return armFor<DriveRef>(RecoveryFailureType.REC_DRIVE_BYPASSED_CAUSE_UNKNOWN); }
        /// <summary>
        /// Removed ESM (66) and removed battery (67) carry a ComponentRef;
        /// REC_NON_FRU_REMOVED_BATTERY (68) is not mapped.
        /// </summary>
        public virtual ComponentRef getEsmRemoved() { return armFor<ComponentRef>(RecoveryFailureType.REC_REMOVED_ESM); }
        public virtual ComponentRef getBatteryRemoved() { return armFor<ComponentRef>(RecoveryFailureType.REC_REMOVED_BATTERY); }
        /// <summary>
        /// A failed volume copy is named by its VolumeCopyRef; no other kind uses that type.
        /// </summary>
        public virtual VolumeCopyRef getFailedVolumeCopy() { return armFor<VolumeCopyRef>(RecoveryFailureType.REC_VOLCOPY_FAILED); }
        public virtual FeatureState getVolcopyFeature() { return armFor<FeatureState>(RecoveryFailureType.REC_VOLCOPY_NOT_COMPLIANT); }
        /// <summary>
        /// Degraded channels come as a list of channel numbers in ChannelDegradedFailure; failed
        /// channels use the separate ChannelFailedFailure further down.
        /// </summary>
        public virtual ChannelDegradedFailure getChannelDegradedFailure()
        {
            return armFor<ChannelDegradedFailure>(RecoveryFailureType.REC_CHANNEL_DEGRADED);
        }
        /// <summary>
        /// REC_UNSUPPORTED_TRAY (72) carries a TrayRef.
        /// </summary>
        public virtual TrayRef getUnsupportedTray() { return armFor<TrayRef>(RecoveryFailureType.REC_UNSUPPORTED_TRAY); }
        /// <summary>
        /// SpeedNegError pairs the controller with one channel number.
        /// </summary>
        public virtual SpeedNegError getSpeedNegError() { return armFor<SpeedNegError>(RecoveryFailureType.REC_SPEED_NEG_ERROR); }
        /// <summary>
        /// Both unreadable-sector kinds (74 and 75) share the UnreadableSectorsError record, each
        /// through its own getter.
        /// </summary>
        public virtual UnreadableSectorsError getUsmDbFullError()
        {
            return armFor<UnreadableSectorsError>(RecoveryFailureType.REC_USM_DATABASE_FULL);
        }
        public virtual UnreadableSectorsError getUsmExistError()
        {
            return armFor<UnreadableSectorsError>(RecoveryFailureType.REC_USM_UNREADABLE_SECTORS_EXIST);
        }
        /// <summary>
        /// PathDegradedFailure lists, for each degraded channel, the drives on it.
        /// </summary>
        public virtual PathDegradedFailure getPathDegradedFailure() { return armFor<PathDegradedFailure>(RecoveryFailureType.REC_PATH_DEGRADED); }
        /// <summary>
        /// Network setup error, controller mismatch and discrete line failure (77, 79 and 80) all
        /// carry a ControllerRef.
        /// </summary>
        public virtual ControllerRef getNetworkSetupError() { return armFor<ControllerRef>(RecoveryFailureType.REC_NET_SETUP_ERROR); }
        public virtual FeatureState getMixeddrivetypesFeature() { return armFor<FeatureState>(RecoveryFailureType.REC_MISMATCHED_DRIVE_TYPE); }
        public virtual ControllerRef getCtlMismatch() { return armFor<ControllerRef>(RecoveryFailureType.REC_CTL_MISMATCH); }
        public virtual ControllerRef getDiscreteLineFail() { return armFor<ControllerRef>(RecoveryFailureType.REC_FAILED_DISCRETE_LINE); }
        /// <summary>
        /// Failed channels arrive as a ChannelFailedFailure holding an int array, separate from the
        /// degraded-channel record above.
        /// </summary>
        public virtual ChannelFailedFailure getChannelFailedFailure() { return armFor<ChannelFailedFailure>(RecoveryFailureType.REC_CHANNEL_FAILED); }
        /// <summary>
        /// Carries the most detailed port record in this class: LinkSpeedDetectionError holds
        /// channel, port, connector and speed details.
        /// </summary>
        public virtual LinkSpeedDetectionError getLinkSpeedDetectionError()
        {
            return armFor<LinkSpeedDetectionError>(RecoveryFailureType.REC_LINK_SPEED_DETECTION_MISMATCH);
        }
        /// <summary>
        /// The kinds from REC_UNCERTIFIED_ESM (83) down to REC_BATTERY_UNKNOWN_STAT (91), covering
        /// uncertified, removed, failed and unknown parts, all carry a ComponentRef.
        /// </summary>
        public virtual ComponentRef getEsmUncertified() { return armFor<ComponentRef>(RecoveryFailureType.REC_UNCERTIFIED_ESM); }
        public virtual ComponentRef getFanRemoved() { return armFor<ComponentRef>(RecoveryFailureType.REC_REMOVED_FAN); }
        public virtual ComponentRef getPowerSupplyRemoved() { return armFor<ComponentRef>(RecoveryFailureType.REC_REMOVED_POWER_SUPPLY); }
        public virtual ComponentRef getTempSensorRemoved() { return armFor<ComponentRef>(RecoveryFailureType.REC_REMOVED_TEMP_SENSOR); }
        public virtual ComponentRef getIccCruRemoved() { return armFor<ComponentRef>(RecoveryFailureType.REC_REMOVED_ICC_CRU); }
        public virtual ComponentRef getSupportCruRemoved() { return armFor<ComponentRef>(RecoveryFailureType.REC_REMOVED_SUPPORT_CRU); }
        public virtual ComponentRef getIccCruFail() { return armFor<ComponentRef>(RecoveryFailureType.REC_FAILED_ICC_CRU); }
        public virtual ComponentRef getSupportCruFail() { return armFor<ComponentRef>(RecoveryFailureType.REC_FAILED_SUPPORT_CRU); }
        public virtual ComponentRef getBatteryStatUnknown() { return armFor<ComponentRef>(RecoveryFailureType.REC_BATTERY_UNKNOWN_STAT); }
        /// <summary>
        /// Carries a TrayRefList, the same type as REC_TRAYID_CONFLICT.
        /// </summary>
        public virtual TrayRefList getDriveTraysNotGroupedTogether()
        {
            return armFor<TrayRefList>(RecoveryFailureType.REC_DRIVE_TRAYS_NOT_GROUPED_TOGETHER);
        }
        public virtual FeatureState getGoldkeyFeature() { return armFor<FeatureState>(RecoveryFailureType.REC_GOLDKEY_NOT_COMPLIANT); }
        /// <summary>
        /// Gives the list of miswired ports; see the note on getChanMiswire for the other
        /// controller miswire kind.
        /// </summary>
        public virtual ControllerMiswireError getCtlMiswire() { return armFor<ControllerMiswireError>(RecoveryFailureType.REC_CTL_MISWIRE); }
        /// <summary>
        /// REC_SUPPORT_CRU_NOINPUT (97) carries a ComponentRef.
        /// </summary>
        public virtual ComponentRef getSupportCruNoInput() { return armFor<ComponentRef>(RecoveryFailureType.REC_SUPPORT_CRU_NOINPUT); }
        /// <summary>
        /// The three submodel kinds (98 to 100) carry a ControllerRef; 101 and 102 have no
        /// constants.
        /// </summary>
        public virtual ControllerRef getSubmodelNotSupported() { return armFor<ControllerRef>(RecoveryFailureType.REC_SUBMODEL_NOT_SUPPORTED); }
        public virtual ControllerRef getSubmodelNotSet() { return armFor<ControllerRef>(RecoveryFailureType.REC_SUBMODEL_NOT_SET); }
        public virtual ControllerRef getSubmodelMismatch() { return armFor<ControllerRef>(RecoveryFailureType.REC_SUBMODEL_MISMATCH); }
        /// <summary>
        /// REC_BATTERY_CONFIG_MISMATCH (103) carries a ComponentRef.
        /// </summary>
        public virtual ComponentRef getBatteryConfigMismatch() { return armFor<ComponentRef>(RecoveryFailureType.REC_BATTERY_CONFIG_MISMATCH); }
        /// <summary>
        /// Reads REC_ESM_HARDWARE_MISMATCH (104), which carries a TrayRef.
        /// </summary>
        public virtual TrayRef getTrayHardwareMismatch() { return armFor<TrayRef>(RecoveryFailureType.REC_ESM_HARDWARE_MISMATCH); }
        /// <summary>
        /// One of two getters that pass armFor more than one kind: it reads the arm for either
        /// REC_HOST_BOARD_FAULT (105) or REC_FAILED_HOST_IO_CARD (150). Both map to ComponentRef in
        /// ARMS, so one return type serves both, and a caller cannot tell which kind applies
        /// without getRecFailureType.
        /// </summary>
        public virtual ComponentRef getFailedHostBoard()
        {
            return armFor<ComponentRef>(RecoveryFailureType.REC_HOST_BOARD_FAULT, RecoveryFailureType.REC_FAILED_HOST_IO_CARD);
        }
        /// <summary>
        /// REC_REPLACED_DRIVE_WRONG_TYPE (107) carries a DriveRef.
        /// </summary>
        public virtual DriveRef getReplacedDriveWrongType() { return armFor<DriveRef>(RecoveryFailureType.REC_REPLACED_DRIVE_WRONG_TYPE); }
        /// <summary>
        /// Reads REC_REDUNDANT_PS_REQUIRED (108), although the getter name speaks of a support CRU;
        /// the data is the ComponentRef from that kind's ARMS entry.
        /// </summary>
        public virtual ComponentRef getIncorrectSupportCru() { return armFor<ComponentRef>(RecoveryFailureType.REC_REDUNDANT_PS_REQUIRED); }
        /// <summary>
        /// REC_DRIVE_TRAYS_NOT_COMPLIANT (109) is the last of the FeatureState kinds.
        /// </summary>
        public virtual FeatureState getDriveTrayExpansionFeature() { return armFor<FeatureState>(RecoveryFailureType.REC_DRIVE_TRAYS_NOT_COMPLIANT); }
        /// <summary>
        /// Reads only REC_SAS_PORT_MISWIRED (111). The degraded, failed and phy-disabled SAS kinds
        /// go through getDegradedSasPort, and the host, cross and loop miswire kinds have their own
        /// getters at the end of the class.
        /// </summary>
        public virtual SasPort getMiswiredSasPort() { return armFor<SasPort>(RecoveryFailureType.REC_SAS_PORT_MISWIRED); }
        /// <summary>
        /// Passes four kinds, so an entry of REC_SAS_PORT_DEGRADED (112), REC_SAS_PORT_FAILED
        /// (113), or either phy-disabled kind (397 or 398) is read here. All four map to SasPort,
        /// and getRecFailureType tells them apart.
        /// </summary>
        public virtual SasPort getDegradedSasPort()
        {
            return armFor<SasPort>(RecoveryFailureType.REC_SAS_PORT_DEGRADED, RecoveryFailureType.REC_SAS_PORT_FAILED,
                RecoveryFailureType.REC_SAS_PHY_DISABLED_LOCAL_WIDE_PORT_DEGRADED, RecoveryFailureType.REC_SAS_PHY_DISABLED_SHARED_WIDE_PORT_DEGRADED);
        }
        /// <summary>
        /// Corrupt VPD EEPROM (114) carries a TrayRef, while the I2C bus failure below (115)
        /// carries a ControllerRef.
        /// </summary>
        public virtual TrayRef getVpdEepromCorrupted() { return armFor<TrayRef>(RecoveryFailureType.REC_CORRUPT_VPD_EEPROM); }
        public virtual ControllerRef getVpdI2cFailure() { return armFor<ControllerRef>(RecoveryFailureType.REC_FAILED_I2C_BUS); }
        /// <summary>
        /// REC_ENCLOSURE_MISCONFIGURED (117) carries a TrayRef; 116 has no constant.
        /// </summary>
        public virtual TrayRef getMisconfiguredEnclosure() { return armFor<TrayRef>(RecoveryFailureType.REC_ENCLOSURE_MISCONFIGURED); }
        /// <summary>
        /// REC_DRIVE_BYPASSED_SINGLE_PORT (119) carries a DriveRef, like the two other
        /// bypassed-drive kinds.
        /// </summary>
        public virtual DriveRef getDriveBypassedSinglePort() { return armFor<DriveRef>(RecoveryFailureType.REC_DRIVE_BYPASSED_SINGLE_PORT); }
        /// <summary>
        /// REC_ESM_FACTORY_DEFAULTS_MISMATCH (120) carries a TrayRef, like the other ESM mismatch
        /// kind.
        /// </summary>
        public virtual TrayRef getEsmFactoryDefaultsMismatch() { return armFor<TrayRef>(RecoveryFailureType.REC_ESM_FACTORY_DEFAULTS_MISMATCH); }
        /// <summary>
        /// REC_HOST_BOARD_UNKNOWN_STAT (121) carries a ComponentRef; it is separate from the two
        /// kinds that getFailedHostBoard reads.
        /// </summary>
        public virtual ComponentRef getHostBoardStatUnknown() { return armFor<ComponentRef>(RecoveryFailureType.REC_HOST_BOARD_UNKNOWN_STAT); }
        /// <summary>
        /// Reads REC_BATTERY_WARN (176), not the near-expiration kind that getBatteryWarn reads.
        /// </summary>
        public virtual ComponentRef getBatteryCapacityWarn() { return armFor<ComponentRef>(RecoveryFailureType.REC_BATTERY_WARN); }
        /// <summary>
        /// The three volume-group presence kinds (200 to 202) carry a VolumeGroupRef.
        /// </summary>
        public virtual VolumeGroupRef getPartialPresentVolumeGroupRef()
        {
            return armFor<VolumeGroupRef>(RecoveryFailureType.REC_VOLUME_GROUP_PARTIALLY_COMPLETE);
        }
        public virtual VolumeGroupRef getIncompleteVolumeGroupRef()
        {
            return armFor<VolumeGroupRef>(RecoveryFailureType.REC_VOLUME_GROUP_INCOMPLETE);
        }
        public virtual VolumeGroupRef getMissingVolumeGroupRef() { return armFor<VolumeGroupRef>(RecoveryFailureType.REC_VOLUME_GROUP_MISSING); }
        /// <summary>
        /// The missing hot spare (203) and the two dacstore incompatibility kinds (204 and 205)
        /// carry a DriveRef.
        /// </summary>
        public virtual DriveRef getMissingHotSpareDriveRef() { return armFor<DriveRef>(RecoveryFailureType.REC_HOTSPARE_DRIVE_MISSING); }
        public virtual DriveRef getIncompatibleUpRevDacstoreDriveRef()
        {
            return armFor<DriveRef>(RecoveryFailureType.REC_DRIVE_INCOMPATIBLE_UPREV_DACSTORE);
        }
        public virtual DriveRef getIncompatibleDownRevDacstoreDriveRef()
        {
            return armFor<DriveRef>(RecoveryFailureType.REC_DRIVE_INCOMPATIBLE_DOWNREV_DACSTORE);
        }
        /// <summary>
        /// The ICC and support CRU unknown-status kinds use 206 and 208; 207 has no constant.
        /// </summary>
        public virtual ComponentRef getIccCruStatUnknown() { return armFor<ComponentRef>(RecoveryFailureType.REC_ICC_CRU_UNKNOWN_STAT); }
        public virtual ComponentRef getSupportCruStatUnknown() { return armFor<ComponentRef>(RecoveryFailureType.REC_SUPPORT_CRU_UNKNOWN_STAT); }
        /// <summary>
        /// REC_DRIVE_INCOMPATIBLE_SECTOR_SIZE (211) is mapped, while its neighbours 209, 210 and
        /// 212 to 218 are not.
        /// </summary>
        public virtual DriveRef getIncompatibleSectorSizeDriveRef()
        {
            return armFor<DriveRef>(RecoveryFailureType.REC_DRIVE_INCOMPATIBLE_SECTOR_SIZE);
        }
        /// <summary>
        /// REC_UNSUPPORTED_CACHE_MEMORY_SIZE (223) and REC_DEDICATED_MIRROR_CHANNEL_FAILED (224)
        /// carry a ControllerRef; 225 to 231 are not mapped.
        /// </summary>
        public virtual ControllerRef getCacheMemorySizeUnsupported()
        {
            return armFor<ControllerRef>(RecoveryFailureType.REC_UNSUPPORTED_CACHE_MEMORY_SIZE);
        }
        public virtual ControllerRef getFailedDedicatedMirrorChannel()
        {
            return armFor<ControllerRef>(RecoveryFailureType.REC_DEDICATED_MIRROR_CHANNEL_FAILED);
        }
        /// <summary>
        /// REC_ALT_CTLR_BOARD_ID_UNREADABLE (250) carries a ControllerRef.
        /// </summary>
        public virtual ControllerRef getAltCtlrBoardIdUnreadable()
        {
            return armFor<ControllerRef>(RecoveryFailureType.REC_ALT_CTLR_BOARD_ID_UNREADABLE);
        }
        /// <summary>
        /// The failed (251) and write-protected (252) cache backup device kinds carry a
        /// ComponentRef, while insufficient capacity (253) carries a ControllerRef.
        /// </summary>
        public virtual ComponentRef getFailedCacheBackupDevice() { return armFor<ComponentRef>(RecoveryFailureType.REC_CACHE_BACKUP_DEVICE_FAILED); }
        public virtual ComponentRef getWriteProtectedCacheBackupDevice()
        {
            return armFor<ComponentRef>(RecoveryFailureType.REC_CACHE_BACKUP_DEVICE_WRITE_PROTECTED);
        }
        public virtual ControllerRef getInsufficientCacheBackupDeviceCapacity()
        {
            return armFor<ControllerRef>(RecoveryFailureType.REC_CACHE_BACKUP_DEVICE_INSUFFICIENT_CAPACITY);
        }
        /// <summary>
        /// REC_EXPIRED_BATTERY (254) carries a ComponentRef.
        /// </summary>
        public virtual ComponentRef getBatteryExpired() { return armFor<ComponentRef>(RecoveryFailureType.REC_EXPIRED_BATTERY); }
        /// <summary>
        /// REC_PROC_MEM_TOO_SMALL_FOR_CACHE (259) carries a ControllerRef.
        /// </summary>
        public virtual ControllerRef getProcMemTooSmallForCache()
        {
            return armFor<ControllerRef>(RecoveryFailureType.REC_PROC_MEM_TOO_SMALL_FOR_CACHE);
        }
        /// <summary>
        /// Reads REC_INVALID_HOST_TYPE_INDEX (263); no other kind carries a HostRef.
        /// </summary>
        public virtual HostRef getHostRef() { return armFor<HostRef>(RecoveryFailureType.REC_INVALID_HOST_TYPE_INDEX); }
        /// <summary>
        /// REC_REMOVED_CONTROLLER (266) carries a ControllerRef; REC_CTL_FAILED_CACHE_BACKUP_DEV
        /// (265) comes just before it in numbering but has no ARMS entry.
        /// </summary>
        public virtual ControllerRef getRemovedCtrl() { return armFor<ControllerRef>(RecoveryFailureType.REC_REMOVED_CONTROLLER); }
        /// <summary>
        /// REC_LD_FW_VERSION_MISMATCH (301) carries an LdFwVersionMismatch with one version string;
        /// REC_LD_INCOMPATIBLE_DATABASE (302) is not mapped.
        /// </summary>
        public virtual LdFwVersionMismatch getLdFwVersionMismatch()
        {
            return armFor<LdFwVersionMismatch>(RecoveryFailureType.REC_LD_FW_VERSION_MISMATCH);
        }
        /// <summary>
        /// The only arm whose type is an array: ARMS lists typeof(MiswiredDriveChannelList[]) for
        /// REC_MIXED_DRIVE_ENCLOSURE_MISWIRE (335), and this getter asks for the same array type.
        /// </summary>
        public virtual MiswiredDriveChannelList[] getMixedDriveEnclosureMiswire()
        {
            return armFor<MiswiredDriveChannelList[]>(RecoveryFailureType.REC_MIXED_DRIVE_ENCLOSURE_MISWIRE);
        }
        /// <summary>
        /// REC_REPLACED_INSUFFICIENT_DRIVE_CAPACITY (342) carries a DriveRef.
        /// </summary>
        public virtual DriveRef getDriveCapacityInsufficient()
        {
            return armFor<DriveRef>(RecoveryFailureType.REC_REPLACED_INSUFFICIENT_DRIVE_CAPACITY);
        }
        /// <summary>
        /// Failed (343) and opened (344) drawers carry the drawer's ComponentRef.
        /// </summary>
        public virtual ComponentRef getFailedDrawerRef() { return armFor<ComponentRef>(RecoveryFailureType.REC_DRAWER_FAILED); }
        public virtual ComponentRef getOpenDrawerRef() { return armFor<ComponentRef>(RecoveryFailureType.REC_DRAWER_OPENED); }
        /// <summary>
        /// Reads only REC_SSD_AT_END_OF_LIFE (349); the other DriveRef kinds each have their own
        /// getter.
        /// </summary>
        public virtual DriveRef getDriveRef() { return armFor<DriveRef>(RecoveryFailureType.REC_SSD_AT_END_OF_LIFE); }
        /// <summary>
        /// FibreTrunkMiswire gives the connected and the required port pairs side by side.
        /// </summary>
        public virtual FibreTrunkMiswire getFibreTrunkMiswire() { return armFor<FibreTrunkMiswire>(RecoveryFailureType.REC_FIBRE_TRUNK_MISWIRE); }
        /// <summary>
        /// REC_FIBRE_TRUNK_INCOMPATIBLE_ESM (365) carries a ComponentRef.
        /// </summary>
        public virtual ComponentRef getFibreTrunkIncompatibleEsm()
        {
            return armFor<ComponentRef>(RecoveryFailureType.REC_FIBRE_TRUNK_INCOMPATIBLE_ESM);
        }
        /// <summary>
        /// REC_INVALID_POWER_SUPPLY (376) carries a ComponentRef, while
        /// REC_ENCLOSURE_THERMAL_SHUTDOWN (377) below carries a TrayRef.
        /// </summary>
        public virtual ComponentRef getPowerSupplyInvalid() { return armFor<ComponentRef>(RecoveryFailureType.REC_INVALID_POWER_SUPPLY); }
        public virtual TrayRef getEnclosureThermalShutdown() { return armFor<TrayRef>(RecoveryFailureType.REC_ENCLOSURE_THERMAL_SHUTDOWN); }
        public virtual DriveRef getUnsupportedProtocolConnection()
        {
            return armFor<DriveRef>(RecoveryFailureType.REC_DRIVE_UNSUPPORTED_PROTOCOL_CONNECTION);
        }
        /// <summary>
        /// The TWI bus (380) and midplane EEPROM (381) kinds carry a TrayRef.
        /// </summary>
        public virtual TrayRef getTwiBusFailed() { return armFor<TrayRef>(RecoveryFailureType.REC_FAILED_TWI_BUS); }
        public virtual TrayRef getMismatchedEepromContents() { return armFor<TrayRef>(RecoveryFailureType.REC_MISMATCHED_MIDPLANE_EEPROMS); }
        /// <summary>
        /// REC_DRIVE_UNSUPPORTED_CAPACITY (384) carries a DriveRef.
        /// </summary>
        public virtual DriveRef getUnsupportedCapacityDrive() { return armFor<DriveRef>(RecoveryFailureType.REC_DRIVE_UNSUPPORTED_CAPACITY); }
        /// <summary>
        /// The evaluation expiry (385) and out-of-compliance (391) kinds carry a FeatureRef, unlike
        /// the older compliance kinds, which carry a FeatureState.
        /// </summary>
        public virtual FeatureRef getEvalExpirationImminent() { return armFor<FeatureRef>(RecoveryFailureType.REC_EVAL_EXPIRATION_IMMINENT); }
        /// <summary>
        /// Cache data loss (389) gives its volumes in a ControllerVolumeList; no other kind uses
        /// that type.
        /// </summary>
        public virtual ControllerVolumeList getCacheDataLoss() { return armFor<ControllerVolumeList>(RecoveryFailureType.REC_CACHE_DATA_LOSS); }
        /// <summary>
        /// REC_BASE_CONTROLLER_DIAG_FAILED (390) carries a ControllerRef.
        /// </summary>
        public virtual ControllerRef getBaseControllerDiagFailed()
        {
            return armFor<ControllerRef>(RecoveryFailureType.REC_BASE_CONTROLLER_DIAG_FAILED);
        }
        public virtual FeatureRef getFeatureOutOfCompliance() { return armFor<FeatureRef>(RecoveryFailureType.REC_FEATURE_OUT_OF_COMPLIANCE); }
        /// <summary>
        /// REC_DRIVE_INCOMPATIBLE_PI_TYPE (392) carries a DriveRef.
        /// </summary>
        public virtual DriveRef getDriveIncompatiblePItype() { return armFor<DriveRef>(RecoveryFailureType.REC_DRIVE_INCOMPATIBLE_PI_TYPE); }
        /// <summary>
        /// Degraded (393), invalid (399) and removed (400) drawers carry a ComponentRef, like
        /// failed and opened drawers.
        /// </summary>
        public virtual ComponentRef getDegradedDrawerRef() { return armFor<ComponentRef>(RecoveryFailureType.REC_DRAWER_DEGRADED); }
        /// <summary>
        /// The IOC kinds 394 and 396 both carry a ControllerRef; 395 has no constant.
        /// </summary>
        public virtual ControllerRef getOfflineCtlrIocDiagFailed() { return armFor<ControllerRef>(RecoveryFailureType.REC_OFFLINE_CTL_IOC_FAIL); }
        public virtual ControllerRef getCtlrIocDiagFailed() { return armFor<ControllerRef>(RecoveryFailureType.REC_IOC_DIAG_FAIL); }
        public virtual ComponentRef getDrawerInvalid() { return armFor<ComponentRef>(RecoveryFailureType.REC_DRAWER_INVALID); }
        public virtual ComponentRef getDrawerRemoved() { return armFor<ComponentRef>(RecoveryFailureType.REC_DRAWER_REMOVED); }
        /// <summary>
        /// REC_DRIVE_UNSUPPORTED_INTERPOSER_FW_VERSION (401) carries a DriveRef.
        /// </summary>
        public virtual DriveRef getDriveUnsupportedInterposerFwVersion()
        {
            return armFor<DriveRef>(RecoveryFailureType.REC_DRIVE_UNSUPPORTED_INTERPOSER_FW_VERSION);
        }
        /// <summary>
        /// Snapshot rollback (403) carries a SnapshotRef. The PIT kinds from 404 to 411 carry a
        /// group, view or PIT reference, according to the object the kind names.
        /// </summary>
        public virtual SnapshotRef getSnapRollbackPaused() { return armFor<SnapshotRef>(RecoveryFailureType.REC_SNAPSHOT_ROLLBACK_PAUSED); }
        /// <summary>
        /// PIT rollback (404) carries a PITGroupRef, not a PITRef.
        /// </summary>
        public virtual PITGroupRef getPitRollbackPaused() { return armFor<PITGroupRef>(RecoveryFailureType.REC_PIT_ROLLBACK_PAUSED); }
        public virtual PITGroupRef getPitGroupOverWarnThreshold()
        {
            return armFor<PITGroupRef>(RecoveryFailureType.REC_PIT_GROUP_OVER_WARN_THRESHOLD);
        }
        /// <summary>
        /// View kinds (406, 408 and 410) carry a PITViewRef, and group kinds (405, 407 and 409) a
        /// PITGroupRef.
        /// </summary>
        public virtual PITViewRef getPitViewOverWarnThreshold() { return armFor<PITViewRef>(RecoveryFailureType.REC_PIT_VIEW_OVER_WARN_THRESHOLD); }
        public virtual PITGroupRef getPitGroupRepositoryFull() { return armFor<PITGroupRef>(RecoveryFailureType.REC_PIT_GROUP_REPOSITORY_FULL); }
        public virtual PITViewRef getPitViewRepositoryFull() { return armFor<PITViewRef>(RecoveryFailureType.REC_PIT_VIEW_REPOSITORY_FULL); }
        public virtual PITGroupRef getPitGroupFailed() { return armFor<PITGroupRef>(RecoveryFailureType.REC_PIT_GROUP_FAILED); }
        public virtual PITViewRef getPitViewFailed() { return armFor<PITViewRef>(RecoveryFailureType.REC_PIT_VIEW_FAILED); }
        /// <summary>
        /// REC_PIT_PURGED (411) is the only kind that carries a PITRef.
        /// </summary>
        public virtual PITRef getPitPurged() { return armFor<PITRef>(RecoveryFailureType.REC_PIT_PURGED); }
        /// <summary>
        /// Degraded (412) and sync-interval (414) kinds wrap the group in
        /// AsyncMirrorGroupFaultIndication; failed (413) and orphan member (419) kinds give the
        /// bare AsyncMirrorGroupMemberRef.
        /// </summary>
        public virtual AsyncMirrorGroupFaultIndication getDegradedAsyncMirrorGroup()
        {
            return armFor<AsyncMirrorGroupFaultIndication>(RecoveryFailureType.REC_ASYNC_MIRROR_GROUP_DEGRADED);
        }
        public virtual AsyncMirrorGroupMemberRef getFailedAsyncMirror()
        {
            return armFor<AsyncMirrorGroupMemberRef>(RecoveryFailureType.REC_ASYNC_MIRROR_FAILED);
        }
        public virtual AsyncMirrorGroupFaultIndication getSyncIntervalTimeExceeded()
        {
            return armFor<AsyncMirrorGroupFaultIndication>(RecoveryFailureType.REC_ASYNC_MIRROR_SYNC_INTERVAL_EXCEEDED);
        }
        /// <summary>
        /// Carries a member reference plus a percentComplete value. The primary repository full
        /// kind (435) uses the same record, while the secondary one (432) gives only the member
        /// reference.
        /// </summary>
        public virtual AsyncMirrorGroupMemberFaultIndication getAsyncMirrorRepositoryOverWarnThreshold()
        {
            return armFor<AsyncMirrorGroupMemberFaultIndication>(RecoveryFailureType.REC_ASYNC_MIRROR_REPOSITORY_OVER_THRESHOLD);
        }
        /// <summary>
        /// Role conflict (416), orphan group (418), lost recovery point (420), suspended (433) and
        /// both paused kinds (446 and 447) give a bare AsyncMirrorGroupRef.
        /// </summary>
        public virtual AsyncMirrorGroupRef getRoleConflictMirrorGroup()
        {
            return armFor<AsyncMirrorGroupRef>(RecoveryFailureType.REC_ASYNC_MIRROR_GROUP_ROLE_CONFLICT);
        }
        /// <summary>
        /// A volume-group kind (417) numbered among the mirror kinds; it carries a VolumeGroupRef.
        /// </summary>
        public virtual VolumeGroupRef getIncompatibleVolumeGroupSecurity()
        {
            return armFor<VolumeGroupRef>(RecoveryFailureType.REC_VOLUME_GROUP_SECURITY_INCOMPATIBLE);
        }
        public virtual AsyncMirrorGroupRef getOrphanMirrorGroup()
        {
            return armFor<AsyncMirrorGroupRef>(RecoveryFailureType.REC_ASYNC_MIRROR_GROUP_ORPHAN);
        }
        public virtual AsyncMirrorGroupMemberRef getOrphanMirrorMember()
        {
            return armFor<AsyncMirrorGroupMemberRef>(RecoveryFailureType.REC_ASYNC_MIRROR_MEMBER_ORPHAN);
        }
        public virtual AsyncMirrorGroupRef getRecoveryPointLostGroup()
        {
            return armFor<AsyncMirrorGroupRef>(RecoveryFailureType.REC_ASYNC_MIRROR_RECOVERY_POINT_LOST);
        }
        /// <summary>
        /// Disk pool kinds 424 to 426, 437 and 443 carry the pool as a VolumeGroupRef;
        /// REC_DISK_POOL_INSUFFICIENT_MEMORY (444) carries a ControllerRef instead.
        /// </summary>
        public virtual VolumeGroupRef getDiskPoolReconstruction() { return armFor<VolumeGroupRef>(RecoveryFailureType.REC_DISK_POOL_RECONSTRUCTION); }
        public virtual VolumeGroupRef getDiskPoolUtilizationWarning()
        {
            return armFor<VolumeGroupRef>(RecoveryFailureType.REC_DISK_POOL_UTILIZATION_WARNING);
        }
        public virtual VolumeGroupRef getDiskPoolUtilizationCritical()
        {
            return armFor<VolumeGroupRef>(RecoveryFailureType.REC_DISK_POOL_UTILIZATION_CRITICAL);
        }
        /// <summary>
        /// REC_PIT_GROUP_PENDING_CREATE_FAILED (427) carries a PITGroupRef.
        /// </summary>
        public virtual PITGroupRef getPitGroupPendingCreateFailed()
        {
            return armFor<PITGroupRef>(RecoveryFailureType.REC_PIT_GROUP_PENDING_CREATE_FAILED);
        }
        /// <summary>
        /// Reads REC_PIT_CONSISTENCY_GROUP_PENDING_CREATE_FAILED (428), the only kind that carries
        /// a PITConsistencyGroupRef.
        /// </summary>
        public virtual PITConsistencyGroupRef getCgPendingCreateFailed()
        {
            return armFor<PITConsistencyGroupRef>(RecoveryFailureType.REC_PIT_CONSISTENCY_GROUP_PENDING_CREATE_FAILED);
        }
        /// <summary>
        /// The thin volume kinds 429 to 431 carry a ThinVolumeRef.
        /// </summary>
        public virtual ThinVolumeRef getThinVolumeOverThreshold()
        {
            return armFor<ThinVolumeRef>(RecoveryFailureType.REC_THIN_VOLUME_OVER_THRESHOLD);
        }
        public virtual ThinVolumeRef getThinVolumeRepositoryFull()
        {
            return armFor<ThinVolumeRef>(RecoveryFailureType.REC_THIN_VOLUME_REPOSITORY_FULL);
        }
        public virtual ThinVolumeRef getThinVolumeFailed() { return armFor<ThinVolumeRef>(RecoveryFailureType.REC_THIN_VOLUME_FAILED); }
        /// <summary>
        /// The secondary repository full kind (432) gives only the member reference, with no
        /// percentage.
        /// </summary>
        public virtual AsyncMirrorGroupMemberRef getFullSecondaryRepositoryMirrorMember()
        {
            return armFor<AsyncMirrorGroupMemberRef>(RecoveryFailureType.REC_ASYNC_MIRROR_SECONDARY_REPOSITORY_FULL);
        }
        public virtual AsyncMirrorGroupRef getSuspendedMirrorGroup()
        {
            return armFor<AsyncMirrorGroupRef>(RecoveryFailureType.REC_ASYNC_MIRROR_GROUP_SUSPENDED);
        }
        /// <summary>
        /// REC_DATABASE_METADATA (434) carries a DatabaseMetadata, which holds a list of
        /// SpecificDatabaseMetadata records.
        /// </summary>
        public virtual DatabaseMetadata getDatabaseMetadata() { return armFor<DatabaseMetadata>(RecoveryFailureType.REC_DATABASE_METADATA); }
        public virtual AsyncMirrorGroupMemberFaultIndication getFullPrimaryRepositoryMirrorMember()
        {
            return armFor<AsyncMirrorGroupMemberFaultIndication>(RecoveryFailureType.REC_ASYNC_MIRROR_PRIMARY_REPOSITORY_FULL);
        }
        /// <summary>
        /// REC_SATA_SCT_COMMAND_UNSUPPORTED (436) carries a DriveRef.
        /// </summary>
        public virtual DriveRef getSataSCTCmndUnsupported() { return armFor<DriveRef>(RecoveryFailureType.REC_SATA_SCT_COMMAND_UNSUPPORTED); }
        public virtual VolumeGroupRef getDiskPoolCapacityDepleted()
        {
            return armFor<VolumeGroupRef>(RecoveryFailureType.REC_DISK_POOL_CAPACITY_DEPLETED);
        }
        /// <summary>
        /// Wraps the flash cache reference in FlashCacheNonOptimalDrives rather than returning it
        /// bare.
        /// </summary>
        public virtual FlashCacheNonOptimalDrives getFlashCacheNonOptimalDrives()
        {
            return armFor<FlashCacheNonOptimalDrives>(RecoveryFailureType.REC_FLASH_CACHE_NON_OPTIMAL_DRIVES);
        }
        /// <summary>
        /// REC_NATIVE_SATA_INCOMPATIBLE_NVSRAM (441) carries a ControllerRef; 440 and 442 have no
        /// constants.
        /// </summary>
        public virtual ControllerRef getNativeSATAIncompatibleNVSRAM()
        {
            return armFor<ControllerRef>(RecoveryFailureType.REC_NATIVE_SATA_INCOMPATIBLE_NVSRAM);
        }
        public virtual VolumeGroupRef getDiskPoolDriveFailure() { return armFor<VolumeGroupRef>(RecoveryFailureType.REC_DISK_POOL_DRIVE_FAILURE); }
        public virtual ControllerRef getDiskPoolInsufficientMemory()
        {
            return armFor<ControllerRef>(RecoveryFailureType.REC_DISK_POOL_INSUFFICIENT_MEMORY);
        }
        /// <summary>
        /// Reads REC_ASYNC_MIRROR_INCOMPLETE_MEMBER_ORPHAN (445), the only kind that carries an
        /// AsyncMirrorGroupIncompleteMemberRef.
        /// </summary>
        public virtual AsyncMirrorGroupIncompleteMemberRef getOrphanIncompleteMember()
        {
            return armFor<AsyncMirrorGroupIncompleteMemberRef>(RecoveryFailureType.REC_ASYNC_MIRROR_INCOMPLETE_MEMBER_ORPHAN);
        }
        public virtual AsyncMirrorGroupRef getPausedAltStateMirrorGroup()
        {
            return armFor<AsyncMirrorGroupRef>(RecoveryFailureType.REC_ASYNC_MIRROR_GROUP_PAUSED_ALT_STATE);
        }
        public virtual AsyncMirrorGroupRef getPausedRoleChangeGroup()
        {
            return armFor<AsyncMirrorGroupRef>(RecoveryFailureType.REC_ASYNC_MIRROR_GROUP_PAUSED_ROLE_CHANGE);
        }
        /// <summary>
        /// REC_DRIVE_EMULATION_INCOMPATIBLE_ALIGNMENT (448) carries a DriveRef.
        /// </summary>
        public virtual DriveRef getDriveEmulationIncompatibleAlignment()
        {
            return armFor<DriveRef>(RecoveryFailureType.REC_DRIVE_EMULATION_INCOMPATIBLE_ALIGNMENT);
        }
        /// <summary>
        /// REC_EXTERNAL_REDUNDANCY_LOST (449) carries a list of controller and channel pairs.
        /// </summary>
        public virtual ExternalRedundancyFailure getRedundancyFail()
        {
            return armFor<ExternalRedundancyFailure>(RecoveryFailureType.REC_EXTERNAL_REDUNDANCY_LOST);
        }
        /// <summary>
        /// Reads only REC_MIRROR_WRITE_MODE_INCONSISTENT (450). The dual primary, dual secondary
        /// and unsynchronized kinds reach a MirrorProxyRef through their wrapper records instead.
        /// </summary>
        public virtual MirrorProxyRef getMirrorProxyRef() { return armFor<MirrorProxyRef>(RecoveryFailureType.REC_MIRROR_WRITE_MODE_INCONSISTENT); }
        /// <summary>
        /// The host, cross and loop SAS miswire kinds (451 to 453) carry a SasPort and each has its
        /// own getter, unlike the degraded group that getDegradedSasPort reads.
        /// </summary>
        public virtual SasPort getMiswiredSasHost() { return armFor<SasPort>(RecoveryFailureType.REC_SAS_PORT_MISWIRED_HOST); }
        public virtual SasPort getMiswiredSasCross() { return armFor<SasPort>(RecoveryFailureType.REC_SAS_PORT_MISWIRED_CROSS); }
        public virtual SasPort getMiswiredSasLoop() { return armFor<SasPort>(RecoveryFailureType.REC_SAS_PORT_MISWIRED_LOOP); }
    }

    /// <summary>
    /// A kind of failure the recovery guru reports; the values are the failure ids the maintenance log shows.
    /// </summary>
    public class RecoveryFailureType : XDREnum
    {
        /// <summary>
        /// Zero is named but has no ARMS entry, so armType returns null for an entry of this kind.
        /// </summary>
        public const int REC_UNKNOWN_FAILURE = 0;
        public const int REC_FAILED_FAN = 1;
        public const int REC_FAILED_POWER_SUPPLY = 2;
        /// <summary>
        /// Named kinds without an ARMS entry, like this one, have no arm type and no getter.
        /// </summary>
        public const int REC_FAILED_MINIHUB = 3;
        public const int REC_FAILED_ESM = 4;
        public const int REC_BATTERY_NEAR_EXPIRATION = 5;
        public const int REC_FAILED_BATTERY = 6;
        public const int REC_NOMINAL_TEMP_EXCEEDED = 7;
        public const int REC_MAX_TEMP_EXCEEDED = 8;
        public const int REC_UPS_ON_BATTERY = 9;
        public const int REC_NON_PREFERRED_PATH = 10;
        /// <summary>
        /// The numbers are not contiguous. 11 has no constant, and neither do 22, 39, 47, 94, 95
        /// and others further on, so a received value may match no name here.
        /// </summary>
        public const int REC_FAILED_DRIVE_SCSI_CHANNEL = 12;
        public const int REC_DEGRADED_VOLUME = 13;
        public const int REC_FAILED_VOLUME_INTERRUPTED_WRITE = 14;
        public const int REC_FAILED_MODIFYING_VOLUME = 15;
        public const int REC_FAILED_MODIFYING_MULTI_RAID = 16;
        public const int REC_FAILED_VOLUME = 17;
        public const int REC_FAILED_VOLUME_MULTI_RAID = 18;
        public const int REC_IMPAIRED_VOLUME = 19;
        public const int REC_FAILED_VOLUME_AWAITING_INIT = 20;
        public const int REC_VOLUME_HOT_SPARE_IN_USE = 21;
        public const int REC_FAILED_DRIVE = 23;
        public const int REC_IMPENDING_DRIVE_FAILURE_RISK_HIGH = 24;
        public const int REC_IMPENDING_DRIVE_FAILURE_RISK_MED = 25;
        public const int REC_IMPENDING_DRIVE_FAILURE_RISK_LOW = 26;
        public const int REC_UNCERTIFIED_DRIVE = 27;
        public const int REC_OFFLINE_CTL = 28;
        public const int REC_PASSIVE_CTL = 29;
        public const int REC_PARTITIONS_NOT_COMPLIANT = 30;
        public const int REC_ESM_CODE_VERSION_MISMATCH = 31;
        public const int REC_LOST_REDUNDANCY_DRIVE = 32;
        public const int REC_LOST_REDUNDANCY_TRAY = 33;
        public const int REC_LOST_REDUNDANCY_ESM = 34;
        public const int REC_TRAYID_MISMATCH = 35;
        public const int REC_TRAYID_CONFLICT = 36;
        public const int REC_FAILED_TRANSCEIVER_MODULE = 37;
        public const int REC_CHANNEL_MISWIRE = 38;
        /// <summary>
        /// REC_NON_FRU_FAILED_BATTERY (40) and REC_RPA_ERR_CTL (41) are named but not mapped in
        /// ARMS.
        /// </summary>
        public const int REC_NON_FRU_FAILED_BATTERY = 40;
        public const int REC_RPA_ERR_CTL = 41;
        public const int REC_REPOSITORY_OVER_THRESHOLD = 42;
        public const int REC_REPOSITORY_FULL = 43;
        public const int REC_SNAPSHOT_FAILED = 44;
        public const int REC_UNSUPPORTED_MINIHUB = 45;
        public const int REC_ESM_MISWIRE = 46;
        public const int REC_SNAPSHOT_NOT_COMPLIANT = 48;
        public const int REC_RVM_NOT_COMPLIANT = 49;
        public const int REC_METADATA_OFFLINE = 50;
        public const int REC_MIRROR_DUAL_PRIMARY = 51;
        public const int REC_MIRROR_DUAL_SECONDARY = 52;
        public const int REC_MIRROR_UNSYNCHRONIZED = 53;
        public const int REC_REMOTE_NO_LUN = 54;
        public const int REC_REMOTE_NO_ARRAY = 55;
        public const int REC_REMOTE_NO_FABRIC = 56;
        public const int REC_REMOTE_WWN_CHANGE_FAILED = 57;
        public const int REC_FAN_UNKNOWN_STAT = 58;
        public const int REC_POWER_SUPPLY_UNKNOWN_STAT = 59;
        public const int REC_ESM_UNKNOWN_STAT = 60;
        public const int REC_TEMP_SENSOR_UNKNOWN_STAT = 61;
        public const int REC_TRANS_MOD_UNKNOWN_STAT = 62;
        public const int REC_DRIVE_BYPASSED_SPEED_MISMATCH = 63;
        public const int REC_DRIVE_BYPASSED_CAUSE_UNKNOWN = 64;
        public const int REC_MINIHUB_SPEED_MISMATCH = 65;
        public const int REC_REMOVED_ESM = 66;
        public const int REC_REMOVED_BATTERY = 67;
        public const int REC_NON_FRU_REMOVED_BATTERY = 68;
        public const int REC_VOLCOPY_FAILED = 69;
        public const int REC_VOLCOPY_NOT_COMPLIANT = 70;
        public const int REC_CHANNEL_DEGRADED = 71;
        public const int REC_UNSUPPORTED_TRAY = 72;
        public const int REC_SPEED_NEG_ERROR = 73;
        public const int REC_USM_DATABASE_FULL = 74;
        public const int REC_USM_UNREADABLE_SECTORS_EXIST = 75;
        public const int REC_PATH_DEGRADED = 76;
        public const int REC_NET_SETUP_ERROR = 77;
        public const int REC_MISMATCHED_DRIVE_TYPE = 78;
        public const int REC_CTL_MISMATCH = 79;
        public const int REC_FAILED_DISCRETE_LINE = 80;
        public const int REC_CHANNEL_FAILED = 81;
        public const int REC_LINK_SPEED_DETECTION_MISMATCH = 82;
        public const int REC_UNCERTIFIED_ESM = 83;
        public const int REC_REMOVED_FAN = 84;
        public const int REC_REMOVED_POWER_SUPPLY = 85;
        public const int REC_REMOVED_TEMP_SENSOR = 86;
        public const int REC_REMOVED_ICC_CRU = 87;
        public const int REC_REMOVED_SUPPORT_CRU = 88;
        public const int REC_FAILED_ICC_CRU = 89;
        public const int REC_FAILED_SUPPORT_CRU = 90;
        public const int REC_BATTERY_UNKNOWN_STAT = 91;
        public const int REC_DRIVE_TRAYS_NOT_GROUPED_TOGETHER = 92;
        public const int REC_GOLDKEY_NOT_COMPLIANT = 93;
        public const int REC_CTL_MISWIRE = 96;
        public const int REC_SUPPORT_CRU_NOINPUT = 97;
        public const int REC_SUBMODEL_NOT_SUPPORTED = 98;
        public const int REC_SUBMODEL_NOT_SET = 99;
        public const int REC_SUBMODEL_MISMATCH = 100;
        public const int REC_BATTERY_CONFIG_MISMATCH = 103;
        public const int REC_ESM_HARDWARE_MISMATCH = 104;
        public const int REC_HOST_BOARD_FAULT = 105;
        /// <summary>
        /// REC_DDC_AVAILABLE (106) is named but has no getter and no ARMS entry.
        /// </summary>
        public const int REC_DDC_AVAILABLE = 106;
        public const int REC_REPLACED_DRIVE_WRONG_TYPE = 107;
        public const int REC_REDUNDANT_PS_REQUIRED = 108;
        public const int REC_DRIVE_TRAYS_NOT_COMPLIANT = 109;
        /// <summary>
        /// REC_SAS_DEVICE_LIMIT_EXCEEDED (110) has no ARMS entry, unlike the SAS port kinds that
        /// follow it.
        /// </summary>
        public const int REC_SAS_DEVICE_LIMIT_EXCEEDED = 110;
        public const int REC_SAS_PORT_MISWIRED = 111;
        public const int REC_SAS_PORT_DEGRADED = 112;
        public const int REC_SAS_PORT_FAILED = 113;
        public const int REC_CORRUPT_VPD_EEPROM = 114;
        public const int REC_FAILED_I2C_BUS = 115;
        public const int REC_ENCLOSURE_MISCONFIGURED = 117;
        public const int REC_FEATURE_BUNDLE_NOT_COMPLIANT = 118;
        public const int REC_DRIVE_BYPASSED_SINGLE_PORT = 119;
        public const int REC_ESM_FACTORY_DEFAULTS_MISMATCH = 120;
        public const int REC_HOST_BOARD_UNKNOWN_STAT = 121;
        /// <summary>
        /// The values jump from 121 to 150 and then to 176; the numbers between have no constants.
        /// </summary>
        public const int REC_FAILED_HOST_IO_CARD = 150;
        public const int REC_BATTERY_WARN = 176;
        public const int REC_VOLUME_GROUP_PARTIALLY_COMPLETE = 200;
        public const int REC_VOLUME_GROUP_INCOMPLETE = 201;
        public const int REC_VOLUME_GROUP_MISSING = 202;
        public const int REC_HOTSPARE_DRIVE_MISSING = 203;
        public const int REC_DRIVE_INCOMPATIBLE_UPREV_DACSTORE = 204;
        public const int REC_DRIVE_INCOMPATIBLE_DOWNREV_DACSTORE = 205;
        public const int REC_ICC_CRU_UNKNOWN_STAT = 206;
        public const int REC_SUPPORT_CRU_UNKNOWN_STAT = 208;
        /// <summary>
        /// Of the kinds from 209 to 231, only 211, 223 and 224 are in ARMS.
        /// </summary>
        public const int REC_PERFORMANCE_TIER_NOT_COMPLIANT = 209;
        public const int REC_RAID6_NOT_COMPLIANT = 210;
        public const int REC_DRIVE_INCOMPATIBLE_SECTOR_SIZE = 211;
        public const int REC_FOREIGN_DRIVE_INCONSISTENT = 212;
        public const int REC_FOREIGN_DRIVE_REFERS_TO_NATIVE_DRIVE = 213;
        public const int REC_NATIVE_VG_REFERS_TO_FOREIGN_DRIVE = 214;
        public const int REC_NATIVE_VG_FOREIGN_DRIVE_MUTUAL_REF = 215;
        public const int REC_VG_CLONED = 216;
        public const int REC_FOREIGN_DRIVE_HAS_INCONSISTENT_ROLE = 217;
        public const int REC_VG_DRIVE_PART_OF_MULTIPLE_VGS = 218;
        public const int REC_INCOMPATIBLE_FAILED_LEGACY_DRIVE = 220;
        public const int REC_UNSUPPORTED_CACHE_MEMORY_SIZE = 223;
        public const int REC_DEDICATED_MIRROR_CHANNEL_FAILED = 224;
        public const int REC_VG_HAS_DRIVE_PART_OF_MULTIPLE_VGS = 225;
        public const int REC_DDF_DRIVE_OTHER_VENDOR = 226;
        public const int REC_MULTIPLE_CONFIG_DATABASES_DETECTED = 227;
        public const int REC_ADOPTION_FAILED_RAID_LEVEL_UNSUPPORTED = 228;
        public const int REC_DB_ADOPTION_HARD_LIMIT_EXCEEDED = 229;
        public const int REC_LEGACY_VG_NOT_OPTIMAL = 230;
        public const int REC_CACHE_MEM_SIZE_MISMATCH = 231;
        public const int REC_ALT_CTLR_BOARD_ID_UNREADABLE = 250;
        public const int REC_CACHE_BACKUP_DEVICE_FAILED = 251;
        public const int REC_CACHE_BACKUP_DEVICE_WRITE_PROTECTED = 252;
        public const int REC_CACHE_BACKUP_DEVICE_INSUFFICIENT_CAPACITY = 253;
        public const int REC_EXPIRED_BATTERY = 254;
        public const int REC_PROC_MEM_TOO_SMALL_FOR_CACHE = 259;
        public const int REC_INVALID_HOST_TYPE_INDEX = 263;
        public const int REC_CTL_FAILED_CACHE_BACKUP_DEV = 265;
        public const int REC_REMOVED_CONTROLLER = 266;
        /// <summary>
        /// The values jump to 301 here; 303 to 328 have no constants.
        /// </summary>
        public const int REC_LD_FW_VERSION_MISMATCH = 301;
        public const int REC_LD_INCOMPATIBLE_DATABASE = 302;
        public const int REC_WRITEBACK_CACHING_DISABLED = 329;
        /// <summary>
        /// The security kinds 331, 333 and 334 are named, but none has an ARMS entry.
        /// </summary>
        public const int REC_SECURITY_GET_KEY = 331;
        public const int REC_SECURITY_KEY_INCONSISTENT = 333;
        public const int REC_SECURITY_NOT_COMPLIANT = 334;
        public const int REC_MIXED_DRIVE_ENCLOSURE_MISWIRE = 335;
        /// <summary>
        /// The kinds 338 to 341 are named but not mapped.
        /// </summary>
        public const int REC_INACTIVE_HOST_PORT = 338;
        public const int REC_INACTIVE_INITIATOR = 339;
        public const int REC_PROTECTION_INFORMATION_NOT_COMPLIANT = 340;
        public const int REC_PROTECTION_INFORMATION_NOT_SUPPORTED = 341;
        public const int REC_REPLACED_INSUFFICIENT_DRIVE_CAPACITY = 342;
        public const int REC_DRAWER_FAILED = 343;
        public const int REC_DRAWER_OPENED = 344;
        public const int REC_SSD_NOT_COMPLIANT = 347;
        public const int REC_SSD_AT_END_OF_LIFE = 349;
        public const int REC_FIBRE_TRUNK_MISWIRE = 364;
        public const int REC_FIBRE_TRUNK_INCOMPATIBLE_ESM = 365;
        public const int REC_DRIVE_SLOT_LIMIT_NOT_COMPLIANT = 368;
        public const int REC_EXTERNAL_KMS_NOT_COMPLIANT = 371;
        public const int REC_SBB_VALIDATION_FAILURE = 374;
        public const int REC_INVALID_POWER_SUPPLY = 376;
        public const int REC_ENCLOSURE_THERMAL_SHUTDOWN = 377;
        public const int REC_WB_CACHING_FORCIBLY_DISABLED = 378;
        public const int REC_DRIVE_UNSUPPORTED_PROTOCOL_CONNECTION = 379;
        public const int REC_FAILED_TWI_BUS = 380;
        public const int REC_MISMATCHED_MIDPLANE_EEPROMS = 381;
        public const int REC_DRIVE_UNSUPPORTED_CAPACITY = 384;
        public const int REC_EVAL_EXPIRATION_IMMINENT = 385;
        public const int REC_MULTIPLE_MISMATCHED_KEY_IDS_FOUND = 387;
        public const int REC_SECURITY_KEY_VALIDATION_LOCK = 388;
        public const int REC_CACHE_DATA_LOSS = 389;
        public const int REC_BASE_CONTROLLER_DIAG_FAILED = 390;
        public const int REC_FEATURE_OUT_OF_COMPLIANCE = 391;
        public const int REC_DRIVE_INCOMPATIBLE_PI_TYPE = 392;
        public const int REC_DRAWER_DEGRADED = 393;
        public const int REC_OFFLINE_CTL_IOC_FAIL = 394;
        public const int REC_IOC_DIAG_FAIL = 396;
        /// <summary>
        /// The two phy-disabled kinds (397 and 398) are numbered far from the other SAS port kinds,
        /// but share getDegradedSasPort with 112 and 113.
        /// </summary>
        public const int REC_SAS_PHY_DISABLED_LOCAL_WIDE_PORT_DEGRADED = 397;
        public const int REC_SAS_PHY_DISABLED_SHARED_WIDE_PORT_DEGRADED = 398;
        public const int REC_DRAWER_INVALID = 399;
        public const int REC_DRAWER_REMOVED = 400;
        public const int REC_DRIVE_UNSUPPORTED_INTERPOSER_FW_VERSION = 401;
        /// <summary>
        /// Named but not mapped in ARMS; the PIT and mirror kinds around it are mapped.
        /// </summary>
        public const int REC_REDUNDANCY_GROUP_NOT_CONSISTENT_DURING_RECONFIG = 402;
        public const int REC_SNAPSHOT_ROLLBACK_PAUSED = 403;
        public const int REC_PIT_ROLLBACK_PAUSED = 404;
        public const int REC_PIT_GROUP_OVER_WARN_THRESHOLD = 405;
        public const int REC_PIT_VIEW_OVER_WARN_THRESHOLD = 406;
        public const int REC_PIT_GROUP_REPOSITORY_FULL = 407;
        public const int REC_PIT_VIEW_REPOSITORY_FULL = 408;
        public const int REC_PIT_GROUP_FAILED = 409;
        public const int REC_PIT_VIEW_FAILED = 410;
        public const int REC_PIT_PURGED = 411;
        public const int REC_ASYNC_MIRROR_GROUP_DEGRADED = 412;
        public const int REC_ASYNC_MIRROR_FAILED = 413;
        public const int REC_ASYNC_MIRROR_SYNC_INTERVAL_EXCEEDED = 414;
        public const int REC_ASYNC_MIRROR_REPOSITORY_OVER_THRESHOLD = 415;
        public const int REC_ASYNC_MIRROR_GROUP_ROLE_CONFLICT = 416;
        public const int REC_VOLUME_GROUP_SECURITY_INCOMPATIBLE = 417;
        public const int REC_ASYNC_MIRROR_GROUP_ORPHAN = 418;
        public const int REC_ASYNC_MIRROR_MEMBER_ORPHAN = 419;
        public const int REC_ASYNC_MIRROR_RECOVERY_POINT_LOST = 420;
        public const int REC_DISK_POOL_RECONSTRUCTION = 424;
        public const int REC_DISK_POOL_UTILIZATION_WARNING = 425;
        public const int REC_DISK_POOL_UTILIZATION_CRITICAL = 426;
        public const int REC_PIT_GROUP_PENDING_CREATE_FAILED = 427;
        public const int REC_PIT_CONSISTENCY_GROUP_PENDING_CREATE_FAILED = 428;
        public const int REC_THIN_VOLUME_OVER_THRESHOLD = 429;
        public const int REC_THIN_VOLUME_REPOSITORY_FULL = 430;
        public const int REC_THIN_VOLUME_FAILED = 431;
        public const int REC_ASYNC_MIRROR_SECONDARY_REPOSITORY_FULL = 432;
        public const int REC_ASYNC_MIRROR_GROUP_SUSPENDED = 433;
        public const int REC_DATABASE_METADATA = 434;
        public const int REC_ASYNC_MIRROR_PRIMARY_REPOSITORY_FULL = 435;
        public const int REC_SATA_SCT_COMMAND_UNSUPPORTED = 436;
        public const int REC_DISK_POOL_CAPACITY_DEPLETED = 437;
        public const int REC_FLASH_CACHE_NON_OPTIMAL_DRIVES = 439;
        public const int REC_NATIVE_SATA_INCOMPATIBLE_NVSRAM = 441;
        public const int REC_DISK_POOL_DRIVE_FAILURE = 443;
        public const int REC_DISK_POOL_INSUFFICIENT_MEMORY = 444;
        public const int REC_ASYNC_MIRROR_INCOMPLETE_MEMBER_ORPHAN = 445;
        public const int REC_ASYNC_MIRROR_GROUP_PAUSED_ALT_STATE = 446;
        public const int REC_ASYNC_MIRROR_GROUP_PAUSED_ROLE_CHANGE = 447;
        public const int REC_DRIVE_EMULATION_INCOMPATIBLE_ALIGNMENT = 448;
        public const int REC_EXTERNAL_REDUNDANCY_LOST = 449;
        public const int REC_MIRROR_WRITE_MODE_INCONSISTENT = 450;
        public const int REC_SAS_PORT_MISWIRED_HOST = 451;
        public const int REC_SAS_PORT_MISWIRED_CROSS = 452;
        public const int REC_SAS_PORT_MISWIRED_LOOP = 453;

        /// <summary>
        /// Parameterless form, used by field initializers such as recFailureType in
        /// FailureTypeEntry.
        /// </summary>
        public RecoveryFailureType()
        {
        }

        /// <summary>
        /// Passes the number straight to the XDREnum constructor; nothing here checks it against
        /// the constants above, so new RecoveryFailureType(11) compiles and runs this code
        /// unchanged.
        /// </summary>
        public RecoveryFailureType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The firmware version a locked-down controller expected.
    /// </summary>
    public class LdFwVersionMismatch : XDRStruct
    {
        /// <summary>
        /// An empty string until set.
        /// </summary>
        private string fwVersion = "";

        public LdFwVersionMismatch()
        {
        }

        public virtual string getFwVersion() { return fwVersion; }
        public virtual void setFwVersion(string value) { fwVersion = value; }
    }

    /// <summary>
    /// How many unreadable sectors the array has recorded.
    /// </summary>
    public class UnreadableSectorsError : XDRStruct
    {
        /// <summary>
        /// A 32-bit int that defaults to 0, so a record that was never set and one reporting zero
        /// look the same.
        /// </summary>
        private int databaseCount;

        public UnreadableSectorsError()
        {
        }

        public virtual int getDatabaseCount() { return databaseCount; }
        public virtual void setDatabaseCount(int value) { databaseCount = value; }
    }

    /// <summary>
    /// A flash cache with drives that are not optimal.
    /// </summary>
    public class FlashCacheNonOptimalDrives : XDRStruct
    {
        /// <summary>
        /// Starts as a fresh FlashCacheRef.
        /// </summary>
        private FlashCacheRef flashCache = new FlashCacheRef();

        public FlashCacheNonOptimalDrives()
        {
        }

        public virtual FlashCacheRef getFlashCache() { return flashCache; }
        public virtual void setFlashCache(FlashCacheRef value) { flashCache = value; }
    }

    /// <summary>
    /// Volumes that are not on the controller that should own them.
    /// </summary>
    public class NotOnPreferredPath : XDRStruct
    {
        /// <summary>
        /// The controller that should own the volumes; it starts as a fresh ControllerRef.
        /// </summary>
        private ControllerRef preferredOwner = new ControllerRef();
        /// <summary>
        /// Starts as an empty array, so a record with no volumes reads as zero entries; the setter
        /// keeps the caller's array.
        /// </summary>
        private AbstractVolRef[] volumes = new AbstractVolRef[0];

        public NotOnPreferredPath()
        {
        }

        public virtual ControllerRef getPreferredOwner() { return preferredOwner; }
        public virtual void setPreferredOwner(ControllerRef value) { preferredOwner = value; }
        public virtual AbstractVolRef[] getVolumes() { return volumes; }
        public virtual void setVolumes(AbstractVolRef[] value) { volumes = value; }
    }

    /// <summary>
    /// A drive that can be reached on one channel only.
    /// </summary>
    public class DriveLostRedundancyFailure : XDRStruct
    {
        private DriveRef driveLostRedundancy = new DriveRef();
        /// <summary>
        /// A plain channel number with 0 as its default, so an unset record and a record for
        /// channel 0 look the same.
        /// </summary>
        private int workingChannel;

        public DriveLostRedundancyFailure()
        {
        }

        public virtual DriveRef getDriveLostRedundancy() { return driveLostRedundancy; }
        public virtual void setDriveLostRedundancy(DriveRef value) { driveLostRedundancy = value; }
        public virtual int getWorkingChannel() { return workingChannel; }
        public virtual void setWorkingChannel(int value) { workingChannel = value; }
    }

    /// <summary>
    /// A tray that can be reached on one channel only.
    /// </summary>
    public class TrayLostRedundancyFailure : XDRStruct
    {
        private TrayRef trayLostRedundancy = new TrayRef();
        /// <summary>
        /// Same default of 0 as in DriveLostRedundancyFailure; the tray reference starts as a fresh
        /// TrayRef.
        /// </summary>
        private int workingChannel;

        public TrayLostRedundancyFailure()
        {
        }

        public virtual TrayRef getTrayLostRedundancy() { return trayLostRedundancy; }
        public virtual void setTrayLostRedundancy(TrayRef value) { trayLostRedundancy = value; }
        public virtual int getWorkingChannel() { return workingChannel; }
        public virtual void setWorkingChannel(int value) { workingChannel = value; }
    }

    /// <summary>
    /// An ESM that can be reached on one channel only.
    /// </summary>
    public class EsmLostRedundancyFailure : XDRStruct
    {
        private ComponentRef esmLostRedundancy = new ComponentRef();
        /// <summary>
        /// The ESM is named by a ComponentRef, not by a tray or drive reference; the channel
        /// defaults to 0.
        /// </summary>
        private int workingChannel;

        public EsmLostRedundancyFailure()
        {
        }

        public virtual ComponentRef getEsmLostRedundancy() { return esmLostRedundancy; }
        public virtual void setEsmLostRedundancy(ComponentRef value) { esmLostRedundancy = value; }
        public virtual int getWorkingChannel() { return workingChannel; }
        public virtual void setWorkingChannel(int value) { workingChannel = value; }
    }

    /// <summary>
    /// A full snapshot repository.
    /// </summary>
    public class FullRepository : XDRStruct
    {
        private LegacyVolRef repositoryVolume = new LegacyVolRef();
        /// <summary>
        /// Starts as a fresh SnapshotRepositoryFullPolicy, so getFullPolicy returns an object even
        /// before it is set.
        /// </summary>
        private SnapshotRepositoryFullPolicy fullPolicy = new SnapshotRepositoryFullPolicy();

        public FullRepository()
        {
        }

        public virtual LegacyVolRef getRepositoryVolume() { return repositoryVolume; }
        public virtual void setRepositoryVolume(LegacyVolRef value) { repositoryVolume = value; }
        public virtual SnapshotRepositoryFullPolicy getFullPolicy() { return fullPolicy; }
        public virtual void setFullPolicy(SnapshotRepositoryFullPolicy value) { fullPolicy = value; }
    }

    /// <summary>
    /// A failed snapshot and its repository.
    /// </summary>
    public class SnapshotFailure : XDRStruct
    {
        private SnapshotRef snapshotVolume = new SnapshotRef();
        /// <summary>
        /// Typed VolumeRef, while FullRepository names its repository with a LegacyVolRef.
        /// </summary>
        private VolumeRef repositoryVolume = new VolumeRef();

        public SnapshotFailure()
        {
        }

        public virtual SnapshotRef getSnapshotVolume() { return snapshotVolume; }
        public virtual void setSnapshotVolume(SnapshotRef value) { snapshotVolume = value; }
        public virtual VolumeRef getRepositoryVolume() { return repositoryVolume; }
        public virtual void setRepositoryVolume(VolumeRef value) { repositoryVolume = value; }
    }

    /// <summary>
    /// A mirror repository that is offline.
    /// </summary>
    public class MetadataOffline : XDRStruct
    {
        /// <summary>
        /// Starts as a fresh MetadataVolRef.
        /// </summary>
        private MetadataVolRef metadataVolume = new MetadataVolRef();

        public MetadataOffline()
        {
        }

        public virtual MetadataVolRef getMetadataVolume() { return metadataVolume; }
        public virtual void setMetadataVolume(MetadataVolRef value) { metadataVolume = value; }
    }

    /// <summary>
    /// A mirror whose two sides both claim to be the primary.
    /// </summary>
    public class DualMirrorPrimary : XDRStruct
    {
        /// <summary>
        /// DualMirrorPrimary, DualMirrorSecondary and MirrorUnsynchronized each hold just this one
        /// MirrorProxyRef field.
        /// </summary>
        private MirrorProxyRef mirrorVolume = new MirrorProxyRef();

        public DualMirrorPrimary()
        {
        }

        public virtual MirrorProxyRef getMirrorVolume() { return mirrorVolume; }
        public virtual void setMirrorVolume(MirrorProxyRef value) { mirrorVolume = value; }
    }

    /// <summary>
    /// A mirror whose two sides both claim to be the secondary.
    /// </summary>
    public class DualMirrorSecondary : XDRStruct
    {
        private MirrorProxyRef mirrorVolume = new MirrorProxyRef();

        public DualMirrorSecondary()
        {
        }

        public virtual MirrorProxyRef getMirrorVolume() { return mirrorVolume; }
        public virtual void setMirrorVolume(MirrorProxyRef value) { mirrorVolume = value; }
    }

    /// <summary>
    /// A mirror whose sides are out of step.
    /// </summary>
    public class MirrorUnsynchronized : XDRStruct
    {
        private MirrorProxyRef mirrorVolume = new MirrorProxyRef();

        public MirrorUnsynchronized()
        {
        }

        public virtual MirrorProxyRef getMirrorVolume() { return mirrorVolume; }
        public virtual void setMirrorVolume(MirrorProxyRef value) { mirrorVolume = value; }
    }

    /// <summary>
    /// A remote volume the other array does not present.
    /// </summary>
    public class RemoteVolNoLUN : XDRStruct
    {
        /// <summary>
        /// RemoteVolNoLUN, RemoteVolNoArray, RemoteVolNoFabric and RemoteVolWWNChangeFailed each
        /// hold one RemoteVolRef; only the wrapper type tells them apart.
        /// </summary>
        private RemoteVolRef remoteVolume = new RemoteVolRef();

        public RemoteVolNoLUN()
        {
        }

        public virtual RemoteVolRef getRemoteVolume() { return remoteVolume; }
        public virtual void setRemoteVolume(RemoteVolRef value) { remoteVolume = value; }
    }

    /// <summary>
    /// A remote volume whose array cannot be reached.
    /// </summary>
    public class RemoteVolNoArray : XDRStruct
    {
        private RemoteVolRef remoteVolume = new RemoteVolRef();

        public RemoteVolNoArray()
        {
        }

        public virtual RemoteVolRef getRemoteVolume() { return remoteVolume; }
        public virtual void setRemoteVolume(RemoteVolRef value) { remoteVolume = value; }
    }

    /// <summary>
    /// A remote volume with no fabric path to it.
    /// </summary>
    public class RemoteVolNoFabric : XDRStruct
    {
        private RemoteVolRef remoteVolume = new RemoteVolRef();

        public RemoteVolNoFabric()
        {
        }

        public virtual RemoteVolRef getRemoteVolume() { return remoteVolume; }
        public virtual void setRemoteVolume(RemoteVolRef value) { remoteVolume = value; }
    }

    /// <summary>
    /// A remote volume whose world-wide name could not be changed.
    /// </summary>
    public class RemoteVolWWNChangeFailed : XDRStruct
    {
        private RemoteVolRef remoteVolume = new RemoteVolRef();

        public RemoteVolWWNChangeFailed()
        {
        }

        public virtual RemoteVolRef getRemoteVolume() { return remoteVolume; }
        public virtual void setRemoteVolume(RemoteVolRef value) { remoteVolume = value; }
    }

    /// <summary>
    /// Drive channels that are degraded.
    /// </summary>
    public class ChannelDegradedFailure : XDRStruct
    {
        /// <summary>
        /// Channel numbers, empty until set; setDegradedChannels keeps the caller's array.
        /// </summary>
        private int[] degradedChannels = new int[0];

        public ChannelDegradedFailure()
        {
        }

        public virtual int[] getDegradedChannels() { return degradedChannels; }
        public virtual void setDegradedChannels(int[] value) { degradedChannels = value; }
    }

    /// <summary>
    /// Drive channels that have failed.
    /// </summary>
    public class ChannelFailedFailure : XDRStruct
    {
        /// <summary>
        /// Channel numbers, empty until set; the setter keeps the caller's array.
        /// </summary>
        private int[] failedChannels = new int[0];

        public ChannelFailedFailure()
        {
        }

        public virtual int[] getFailedChannels() { return failedChannels; }
        public virtual void setFailedChannels(int[] value) { failedChannels = value; }
    }

    /// <summary>
    /// A channel whose link speed could not be agreed.
    /// </summary>
    public class SpeedNegError : XDRStruct
    {
        private ControllerRef parentRef = new ControllerRef();
        /// <summary>
        /// Defaults to 0, which is also a possible channel number, so this field alone does not
        /// show whether the record was filled.
        /// </summary>
        private int channel;

        public SpeedNegError()
        {
        }

        public virtual ControllerRef getParentRef() { return parentRef; }
        public virtual void setParentRef(ControllerRef value) { parentRef = value; }
        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }
    }

    /// <summary>
    /// A channel port whose link speed does not match what is attached.
    /// </summary>
    public class LinkSpeedDetectionError : XDRStruct
    {
        private ControllerRef parentRef = new ControllerRef();
        private int channel;
        private int channelPort;
        /// <summary>
        /// Starts as a fresh ConnectorType; that class declares no named constants, so its values
        /// have no names in this code.
        /// </summary>
        private ConnectorType connector = new ConnectorType();
        /// <summary>
        /// A plain int, unlike supportedLinkSpeeds, which is a LinkSpeeds enum object; nothing here
        /// converts between the two.
        /// </summary>
        private int currentLinkSpeed;
        private LinkSpeeds supportedLinkSpeeds = new LinkSpeeds();
        /// <summary>
        /// Both flags default to false until set.
        /// </summary>
        private bool supportsSpeed;
        private bool manuallyBypassed;

        public LinkSpeedDetectionError()
        {
        }

        public virtual ControllerRef getParentRef() { return parentRef; }
        public virtual void setParentRef(ControllerRef value) { parentRef = value; }
        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }
        public virtual int getChannelPort() { return channelPort; }
        public virtual void setChannelPort(int value) { channelPort = value; }
        public virtual ConnectorType getConnector() { return connector; }
        public virtual void setConnector(ConnectorType value) { connector = value; }
        public virtual int getCurrentLinkSpeed() { return currentLinkSpeed; }
        public virtual void setCurrentLinkSpeed(int value) { currentLinkSpeed = value; }
        public virtual LinkSpeeds getSupportedLinkSpeeds() { return supportedLinkSpeeds; }
        public virtual void setSupportedLinkSpeeds(LinkSpeeds value) { supportedLinkSpeeds = value; }
        public virtual bool getSupportsSpeed() { return supportsSpeed; }
        public virtual void setSupportsSpeed(bool value) { supportsSpeed = value; }
        public virtual bool getManuallyBypassed() { return manuallyBypassed; }
        public virtual void setManuallyBypassed(bool value) { manuallyBypassed = value; }
    }

    /// <summary>
    /// The connector of a channel port.
    /// </summary>
    public class ConnectorType : XDREnum
    {

        /// <summary>
        /// Parameterless form for field initializers such as the one in LinkSpeedDetectionError.
        /// </summary>
        public ConnectorType()
        {
        }

        /// <summary>
        /// Passes any int to XDREnum; there are no constants here to check it against.
        /// </summary>
        public ConnectorType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The link speeds a channel port supports.
    /// </summary>
    public class LinkSpeeds : XDREnum
    {

        /// <summary>
        /// Parameterless form for field initializers.
        /// </summary>
        public LinkSpeeds()
        {
        }

        /// <summary>
        /// Passes the int through unchanged; LinkSpeeds names no speeds of its own.
        /// </summary>
        public LinkSpeeds(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Paths to drives that are degraded.
    /// </summary>
    public class PathDegradedFailure : XDRStruct
    {
        /// <summary>
        /// Empty until set; each element is one channel together with its drives.
        /// </summary>
        private DegradedPath[] degradedPaths = new DegradedPath[0];

        public PathDegradedFailure()
        {
        }

        public virtual DegradedPath[] getDegradedPaths() { return degradedPaths; }
        public virtual void setDegradedPaths(DegradedPath[] value) { degradedPaths = value; }
    }

    /// <summary>
    /// A degraded drive channel and the drives on it.
    /// </summary>
    public class DegradedPath : XDRStruct
    {
        /// <summary>
        /// A channel number that defaults to 0.
        /// </summary>
        private int channel;
        /// <summary>
        /// The drive list starts empty.
        /// </summary>
        private DriveRef[] drives = new DriveRef[0];

        public DegradedPath()
        {
        }

        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }
        public virtual DriveRef[] getDrives() { return drives; }
        public virtual void setDrives(DriveRef[] value) { drives = value; }
    }

    /// <summary>
    /// Controller ports that are cabled wrongly.
    /// </summary>
    public class ControllerMiswireError : XDRStruct
    {
        /// <summary>
        /// The miswired ports as ChannelPortRef values; empty until set.
        /// </summary>
        private ChannelPortRef[] portRefs = new ChannelPortRef[0];

        public ControllerMiswireError()
        {
        }

        public virtual ChannelPortRef[] getPortRefs() { return portRefs; }
        public virtual void setPortRefs(ChannelPortRef[] value) { portRefs = value; }
    }

    /// <summary>
    /// The drive channels of a tray that are cabled wrongly.
    /// </summary>
    public class MiswiredDriveChannelList : XDRStruct
    {
        /// <summary>
        /// Channel numbers, empty until set; REC_MIXED_DRIVE_ENCLOSURE_MISWIRE carries an array of
        /// these lists.
        /// </summary>
        private int[] driveChannels = new int[0];

        public MiswiredDriveChannelList()
        {
        }

        public virtual int[] getDriveChannels() { return driveChannels; }
        public virtual void setDriveChannels(int[] value) { driveChannels = value; }
    }

    /// <summary>
    /// Fibre trunk ports as connected, and as they should be.
    /// </summary>
    public class FibreTrunkMiswire : XDRStruct
    {
        /// <summary>
        /// The connected and required lists are separate arrays; nothing here keeps them the same
        /// length or in the same order.
        /// </summary>
        private ChannelPortPair[] connectedPorts = new ChannelPortPair[0];
        private ChannelPortPair[] requiredPorts = new ChannelPortPair[0];

        public FibreTrunkMiswire()
        {
        }

        public virtual ChannelPortPair[] getConnectedPorts() { return connectedPorts; }
        public virtual void setConnectedPorts(ChannelPortPair[] value) { connectedPorts = value; }
        public virtual ChannelPortPair[] getRequiredPorts() { return requiredPorts; }
        public virtual void setRequiredPorts(ChannelPortPair[] value) { requiredPorts = value; }
    }

    /// <summary>
    /// Two channel ports cabled together.
    /// </summary>
    public class ChannelPortPair : XDRStruct
    {
        /// <summary>
        /// The two ends are stored as port1 and port2; this class sets no rule about their order.
        /// </summary>
        private ChannelPortRef port1 = new ChannelPortRef();
        private ChannelPortRef port2 = new ChannelPortRef();

        public ChannelPortPair()
        {
        }

        public virtual ChannelPortRef getPort1() { return port1; }
        public virtual void setPort1(ChannelPortRef value) { port1 = value; }
        public virtual ChannelPortRef getPort2() { return port2; }
        public virtual void setPort2(ChannelPortRef value) { port2 = value; }
    }

    /// <summary>
    /// The volumes whose cached data was lost.
    /// </summary>
    public class ControllerVolumeList : XDRStruct
    {
        /// <summary>
        /// Named in the singular but holds an array of VolumeRef; empty until set.
        /// </summary>
        private VolumeRef[] volumeRef = new VolumeRef[0];

        public ControllerVolumeList()
        {
        }

        public virtual VolumeRef[] getVolumeRef() { return volumeRef; }
        public virtual void setVolumeRef(VolumeRef[] value) { volumeRef = value; }
    }

    /// <summary>
    /// An asynchronous mirror group with a fault.
    /// </summary>
    public class AsyncMirrorGroupFaultIndication : XDRStruct
    {
        /// <summary>
        /// Starts as a fresh AsyncMirrorGroupRef.
        /// </summary>
        private AsyncMirrorGroupRef mirrorGroup = new AsyncMirrorGroupRef();

        public AsyncMirrorGroupFaultIndication()
        {
        }

        public virtual AsyncMirrorGroupRef getMirrorGroup() { return mirrorGroup; }
        public virtual void setMirrorGroup(AsyncMirrorGroupRef value) { mirrorGroup = value; }
    }

    /// <summary>
    /// A volume of an asynchronous mirror group with a fault.
    /// </summary>
    public class AsyncMirrorGroupMemberFaultIndication : XDRStruct
    {
        private AsyncMirrorGroupMemberRef mirrorMember = new AsyncMirrorGroupMemberRef();
        /// <summary>
        /// A long, not an int; the setter does not check its range, so values outside 0 to 100 are
        /// stored unchanged.
        /// </summary>
        private long percentComplete;

        public AsyncMirrorGroupMemberFaultIndication()
        {
        }

        public virtual AsyncMirrorGroupMemberRef getMirrorMember() { return mirrorMember; }
        public virtual void setMirrorMember(AsyncMirrorGroupMemberRef value) { mirrorMember = value; }
        public virtual long getPercentComplete() { return percentComplete; }
        public virtual void setPercentComplete(long value) { percentComplete = value; }
    }

    /// <summary>
    /// The configuration databases found on the drives.
    /// </summary>
    public class DatabaseMetadata : XDRStruct
    {
        /// <summary>
        /// Empty until set; REC_DATABASE_METADATA carries one of these records.
        /// </summary>
        private SpecificDatabaseMetadata[] metaDataList = new SpecificDatabaseMetadata[0];

        public DatabaseMetadata()
        {
        }

        public virtual SpecificDatabaseMetadata[] getMetaDataList() { return metaDataList; }
        public virtual void setMetaDataList(SpecificDatabaseMetadata[] value) { metaDataList = value; }
    }

    /// <summary>
    /// A configuration database found on the drives.
    /// </summary>
    public class SpecificDatabaseMetadata : XDRStruct
    {
        /// <summary>
        /// Both identifiers are raw byte arrays, empty until set; the setters keep the caller's
        /// arrays.
        /// </summary>
        private byte[] dbID = new byte[0];
        private byte[] dbRevision = new byte[0];
        /// <summary>
        /// A 64-bit number that defaults to 0.
        /// </summary>
        private long dbGenNumber;
        private ControllerRef controllerRef = new ControllerRef();
        /// <summary>
        /// Access, location and status each start as a fresh enum object; their classes below
        /// declare no named values.
        /// </summary>
        private DatabaseAccess dbAccess = new DatabaseAccess();
        private DatabaseLocation dbLocation = new DatabaseLocation();
        private DatabaseStatus dbStatus = new DatabaseStatus();

        public SpecificDatabaseMetadata()
        {
        }

        public virtual byte[] getDbID() { return dbID; }
        public virtual void setDbID(byte[] value) { dbID = value; }
        public virtual byte[] getDbRevision() { return dbRevision; }
        public virtual void setDbRevision(byte[] value) { dbRevision = value; }
        public virtual long getDbGenNumber() { return dbGenNumber; }
        public virtual void setDbGenNumber(long value) { dbGenNumber = value; }
        public virtual ControllerRef getControllerRef() { return controllerRef; }
        public virtual void setControllerRef(ControllerRef value) { controllerRef = value; }
        public virtual DatabaseAccess getDbAccess() { return dbAccess; }
        public virtual void setDbAccess(DatabaseAccess value) { dbAccess = value; }
        public virtual DatabaseLocation getDbLocation() { return dbLocation; }
        public virtual void setDbLocation(DatabaseLocation value) { dbLocation = value; }
        public virtual DatabaseStatus getDbStatus() { return dbStatus; }
        public virtual void setDbStatus(DatabaseStatus value) { dbStatus = value; }
    }

    /// <summary>
    /// How a configuration database may be used.
    /// </summary>
    public class DatabaseAccess : XDREnum
    {

        /// <summary>
        /// Parameterless form for field initializers.
        /// </summary>
        public DatabaseAccess()
        {
        }

        /// <summary>
        /// Passes the int to XDREnum unchecked.
        /// </summary>
        public DatabaseAccess(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Where a configuration database is kept.
    /// </summary>
    public class DatabaseLocation : XDREnum
    {

        /// <summary>
        /// Parameterless form for field initializers.
        /// </summary>
        public DatabaseLocation()
        {
        }

        /// <summary>
        /// Passes the int to XDREnum unchecked.
        /// </summary>
        public DatabaseLocation(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The state of a configuration database.
    /// </summary>
    public class DatabaseStatus : XDREnum
    {

        /// <summary>
        /// Parameterless form for field initializers.
        /// </summary>
        public DatabaseStatus()
        {
        }

        /// <summary>
        /// Passes the int to XDREnum unchecked.
        /// </summary>
        public DatabaseStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Drive channels that have lost redundancy outside the array.
    /// </summary>
    public class ExternalRedundancyFailure : XDRStruct
    {
        /// <summary>
        /// One entry for each controller and channel pair; empty until set.
        /// </summary>
        private DriveChannelSpecifier[] driveChannelList = new DriveChannelSpecifier[0];

        public ExternalRedundancyFailure()
        {
        }

        public virtual DriveChannelSpecifier[] getDriveChannelList() { return driveChannelList; }
        public virtual void setDriveChannelList(DriveChannelSpecifier[] value) { driveChannelList = value; }
    }

    /// <summary>
    /// A drive channel of a controller.
    /// </summary>
    public class DriveChannelSpecifier : XDRStruct
    {
        private ControllerRef controller = new ControllerRef();
        /// <summary>
        /// A channel number that defaults to 0.
        /// </summary>
        private int channel;

        public DriveChannelSpecifier()
        {
        }

        public virtual ControllerRef getController() { return controller; }
        public virtual void setController(ControllerRef value) { controller = value; }
        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }
    }

    /// <summary>
    /// A SAS port: where it is, what it is on, what is attached, and how it is miswired.
    /// </summary>
    public class SasPort : XDRStruct
    {
        /// <summary>
        /// Where the port is, as a ChannelPortRef.
        /// </summary>
        private ChannelPortRef channelPortRef = new ChannelPortRef();
        /// <summary>
        /// The device the port sits on: a union keyed by SasPortProviderDeviceType.
        /// </summary>
        private SasPortProviderDevice parent = new SasPortProviderDevice();
        /// <summary>
        /// What is attached; SasAttachedDevice wraps a further union, SasAttachedDeviceData.
        /// </summary>
        private SasAttachedDevice attachedDevice = new SasAttachedDevice();
        /// <summary>
        /// Starts as a fresh SasMiswireType, which declares no named values.
        /// </summary>
        private SasMiswireType miswireType = new SasMiswireType();

        public SasPort()
        {
        }

        public virtual ChannelPortRef getChannelPortRef() { return channelPortRef; }
        public virtual void setChannelPortRef(ChannelPortRef value) { channelPortRef = value; }
        public virtual SasPortProviderDevice getParent() { return parent; }
        public virtual void setParent(SasPortProviderDevice value) { parent = value; }
        public virtual SasAttachedDevice getAttachedDevice() { return attachedDevice; }
        public virtual void setAttachedDevice(SasAttachedDevice value) { attachedDevice = value; }
        public virtual SasMiswireType getMiswireType() { return miswireType; }
        public virtual void setMiswireType(SasMiswireType value) { miswireType = value; }
    }

    /// <summary>
    /// How a SAS port is miswired.
    /// </summary>
    public class SasMiswireType : XDREnum
    {

        public SasMiswireType()
        {
        }

        /// <summary>
        /// Passes the int to XDREnum unchecked.
        /// </summary>
        public SasMiswireType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The kind of device a SAS port is on.
    /// </summary>
    public class SasPortProviderDeviceType : XDREnum
    {
        /// <summary>
        /// Three device kinds are named, but the ARMS table in SasPortProviderDevice maps only the
        /// controller and expander kinds, so SAS_PORT_ON_DRIVE (2) carries no reference.
        /// </summary>
        public const int SAS_PORT_ON_CONTROLLER = 1;
        public const int SAS_PORT_ON_DRIVE = 2;
        public const int SAS_PORT_ON_EXPANDER = 3;

        public SasPortProviderDeviceType()
        {
        }

        public SasPortProviderDeviceType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The device a SAS port is on.
    /// </summary>
    public class SasPortProviderDevice : SYMbolUnion
    {
        /// <summary>
        /// Same pattern as FailureTypeEntry.ARMS: controller ports carry a ControllerRef and
        /// expander ports a ComponentRef. Keys must be unique, or the type initializer throws.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { SasPortProviderDeviceType.SAS_PORT_ON_CONTROLLER, typeof(ControllerRef) },
            { SasPortProviderDeviceType.SAS_PORT_ON_EXPANDER, typeof(ComponentRef) },
        };

        /// <summary>
        /// The discriminant object; discriminant returns this field itself.
        /// </summary>
        private SasPortProviderDeviceType type = new SasPortProviderDeviceType();

        public SasPortProviderDevice()
        {
        }

        protected override XDREnum discriminant() { return type; }
        /// <summary>
        /// The out variable named type hides the field of the same name inside this method, so the
        /// field is neither read nor changed here. For example, armType(2) finds no entry and
        /// returns null.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual SasPortProviderDeviceType getType() { return type; }
        public virtual void setType(SasPortProviderDeviceType value) { type = value; }
        /// <summary>
        /// Reads the controller arm; getExpander below reads the expander arm, and the drive kind
        /// has no getter.
        /// </summary>
        public virtual ControllerRef getController() { return armFor<ControllerRef>(SasPortProviderDeviceType.SAS_PORT_ON_CONTROLLER); }
        public virtual ComponentRef getExpander() { return armFor<ComponentRef>(SasPortProviderDeviceType.SAS_PORT_ON_EXPANDER); }
    }

    /// <summary>
    /// What is attached to a SAS port.
    /// </summary>
    public class SasAttachedDevice : XDRStruct
    {
        /// <summary>
        /// Starts as a fresh union whose discriminant is a fresh SasAttachedDeviceType.
        /// </summary>
        private SasAttachedDeviceData sasAttachedDeviceData = new SasAttachedDeviceData();

        public SasAttachedDevice()
        {
        }

        public virtual SasAttachedDeviceData getSasAttachedDeviceData() { return sasAttachedDeviceData; }
        public virtual void setSasAttachedDeviceData(SasAttachedDeviceData value) { sasAttachedDeviceData = value; }
    }

    /// <summary>
    /// The kind of device attached to a SAS port.
    /// </summary>
    public class SasAttachedDeviceType : XDREnum
    {
        /// <summary>
        /// The only named attached-device kind; any other value has no ARMS entry in
        /// SasAttachedDeviceData.
        /// </summary>
        public const int SAS_ATTACHED_EXPANDER = 3;

        public SasAttachedDeviceType()
        {
        }

        public SasAttachedDeviceType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The device attached to a SAS port.
    /// </summary>
    public class SasAttachedDeviceData : SYMbolUnion
    {
        /// <summary>
        /// Maps the single expander kind to ComponentRef.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { SasAttachedDeviceType.SAS_ATTACHED_EXPANDER, typeof(ComponentRef) },
        };

        private SasAttachedDeviceType type = new SasAttachedDeviceType();

        public SasAttachedDeviceData()
        {
        }

        protected override XDREnum discriminant() { return type; }
        /// <summary>
        /// As in SasPortProviderDevice, the out variable named type hides the field. armType(3)
        /// returns ComponentRef, and every other value returns null.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual SasAttachedDeviceType getType() { return type; }
        public virtual void setType(SasAttachedDeviceType value) { type = value; }
        /// <summary>
        /// The only arm getter; it passes SAS_ATTACHED_EXPANDER (3) to armFor.
        /// </summary>
        public virtual ComponentRef getExpander() { return armFor<ComponentRef>(SasAttachedDeviceType.SAS_ATTACHED_EXPANDER); }
    }
}
