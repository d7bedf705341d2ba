/*
 * Declares fixed string keys for features and for topology table columns and status messages as
 * constants on an interface. Each value is the exact text of its constant's name. Code that
 * compares against or looks up by these strings depends on that text, so changing a value changes
 * every match, while renaming a constant alone breaks the name-equals-value pattern. Constants in
 * an interface need C# 8 or later.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace com.galdalor.apps.scom
{
    public interface ResourceConstants
    {
        
        
        
        
        /// <summary>
        /// The FEATURE_ keys run from here through FEATURE_UNKNOWN. They name feature items, some
        /// on/off and some counts or limits, such as total volumes or snapshots per volume.
        /// </summary>
        public const string FEATURE_SNAPSHOT = "FEATURE_SNAPSHOT";
        
        
        public const string FEATURE_VOLUME_COPY = "FEATURE_VOLUME_COPY";
        
        
        public const string FEATURE_REMOTE_MIRRORING = "FEATURE_REMOTE_MIRRORING";
        
        
        public const string FEATURE_MIXED_DRIVE_TYPES = "FEATURE_MIXED_DRIVE_TYPES";
        
        
        public const string FEATURE_GOLD_KEY = "FEATURE_GOLD_KEY";
        
        
        public const string FEATURE_MANAGEMENT_APP = "FEATURE_MANAGEMENT_APP";
        
        
        public const string FEATURE_SUPPORTED_DRIVE_TRAYS = "FEATURE_SUPPORTED_DRIVE_TRAYS";
        
        
        public const string FEATURE_SUPPORTED_DRIVES = "FEATURE_SUPPORTED_DRIVES";
        
        
        public const string FEATURE_TOTAL_VOLUMES = "FEATURE_TOTAL_VOLUMES";
        
        
        public const string FEATURE_VOLUMES_PER_PARTITION = "FEATURE_VOLUMES_PER_PARTITION";
        
        
        public const string FEATURE_DRIVE_TRAY_EXPANSION = "FEATURE_DRIVE_TRAY_EXPANSION";
        
        
        public const string FEATURE_STORAGE_PARTITIONING = "FEATURE_STORAGE_PARTITIONING";
        
        
        public const string FEATURE_PERFORMANCE_TIER = "FEATURE_PERFORMANCE_TIER";
        
        
        public const string FEATURE_SNAPSHOTS_PER_VOLUME = "FEATURE_SNAPSHOTS_PER_VOLUME";
        
        
        public const string FEATURE_TOTAL_NUMBER_OF_MIRRORS = "FEATURE_TOTAL_NUMBER_OF_MIRRORS";
        
        
        public const string FEATURE_TOTAL_NUMBER_OF_COPIES = "FEATURE_TOTAL_NUMBER_OF_COPIES";
        
        
        public const string FEATURE_TOTAL_NUMBER_OF_SNAPSHOTS = "FEATURE_TOTAL_NUMBER_OF_SNAPSHOTS";
        
        
        public const string FEATURE_RAID6 = "FEATURE_RAID6";
        
        
        /// <summary>
        /// Despite the STR_LEN ending, this constant and the next hold key text, not a length
        /// number.
        /// </summary>
        public const string FEATURE_FC_SAS_STR_LEN = "FEATURE_FC_SAS_STR_LEN";
        
        
        public const string FEATURE_SATA_STR_LEN = "FEATURE_SATA_STR_LEN";
        
        
        /// <summary>
        /// This is the last feature key, and the only one whose name does not name a specific
        /// feature.
        /// </summary>
        public const string FEATURE_UNKNOWN = "FEATURE_UNKNOWN";
        
        
        /// <summary>
        /// The topology column keys are declared in this order: left connection, channel, port and
        /// ESM, then drive tray ID, then right ESM, connection, channel and port.
        /// </summary>
        public const string TOPOLOGY_COLUMN_LEFT_CONNECTION = "TOPOLOGY_COLUMN_LEFT_CONNECTION";
        
        
        public const string TOPOLOGY_COLUMN_LEFT_CHANNEL = "TOPOLOGY_COLUMN_LEFT_CHANNEL";
        
        
        public const string TOPOLOGY_COLUMN_LEFT_PORT = "TOPOLOGY_COLUMN_LEFT_PORT";
        
        
        public const string TOPOLOGY_COLUMN_LEFT_ESM = "TOPOLOGY_COLUMN_LEFT_ESM";
        
        
        public const string TOPOLOGY_COLUMN_DRIVE_TRAY_ID = "TOPOLOGY_COLUMN_DRIVE_TRAY_ID";
        
        
        public const string TOPOLOGY_COLUMN_RIGHT_ESM = "TOPOLOGY_COLUMN_RIGHT_ESM";
        
        
        public const string TOPOLOGY_COLUMN_RIGHT_CONNECTION = "TOPOLOGY_COLUMN_RIGHT_CONNECTION";
        
        
        public const string TOPOLOGY_COLUMN_RIGHT_CHANNEL = "TOPOLOGY_COLUMN_RIGHT_CHANNEL";
        
        
        public const string TOPOLOGY_COLUMN_RIGHT_PORT = "TOPOLOGY_COLUMN_RIGHT_PORT";
        
        
        /// <summary>
        /// This key and the next are status messages, not column keys.
        /// </summary>
        public const string TOPOLOGY_NOT_AVAILABLE = "TOPOLOGY_NOT_AVAILABLE";
        
        
        public const string TOPOLOGY_NO_CONNECTIONS = "TOPOLOGY_NO_CONNECTIONS";
    }
}
