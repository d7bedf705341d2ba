/*
 * Turns disk system status values into display text and keeps a per-system maintenance log of
 * known failure types. Constructing a MaintenanceLog records the system name and creation time. It
 * then calls PopulateEntries, which parses each string in FailureTypes for its numeric id and adds
 * one MaintenanceLogEntry per id, with an empty description and no failure present.
 * AddFailureEntry keeps at most one entry per FailureId by removing matches before adding, which
 * lets GetEntry return the single match or null. Entries are mutable objects held in one shared
 * list, so changes to an entry returned by GetEntry or getMaintenanceEntries show up in the log.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace StorageTypeLibrary.Type
{   
    public class SystemStatusUtil
    {
        /// <summary>
        /// Each named status gets a fixed phrase; the switch compares enum values, so an integer
        /// cast to DiskSystemStatus that matches no case also lands on the default branch.
        /// </summary>
        public static string GetStatusString(DiskSystemStatus status)
        {
            switch (status)
            {
                case DiskSystemStatus.NEEDS_ATTENTION:
                    return "Needs Attention";
                case DiskSystemStatus.OPTIMAL:
                    return "Optimal";
                case DiskSystemStatus.REPAIRING:
                    return "Repairing or recovering from an operation or failure";
                case DiskSystemStatus.UNREACHABLE:
                // UNREACHABLE shares the default branch, so any unlisted value reads as
                // unreachable rather than throwing.
                default:
                    return "System is unreachable.";
            }
        }
    }

    /// <summary>
    /// Holds one entry per failure id for a single named system, plus an overall Status and the
    /// time the log was created.
    /// </summary>
    public class MaintenanceLog
    {
        /// <summary>
        /// Private setter: fixed to the constructor argument, which is also passed on to
        /// PopulateEntries.
        /// </summary>
        public string SystemName { get; private set; }

        /// <summary>
        /// Public field holding the same list that getMaintenanceEntries returns and GetEntry
        /// searches; adding through AddFailureEntry is what keeps one entry per FailureId.
        /// </summary>
        public List<MaintenanceLogEntry> MaintenanceLogEntries;

        /// <summary>
        /// The constructor does not set this, so it holds the enum's default value until assigned.
        /// </summary>
        public DiskSystemStatus Status { get; set; }

        /// <summary>
        /// Set once from the local clock in the constructor; the private setter keeps it fixed
        /// afterwards.
        /// </summary>
        public DateTime ObservationTime { get; private set; } 

        /// <summary>
        /// Each string is an id, a colon, then a name, and PopulateEntries uses only the id before
        /// the first colon. The ids are not contiguous: 10 is followed by 12, so GetEntry(11) finds
        /// nothing. As a field initializer, the list is filled before the constructor body runs,
        /// which PopulateEntries depends on.
        /// </summary>
        private List<string> FailureTypes = new List<string> { "0:REC_UNKNOWN_FAILURE",
        "1:REC_FAILED_FAN",
        "2:REC_FAILED_POWER_SUPPLY",
        "3:REC_FAILED_MINIHUB",
        "4:REC_FAILED_ESM",
        "5:REC_BATTERY_NEAR_EXPIRATION",
        "6:REC_FAILED_BATTERY",
        "7:REC_NOMINAL_TEMP_EXCEEDED",
        "8:REC_MAX_TEMP_EXCEEDED",
        "9:REC_UPS_ON_BATTERY",
        "10:REC_NON_PREFERRED_PATH",
        "12:REC_FAILED_DRIVE_SCSI_CHANNEL",
        "13:REC_DEGRADED_VOLUME",
        "14:REC_FAILED_VOLUME_INTERRUPTED_WRITE",
        "15:REC_FAILED_MODIFYING_VOLUME",
        "16:REC_FAILED_MODIFYING_MULTI_RAID",
        "17:REC_FAILED_VOLUME",
        "18:REC_FAILED_VOLUME_MULTI_RAID",
        "19:REC_IMPAIRED_VOLUME",
        "20:REC_FAILED_VOLUME_AWAITING_INIT",
        "21:REC_VOLUME_HOT_SPARE_IN_USE",
        "23:REC_FAILED_DRIVE",
        "24:REC_IMPENDING_DRIVE_FAILURE_RISK_HIGH",
        "25:REC_IMPENDING_DRIVE_FAILURE_RISK_MED",
        "26:REC_IMPENDING_DRIVE_FAILURE_RISK_LOW",
        "27:REC_UNCERTIFIED_DRIVE",
        "28:REC_OFFLINE_CTL",
        "29:REC_PASSIVE_CTL",
        "30:REC_PARTITIONS_NOT_COMPLIANT",
        "31:REC_ESM_CODE_VERSION_MISMATCH",
        "32:REC_LOST_REDUNDANCY_DRIVE",
        "33:REC_LOST_REDUNDANCY_TRAY",
        "34:REC_LOST_REDUNDANCY_ESM",
        "36:REC_TRAYID_CONFLICT",
        "37:REC_FAILED_TRANSCEIVER_MODULE",
        "38:REC_CHANNEL_MISWIRE",
        "40:REC_NON_FRU_FAILED_BATTERY",
        "41:REC_RPA_ERR_CTL",
        "42:REC_REPOSITORY_OVER_THRESHOLD",
        "43:REC_REPOSITORY_FULL",
        "44:REC_SNAPSHOT_FAILED",
        "45:REC_UNSUPPORTED_MINIHUB",
        "46:REC_ESM_MISWIRE",
        "48:REC_SNAPSHOT_NOT_COMPLIANT",
        "49:REC_RVM_NOT_COMPLIANT",
        "50:REC_METADATA_OFFLINE",
        "51:REC_MIRROR_DUAL_PRIMARY",
        "52:REC_MIRROR_DUAL_SECONDARY",
        "53:REC_MIRROR_UNSYNCHRONIZED",
        "54:REC_REMOTE_NO_LUN",
        "55:REC_REMOTE_NO_ARRAY",
        "56:REC_REMOTE_NO_FABRIC",
        "57:REC_REMOTE_WWN_CHANGE_FAILED",
        "58:REC_FAN_UNKNOWN_STAT",
        "59:REC_POWER_SUPPLY_UNKNOWN_STAT",
        "60:REC_ESM_UNKNOWN_STAT",
        "61:REC_TEMP_SENSOR_UNKNOWN_STAT",
        "62:REC_TRANS_MOD_UNKNOWN_STAT",
        "63:REC_DRIVE_BYPASSED_SPEED_MISMATCH",
        "64:REC_DRIVE_BYPASSED_CAUSE_UNKNOWN",
        "65:REC_MINIHUB_SPEED_MISMATCH",
        "66:REC_REMOVED_ESM",
        "67:REC_REMOVED_BATTERY",
        "68:REC_NON_FRU_REMOVED_BATTERY",
        "69:REC_VOLCOPY_FAILED",
        "70:REC_VOLCOPY_NOT_COMPLIANT",
        "71:REC_CHANNEL_DEGRADED",
        "72:REC_UNSUPPORTED_TRAY",
        "73:REC_SPEED_NEG_ERROR",
        "74:REC_USM_DATABASE_FULL",
        "75:REC_USM_UNREADABLE_SECTORS_EXIST",
        "76:REC_PATH_DEGRADED",
        "77:REC_NET_SETUP_ERROR",
        "78:REC_MISMATCHED_DRIVE_TYPE",
        "79:REC_CTL_MISMATCH",
        "80:REC_FAILED_DISCRETE_LINE",
        "81:REC_CHANNEL_FAILED",
        "82:REC_LINK_SPEED_DETECTION_MISMATCH",
        "83:REC_UNCERTIFIED_ESM",
        "84:REC_REMOVED_FAN",
        "85:REC_REMOVED_POWER_SUPPLY",
        "86:REC_REMOVED_TEMP_SENSOR",
        "87:REC_REMOVED_ICC_CRU",
        "88:REC_REMOVED_SUPPORT_CRU",
        "89:REC_FAILED_ICC_CRU",
        "90:REC_FAILED_SUPPORT_CRU",
        "91:REC_BATTERY_UNKNOWN_STAT",
        "92:REC_DRIVE_TRAYS_NOT_GROUPED_TOGETHER",
        "96:REC_CTL_MISWIRE",
        "97:REC_SUPPORT_CRU_NOINPUT",
        "98:REC_SUBMODEL_NOT_SUPPORTED",
        "99:REC_SUBMODEL_NOT_SET",
        "100:REC_SUBMODEL_MISMATCH",
        "103:REC_BATTERY_CONFIG_MISMATCH",
        "104:REC_ESM_HARDWARE_MISMATCH",
        "105:REC_HOST_BOARD_FAULT",
        "106:REC_DDC_AVAILABLE",
        "107:REC_REPLACED_DRIVE_WRONG_TYPE",
        "108:REC_REDUNDANT_PS_REQUIRED",
        "109:REC_DRIVE_TRAYS_NOT_COMPLIANT",
        "110:REC_SAS_DEVICE_LIMIT_EXCEEDED",
        "111:REC_SAS_PORT_MISWIRED",
        "112:REC_SAS_PORT_DEGRADED",
        "113:REC_SAS_PORT_FAILED",
        "114:REC_CORRUPT_VPD_EEPROM",
        "115:REC_FAILED_I2C_BUS",
        "117:REC_ENCLOSURE_MISCONFIGURED",
        "118:REC_FEATURE_BUNDLE_NOT_COMPLIANT",
        "119:REC_DRIVE_BYPASSED_SINGLE_PORT",
        "120:REC_ESM_FACTORY_DEFAULTS_MISMATCH",
        "121:REC_HOST_BOARD_UNKNOWN_STAT",
        "150:REC_FAILED_HOST_IO_CARD",
        "176:REC_BATTERY_WARN",
        "200:REC_VOLUME_GROUP_PARTIALLY_COMPLETE",
        "201:REC_VOLUME_GROUP_INCOMPLETE",
        "202:REC_VOLUME_GROUP_MISSING",
        "203:REC_HOTSPARE_DRIVE_MISSING",
        "204:REC_DRIVE_INCOMPATIBLE_UPREV_DACSTORE",
        "205:REC_DRIVE_INCOMPATIBLE_DOWNREV_DACSTORE",
        "206:REC_ICC_CRU_UNKNOWN_STAT",
        "208:REC_SUPPORT_CRU_UNKNOWN_STAT",
        "209:REC_PERFORMANCE_TIER_NOT_COMPLIANT",
        "210:REC_RAID6_NOT_COMPLIANT",
        "211:REC_DRIVE_INCOMPATIBLE_SECTOR_SIZE",
        "212:REC_FOREIGN_DRIVE_INCONSISTENT",
        "213:REC_FOREIGN_DRIVE_REFERS_TO_NATIVE_DRIVE",
        "214:REC_NATIVE_VG_REFERS_TO_FOREIGN_DRIVE",
        "215:REC_NATIVE_VG_FOREIGN_DRIVE_MUTUAL_REF",
        "216:REC_VG_CLONED",
        "217:REC_FOREIGN_DRIVE_HAS_INCONSISTENT_ROLE",
        "218:REC_VG_DRIVE_PART_OF_MULTIPLE_VGS",
        "220:REC_INCOMPATIBLE_FAILED_LEGACY_DRIVE",
        "223:REC_UNSUPPORTED_CACHE_MEMORY_SIZE",
        "224:REC_DEDICATED_MIRROR_CHANNEL_FAILED",
        "225:REC_VG_HAS_DRIVE_PART_OF_MULTIPLE_VGS",
        "226:REC_DDF_DRIVE_OTHER_VENDOR",
        "227:REC_MULTIPLE_CONFIG_DATABASES_DETECTED",
        "228:REC_ADOPTION_FAILED_RAID_LEVEL_UNSUPPORTED",
        "229:REC_DB_ADOPTION_HARD_LIMIT_EXCEEDED",
        "230:REC_LEGACY_VG_NOT_OPTIMAL",
        "231:REC_CACHE_MEM_SIZE_MISMATCH",
        "250:REC_ALT_CTLR_BOARD_ID_UNREADABLE",
        "251:REC_CACHE_BACKUP_DEVICE_FAILED",
        "252:REC_CACHE_BACKUP_DEVICE_WRITE_PROTECTED",
        "253:REC_CACHE_BACKUP_DEVICE_INSUFFICIENT_CAPACITY",
        "254:REC_EXPIRED_BATTERY",
        "259:REC_PROC_MEM_TOO_SMALL_FOR_CACHE",
        "263:REC_INVALID_HOST_TYPE_INDEX",
        "265:REC_CTL_FAILED_CACHE_BACKUP_DEV",
        "266:REC_REMOVED_CONTROLLER",
        "301:REC_LD_FW_VERSION_MISMATCH",
        "302:REC_LD_INCOMPATIBLE_DATABASE",
        "329:REC_WRITEBACK_CACHING_DISABLED",
        "331:REC_SECURITY_GET_KEY",
        "333:REC_SECURITY_KEY_INCONSISTENT",
        "334:REC_SECURITY_NOT_COMPLIANT",
        "335:REC_MIXED_DRIVE_ENCLOSURE_MISWIRE",
        "338:REC_INACTIVE_HOST_PORT",
        "339:REC_INACTIVE_INITIATOR",
        "340:REC_PROTECTION_INFORMATION_NOT_COMPLIANT",
        "341:REC_PROTECTION_INFORMATION_NOT_SUPPORTED",
        "342:REC_REPLACED_INSUFFICIENT_DRIVE_CAPACITY",
        "343:REC_DRAWER_FAILED",
        "344:REC_DRAWER_OPENED",
        "347:REC_SSD_NOT_COMPLIANT",
        "349:REC_SSD_AT_END_OF_LIFE",
        "364:REC_FIBRE_TRUNK_MISWIRE",
        "365:REC_FIBRE_TRUNK_INCOMPATIBLE_ESM",
        "368:REC_DRIVE_SLOT_LIMIT_NOT_COMPLIANT",
        "371:REC_EXTERNAL_KMS_NOT_COMPLIANT",
        "374:REC_SBB_VALIDATION_FAILURE",
        "376:REC_INVALID_POWER_SUPPLY",
        "377:REC_ENCLOSURE_THERMAL_SHUTDOWN",
        "378:REC_WB_CACHING_FORCIBLY_DISABLED",
        "379:REC_DRIVE_UNSUPPORTED_PROTOCOL_CONNECTION",
        "380:REC_FAILED_TWI_BUS",
        "381:REC_MISMATCHED_MIDPLANE_EEPROMS",
        "384:REC_DRIVE_UNSUPPORTED_CAPACITY",
        "387:REC_MULTIPLE_MISMATCHED_KEY_IDS_FOUND",
        "388:REC_SECURITY_KEY_VALIDATION_LOCK",
        "389:REC_CACHE_DATA_LOSS",
        "390:REC_BASE_CONTROLLER_DIAG_FAILED",
        "392:REC_DRIVE_INCOMPATIBLE_PI_TYPE",
        "393:REC_DRAWER_DEGRADED",
        "394:REC_OFFLINE_CTL_IOC_FAIL",
        "396:REC_IOC_DIAG_FAIL",
        "397:REC_SAS_PHY_DISABLED_LOCAL_WIDE_PORT_DEGRADED",
        "398:REC_SAS_PHY_DISABLED_SHARED_WIDE_PORT_DEGRADED",
        "401:REC_DRIVE_UNSUPPORTED_INTERPOSER_FW_VERSION",
        "402:REC_REDUNDANCY_GROUP_NOT_CONSISTENT_DURING_RECONFIG",
        "9999:SUPPL_STORAGE_SUBSYSTEM_UNREACHABLE" };

        /// <summary>
        /// Initializes the failure / maintenance log with all available event types
        /// </summary>
        /// <param name="systemName"></param>
        public MaintenanceLog(string systemName)
        {
            SystemName = systemName;
            // The list must exist before PopulateEntries runs, because AddFailureEntry searches it
            // and adds to it.
            MaintenanceLogEntries = new List<MaintenanceLogEntry>();
            // DateTime.Now gives local time, not UTC.
            ObservationTime = DateTime.Now; 
            // Seeds one entry per FailureTypes string, so a new log already holds every listed
            // failure id, each with an empty description.
            PopulateEntries(systemName);
        }

        /// <summary>
        /// Adds failure to list, and if already present, removes old version before adding new one
        /// </summary>
        /// <param name="entry"></param>
        public void AddFailureEntry(MaintenanceLogEntry entry)
        {
            // Manage conflict
            if (MaintenanceLogEntries.Exists(e => e.FailureId == entry.FailureId))
                MaintenanceLogEntries.RemoveAll(e => e.FailureId == entry.FailureId);
                
            // Entries are matched by FailureId, so a new entry with an existing FailureId
            // replaces the old one and GetEntry returns the new one.
            MaintenanceLogEntries.Add(entry);
        }

        /// <summary>
        /// Retrieves List of all faults / failures found in Log
        /// </summary>
        /// <returns></returns>
        public List<MaintenanceLogEntry> getMaintenanceEntries()
        {
            // Returns the log's own list rather than a copy, so additions or removals made through
            // the result change the log.
            return MaintenanceLogEntries;
        }

        /// <summary>
        /// Initializes the list of FailureEntries to reference in operation
        /// </summary>
        public void PopulateEntries(string AffectedSystem)
        {
            // Calling this again on the same log replaces each entry with a new object, because
            // entries are matched by FailureId.
            foreach(string entry in FailureTypes)
            {
                // Takes everything before the first colon; for example "23:REC_FAILED_DRIVE" gives
                // "23". A string with no colon would make IndexOf return -1 and Substring throw.
                string failId = entry.Substring(0, entry.IndexOf(':'));
                // Int32.Parse throws FormatException if the prefix is not a plain integer; every
                // listed prefix is numeric, the largest being 9999.
                MaintenanceLogEntry logEntry = new MaintenanceLogEntry(Int32.Parse(failId), "", AffectedSystem, false);
                // Adding through AddFailureEntry keeps the list free of duplicate ids even if
                // FailureTypes held one id twice.
                AddFailureEntry(logEntry);
            }
        }

        /// <summary>
        /// Retrieves the Entry associated with the given integer id
        /// </summary>
        /// <param name="id">Failure Id to be associated with returned entry. Entries Id's defined by
        ///                  static strings stored in FailureTypes</param>
        /// <returns>Entry associated with passed in Id. This will be null if the id passed is not found 
        ///          in current list of failure ids</returns>
        public MaintenanceLogEntry GetEntry(int id)
        {
            // Linear search over the list. Because AddFailureEntry keeps ids unique,
            // FirstOrDefault finds at most one match and yields null when there is none, as for id
            // 11.
            MaintenanceLogEntry entry = (from e in MaintenanceLogEntries 
                                        where e.FailureId == id
                                        select e).FirstOrDefault();

            // The returned object is the one stored in the list, so setting FailurePresent on it
            // updates the log.
            return entry;
        }

    }

    /// <summary>
    /// State of one failure type: its numeric id, which MaintenanceLog uses as the lookup key, a
    /// description, and whether the failure is present.
    /// </summary>
    public class MaintenanceLogEntry
    {
        /// <summary>
        /// Changing this on an entry already in a log is not checked against the ids of other
        /// entries.
        /// </summary>
        public int FailureId { get; set; }

        public string FailureDescription { get; set; }

        /// <summary>
        /// Entries seeded by PopulateEntries begin with this false; it changes only when set
        /// afterwards.
        /// </summary>
        public bool FailurePresent { get; set; }

        /// <summary>
        /// Stores the id and the description; FailurePresent starts false.
        /// </summary>
        public MaintenanceLogEntry(int failureId, string desc, string affectedSystem, bool present)
        {
            FailureId = failureId;
            FailureDescription = desc;
            FailurePresent = false; 
        }
    }
}
