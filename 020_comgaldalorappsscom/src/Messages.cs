/*
 * Holds fixed English text for describing storage components, their status and their alerts:
 * labels, status words and format patterns. Nothing is computed here; callers read the constants
 * and either append a value after a label such as "Slot: " or fill the indexed placeholders ({0},
 * {1}) in a pattern. Every member is const, so the text is embedded in each caller when it is
 * compiled, and edits reach a caller only after it is rebuilt. The private constructor means no
 * instance can be created.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.galdalor.apps.scom
{
	public class Messages : java.lang.Object
	{
		/// <summary>
		/// Separator between list items: joining "A" and "B" with it gives "A, B". COMMA_SPACE_ARG
		/// further down holds the same two characters.
		/// </summary>
		public const string COMMA_SPACE = ", ";

		/// <summary>
		/// Single-placeholder pattern: formatting it with "7" yields "PI drive location: 7".
		/// </summary>
		public const string PI_DRIVE_LOCATION = "PI drive location: {0}";

		/// <summary>
		/// Carries no placeholder and ends in a space, so text appended to it stays separated from
		/// the last word.
		/// </summary>
		public const string SYNCH_PRIORITY = "synchronization priority ";

		/// <summary>
		/// The five VOLUME_COPY_PRIORITY_* values run from lowest to highest in lower case with no
		/// period. The VOLUME_COPY_PRIROITY_* set further down gives the same five levels
		/// capitalised and ending in a period, so pick the set that matches the surrounding text.
		/// </summary>
		public const string VOLUME_COPY_PRIORITY_LOWEST = "lowest priority";

		public const string VOLUME_COPY_PRIORITY_LOW = "low priority";

		public const string VOLUME_COPY_PRIORITY_MEDIUM = "medium priority";

		public const string VOLUME_COPY_PRIORITY_HIGH = "high priority";

		public const string VOLUME_COPY_PRIORITY_HIGHEST = "highest priority";

		/// <summary>
		/// Has no trailing space, unlike RIGHT further down, so any code that appends text after it
		/// must add its own separator.
		/// </summary>
		public const string LEFT = "Left";

		/// <summary>
		/// Formatting with "Array1" gives "Storage Array - Array1".
		/// </summary>
		public const string SA_LABEL = "Storage Array - {0}";

		/// <summary>
		/// Fills {0} with the value. STATUS_NO_PARAM and STATUS_LABEL further down hold the same
		/// words without a placeholder, for concatenation instead.
		/// </summary>
		public const string STATUS = "Status: {0}";

		public const string TRAY = "Tray: {0}";

		public const string SLOT = "Slot: {0}";

		public const string TRAY_LABEL = "Tray Label - {0}";

		public const string SUBCOMPONENT_AFFECTED = "Subcomponent affected: {0}";

		public const string DRIVE_TRAY_ID = "Drive enclosure id: {0}";

		public const string AT_ESM = "at ESM {0}";

		public const string HOST_IO_CARD = "Host IO Card {0}";

		public const string DRAWER_ID = "Drawer id {0}";

		public const string HOST_BOARD_SWITCH = "Host board switch {0}";

		public const string CHANNEL_ID = "Channel id {0}";

		public const string EXPECTED_CTL_FW_VERSION = "Expected firmware version: {0}";

		public const string ACTUAL_CTL_FW_VERSION = "Actual firmware version: {0}";

		public const string PREFERRED_CTLR_INFO = "Preferred controller: {0}";

		public const string CURRENT_CTLR_INFO = "Current controller: {0}";

		public const string CTL_IN_SLOT = "Controller in slot: {0}";

		/// <summary>
		/// Several patterns from here on have a space after {0}, so the formatted result ends in a
		/// space that separates it from whatever is appended next. Trim the result if it is shown
		/// on its own.
		/// </summary>
		public const string REPLACEMENT_PART_NUMBER = "Replacement part number: {0} ";

		public const string BOARD_ID = "Board id: {0}";

		public const string CONTROLLER_LABEL = "Controller label: {0} ";

		public const string DRIVE_IN_SLOT = "Drive at: {0} ";

		/// <summary>
		/// Takes two arguments in order; formatting with "1" and "2" gives "At host minihub 1, 2".
		/// </summary>
		public const string AT_HOST_MINIHUB = "At host minihub {0}, {1}";

		public const string AT_DRIVE_MINIHUB = "At drive minihub {0} ";

		public const string TRAY_APPEND_ID_STRING = "Enclosure id {0} ";

		public const string CACHE_BACKUP_CONNECTOR = "Cache backup connector - {0} ";

		public const string DRIVE_TRAY_ID_AND_PARENT = "Drive tray id: {0}";

		public const string CTL_TRAY_AND_ID_WITH_PARAM = "Controller at slot: {0} ";

		public const string CTRL_IN_SLOT = "Controller in slot - {0} ";

		public const string PORT_NUMBER = "Port - {0} ";

		/// <summary>
		/// Formats one item followed by a comma and a space, so repeated use builds "1, 2, 3, ",
		/// which ends in a separator the caller has to strip or accept.
		/// </summary>
		public const string PORT_NUMBER_COMMA = "{0}, ";

		public const string INTERFACE_SPEED = "Interface speed - {0} ";

		public const string XBB_COMPONENT_STATUS = "Component status - {0} ";

		public const string XBB_INTERCONNECT_CRU_INFO = "Interconnect CRU - {0} ";

		/// <summary>
		/// FAN_INO_FC6900 and FAN_INO hold identical text, so either one yields "fan: 3 " for the
		/// argument 3.
		/// </summary>
		public const string FAN_INO_FC6900 = "fan: {0} ";

		public const string FAN_INO = "fan: {0} ";

		public const string ESM_POSITION = "ESM position - {0} ";

		public const string ESM_SLOT = "ESM slot - {0} ";

		public const string CURRENT_DRIVE_TRAYS = "Current drive enclosures - {0} ";

		public const string DRIVE_TRAYS_ALLOWED = "Drive enclosures allowed - {0} ";

		/// <summary>
		/// Three ordered arguments: "A", 2 and "P2" give "Controller A - Port id 2 - port name P2".
		/// </summary>
		public const string MISWIRE_SAS_ORIGIN_CONTROLLER_ERROR = "Controller {0} - Port id {1} - port name {2}";

		public const string MISWIRE_SAS_ORIGIN_DRIVE_TRAY = "Tray {0} - slot id {1} - channel {2}";

		/// <summary>
		/// Three placeholders, with {1} and {2} separated only by a space, so an empty {1} leaves
		/// two adjacent spaces.
		/// </summary>
		public const string ORIGIN_SAS_CONTROLLER_ONLY = "Contorller {0} - {1} {2}";

		/// <summary>
		/// The whole pattern is its argument, so formatting returns the value's text unchanged.
		/// </summary>
		public const string SAS_PORT_STATUS = "{0}";

		public const string PORT_ESM = "ESM Port: {0} ";

		/// <summary>
		/// Label form: it ends in ": " and has no placeholder, so the value is concatenated after
		/// it.
		/// </summary>
		public const string REP_FULL_POLICY = "Full Repository Policy: ";

		public const string FAIL_SNAP = "Fail flashcopy volumes.";

		public const string FAIL_WRITES = "Fail flashcopy writes.";

		public const string SAS_PORT_FAILED_DEGRADED = "SAS Port Error: ";

		/// <summary>
		/// These status words are lower case, so they read correctly after a prefix or in the
		/// middle of a sentence rather than at the start of a line.
		/// </summary>
		public const string SAS_PORT_DEGRADED = "degraded";

		public const string SAS_PORT_FAILED = "failed";

		public const string SAS_FAILED_PORT_INTERNAL = "Internal SAS port";

		/// <summary>
		/// The MISWIRE_* prefixes end in " - " and expect the detail to be appended after them.
		/// </summary>
		public const string MISWIRE_HOST = "Miswired host - ";

		public const string MISWIRE_ESM = "Miswired ESM - ";

		public const string MISWIRE_TOPOLOGY = "Miswired SAS topology - ";

		/// <summary>
		/// MISWIRE_UNKOWN and MISWIRE_UNKNOWN further down are separate constants with different
		/// text, so one cannot be swapped for the other without changing the output.
		/// </summary>
		public const string MISWIRE_UNKOWN = "Unknown SAS miswire cause.";

		public const string MISWIRE_TYPE = "Miswire type: ";

		public const string SAS_PORT_REPORTING_MISWIRE = "Miswired SAS port - ";

		public const string COMPONENT_STATUS_UNKNOWN = "Feature status unknown.";

		public const string GOLD_KEY_DEPENDENT_FEATURES = "Gold Key dependent features: ";

		/// <summary>
		/// Each of these is a full sentence, capitalised and ending in a period, unlike the
		/// lower-case VOLUME_COPY_PRIORITY_* set above.
		/// </summary>
		public const string VOLUME_COPY_PRIROITY_LOWEST = "Lowest priority.";

		public const string VOLUME_COPY_PRIROITY_LOW = "Low priority.";

		public const string VOLUME_COPY_PRIROITY_MEDIUM = "Medium priority.";

		public const string VOLUME_COPY_PRIROITY_HIGH = "High priority.";

		public const string VOLUME_COPY_PRIROITY_HIGHEST = "Highest priority.";

		public const string TARGET_VOLUME = "Target volume - ";

		public const string SOURCE_VOLUME = "Source volume - ";

		public const string COPY_PRIORITY = "Copy priority - ";

		public const string SYNC_PRIORITY = "Sync priority - ";

		public const string VOLUME = "Volume - ";

		public const string PRIMARY_STORAGE_ARRAY = "Primary array - ";

		public const string SECONDARY_STORAGE_ARRAY = "Secondary array - ";

		public const string NO_ARRAY_CONTACT = "Cannot contact the array.";

		/// <summary>
		/// Ends in two spaces after the dash, unlike the one-space labels around it. Any exact
		/// comparison of formatted output must include both spaces.
		/// </summary>
		public const string MIRROR_MAXALLOWED_LABEL = "Maximum mirrors allowed -  ";

		public const string VOLUME_COPIES_ALLOWED = "Maximum volume copies allowed - ";

		public const string VOLUME_COPIES_USED = "Volume copies used - ";

		public const string MIRROR_REPOSITORY_WWN = "Mirror repository WWN - ";

		public const string WWN_LABEL = "WWN: ";

		public const string REPOSITORY_LABEL = "Repository label - ";

		public const string MIRROR_USED_LABEL = "Mirrors used - ";

		/// <summary>
		/// Lower-case state words, for use after FEATURE_STATE or inside a sentence.
		/// </summary>
		public const string FEATURE_EXCEEDED = "exceeded";

		public const string FEATURE_DISABLED = "disabled";

		public const string FEATURE_ENABLED = "enabled";

		public const string MIRROR_FEATURE_EXCEEDED = "mirror feature exceeded.";

		public const string FEATURE_STATE = "Feature state: ";

		public const string FEATURE_UNLICENSED = "unlicenced";

		public const string CURRENT_DATA_RATE = "Current data rate: ";

		public const string TRAY_LABEL_NO_PARAM = "Tray Label - ";

		public const string SLOT_NO_PARAM = "Slot: ";

		public const string HOST_IO_CARD_INTERFACE_TYPE = "Host IO interface type: ";

		public const string READY_TO_REMOVE = "Ready to remove: ";

		public const string UNKNOWN_SA = "Unknown Array";

		/// <summary>
		/// YES and NO have no trailing space, unlike most status words in this class, so a
		/// following value needs its own separator.
		/// </summary>
		public const string YES = "Yes";

		public const string NO = "No";

		public const string RTR_INDICATOR = "RTR indicator on: ";

		public const string TEMP_SENSOR_REMOVED = "Temperature sensor removed: ";

		/// <summary>
		/// CONTROLLER_A and CONTROLLER_B end in a space, while CONTROLLER_A_OR_B further down does
		/// not.
		/// </summary>
		public const string CONTROLLER_A = "Controller A ";

		public const string CONTROLLER_B = "Controller B ";

		public const string LOCKED_DOWN = "Locked down ";

		public const string CONTROLLER_TRAY = "Controller enclosure ";

		/// <summary>
		/// Ends in two spaces, so appended detail is set off by a double gap.
		/// </summary>
		public const string DETAILED_INFO_ERROR = "Detailed Information Error (component not found)  ";

		public const string NOT_AVAILABLE = "Not Available";

		public const string AFFECTED_STORAGE_POOLS = "Affected volume groups : ";

		public const string STATUS_FOR_VOLUMES = "Status for volumes - ";

		public const string OFFLINE = "Offline";

		public const string AFFECTED_VOLUMES = "Affected volumes - ";

		public const string AFFECTED_VOLUME_GROUP = "Affected volume group - ";

		public const string VOLUME_GROUP = "Array - ";

		public const string BASE_VOLUME = "Base volumes - ";

		public const string SNAPSHOT = "Snapshot - ";

		public const string NONE = "None";

		public const string COMPONENT_REPORTING_PROBLEM = "Component Reporting Error - ";

		public const string CTL_TRAY_AND_ID = "Controller at slot: ";

		public const string COMPONENT_BATTERY_LOCATION_INFO = "Battery in enclosure - ";

		public const string SMART_BATTERY = "Smart Battery - ";

		public const string UNNAMED_VOLUME = "Unnamed logical drive";

		/// <summary>
		/// Same text as COMMA_SPACE; either one produces identical output.
		/// </summary>
		public const string COMMA_SPACE_ARG = ", ";

		public const string COMPONENT_REQUIRING_SERVICE = "Component requiring service ";

		public const string ATTACHED_TO_UNKNOWN = "Attached to unknown";

		public const string AT_CONTROLLER_HOST = "At controller host.";

		public const string AT_CONTROLLER_DRIVE = "At controller drive.";

		public const string LOCATION_LABEL = "Location - ";

		public const string GBIC_SFP_IN = "GBIC SFP In";

		public const string GBIC_SFP_OUT = "GBIC SFP Out";

		public const string LOCATION_UNKNOWN = "Location unknown";

		public const string ATTACHED_TO_LABEL = "Attached to ";

		public const string CONTROLLER_A_OR_B = "Controller A or B";

		/// <summary>
		/// Go by the values here: HOST_IF_STATUS holds the interface word "Fibre", alongside the
		/// other HOST_IF_* interface words.
		/// </summary>
		public const string HOST_IF_SAS = "SAS";

		public const string HOST_IF_STATUS = "Fibre";

		public const string HOST_IF_IB = "Infiniband";

		public const string HOST_IF_ISCSI = "iSCSI";

		/// <summary>
		/// Ends in a space; DBM_DATABASE_VALUE_UNKNOWN further down holds exactly the same text.
		/// </summary>
		public const string UNKNOWN = "Unknown ";

		public const string WORKING_ESM = "Working ESM - ";

		public const string HOST_CHANNELS_LABEL = "Host channel label";

		public const string SPEED_NEGOTIATION_FAILED = "Speed negotiation failed.";

		public const string CONTROLLER = "Controller";

		public const string MAX_DATA_RATE_LABEL = "Max Data Rate";

		public const string SPACE = " ";

		/// <summary>
		/// Status words from here to LOCKED are capitalised and end in a space, so they can be
		/// concatenated in sequence. For example, FAILED followed by DRIVE gives "Failed Drive ".
		/// </summary>
		public const string RIGHT = "Right ";

		public const string REMOVED = "Removed ";

		public const string FAILED = "Failed ";

		public const string IN_SERVICE_MODE = "In service mode ";

		public const string SUSPENDED = "Suspended ";

		public const string DEGRADED = "Degraded ";

		public const string OPTIMAL = "Optimal ";

		public const string REPLACED = "Replaced ";

		public const string UNRESPONSIVE = "Unresponsive ";

		public const string INCOMPATIBLE = "Incompatible ";

		public const string DISABLED = "Disabled ";

		public const string DRIVE_SLOT = "Drive_slot ";

		public const string LOCKED = "Locked ";

		public const string SUBMODEL_ID = "Submodel id - ";

		public const string SERIAL_NUMBER = "Serial number - ";

		public const string CONTROLLER_IN_SLOT = "Controller in slot - ";

		public const string MISWIRE_BETWEEN = "Miswire Between:";

		public const string DRIVE_CHANNEL = "Drive channel - ";

		public const string PORT_FOR_CHANNEL = "Port for channel - ";

		/// <summary>
		/// AND is lower case and CAPS_AND further down is upper case; both end in a space.
		/// </summary>
		public const string AND = "and ";

		public const string FAILED_DRVIES = "Failed drive(s): ";

		public const string MISSING_DRIVE = "Missing drives: ";

		public const string MISSING_TAG = "Missing tag";

		public const string PCI_RAID_LABEL = "PCI RAID";

		public const string UNABLE_TO_OBTAIN_INFO = "ERROR - Unable to obtain component information.";

		public const string SFP_LABEL = "SFP: ";

		public const string BYPASSED = "bypassed";

		public const string TYPE = "Type: ";

		public const string OPTICAL = "optical ";

		public const string COPPER = "copper ";

		public const string SFP_CONNECT_TYPE_OTHER = "Other SFP type ";

		public const string SFP_CONNECT_TYPE_UNKNOWN = "Unknown SFP type ";

		/// <summary>
		/// The speed words all end in " GB " or a space, ready to be concatenated with TYPE or the
		/// connector words.
		/// </summary>
		public const string SFP_SPEED_TYPE_1GIG = "1 GB ";

		public const string SFP_SPEED_TYPE_2GIG = "2 GB ";

		public const string SFP_SPEED_TYPE_4GIG = "4 GB ";

		public const string SFP_SPEED_TYPE_UNKNOWN = "Unknown SFP speed ";

		public const string CAN_OPERATE_AT_CURRENT_RATE = "Can operate at current speed: ";

		public const string NOINPUT = "No input ";

		public const string XBB_FAN_LABEL = "Fan: ";

		public const string ALREADY_REMOVED = "Already removed.";

		public const string BATTERY_LOCATION = "Battery location: ";

		public const string FAILURE_TYPE = "Failure type: ";

		public const string XBB_POWER_SUPPLY_LABEL = "Power supply: ";

		public const string TEMPERATURE_SENSOR_LABEL = "Temperature sensor: ";

		public const string XBB_SUPPORT_CRU_LABEL = "Support CRU: ";

		public const string XBB_INTERCONNECT_CRU_LABEL = "Interconnect CRU: ";

		public const string THERMAL_SENSOR_LOCATION = "Thermal sensor location:";

		public const string POWER_SUPPLY_LOCATION = "Power supply location: ";

		public const string UPS_LOCATION = "UPS location: ";

		public const string SFP_LOCATION = "SFP location: ";

		public const string DRIVE_SLOT_LABEL = "Drive slot label - ";

		public const string AFFECTED_DRIVE_CHANNELS = "Affected drive channels: ";

		/// <summary>
		/// Prefix for indented detail lines; it has no placeholder, so the detail is appended after
		/// the dash.
		/// </summary>
		public const string DETAILED_INFO_INDENT = "Detail - ";

		public const string DRIVE_GROUP = "Drive group - ";

		public const string DRVIE_GROUP_STATUS = "Drive group statistics: ";

		public const string PROBLEM_REASON = "Problem reason: ";

		public const string MODIFICATION_FAILURE = "Modification failure";

		public const string UNRECOVERAGLE_INTERRUPTED_WRITE = "Unrecoverable interupted write";

		/// <summary>
		/// The three type words that follow have no trailing space, so a caller that joins them to
		/// other text supplies the separator.
		/// </summary>
		public const string RAID_LEVEL = "RAID level: ";

		public const string STANDARD_TYPE = "Standard";

		public const string PRIMARY_TYPE = "Primary";

		public const string SECONDARY_TYPE = "Secondary";

		public const string VOLUMES = "Volumes ";

		public const string AFFECTED_TRAYS_LABEL = "Affected tray label ";

		public const string ESM_LOCATION_UNKNOWN = "ESM location unknown ";

		public const string VERSION_LABEL = "Version label";

		public const string NOT_APPLICABLE = "not applicable";

		public const string AB = "AB";

		public const string STATUS_NO_PARAM = "Status: ";

		public const string DEGRADED_DRIVE_CHANNELS = "Degraded drive channels: ";

		public const string DEGRADED_DRIVE_PATHS = "Degraded drive paths: ";

		public const string CHANNEL = "Channel: ";

		public const string RELATED_DRIVES = "Related drives: ";

		public const string CHANNEL_ID_INFO = "Channel id information: ";

		public const string CONVERSION_UNKNOWN = "Conversion unknown";

		public const string UNKNOWN_COMPONENT = "Unknown component";

		public const string SUPPORT_CRU_INFO = "Support CRU Info: ";

		public const string CTL_TRAY = "Controller enclosure: ";

		public const string CONTROLLER_DRIVE_TRAY_LABEL = "Controller drive enclosure label - ";

		public const string DRIVE_TRAY = "Drive tray - ";

		public const string EMPTY = "empty";

		public const string CURRENT_FEATURE_PACK = "Current feature pack";

		public const string FOREIGN_DRIVE = "foriegn drive";

		public const string HOST_LABEL = "Host - ";

		public const string DEFAULT_HOST_TYPE = "Default host type - ";

		public const string INVALID = "invalid";

		public const string COMPONENT_LOCATION_INFO = "Component Location Info: ";

		public const string ONLINE = "online";

		public const string CONTROLLER_RPA_PAR_ERR = "Controller repair parity error";

		public const string ESMS_CONNECTED_TO_DRIVE_CHANNEL = "ESMs connected to drive channel: ";

		public const string SWITCH_OR_HUB_INTERFACE = "Switch or hub interface: ";

		public const string SWITCH = "Switch ";

		public const string HUB = "Hub ";

		public const string CURRENT_CABLING = "Current cabling: ";

		public const string CORRECT_CABLING = "Correct cablint: ";

		public const string CAPS_AND = "AND ";

		public const string PORT = "port ";

		public const string CONNECTED_TO = "connected to: ";

		public const string NOT_CONNECTED = "not connected ";

		public const string INCOMPATIBLE_ESM = "incompatible ESM ";

		public const string ESM_DESTINATION = "ESM destination";

		public const string TRAY_ID_LABEL = "Enclosure ID label ";

		public const string PROTECTION_INFORMATION_TYPE = "Protection information type: ";

		public const string DRIVE = "Drive ";

		public const string MISWIRE_HOST_ADAPTER = "Miswired host adapter";

		public const string MISWIRE_UNKNOWN = "Unknown miswire error";

		public const string NEEDS_ATTENTION = "Needs attention";

		public const string SAS_PHY_DISABLED_LOCAL_WIDE_PORT_DEGRADED = "Unknown Component Failure";

		public const string SAS_PHY_DISABLED_SHARED_WIDE_PORT_DEGRADED = "Unknown Shared Component Failure";

		public const string CG_MEMBER_VOLUME = "Member Volume: ";

		/// <summary>
		/// Several labels from here on end in two spaces after the colon, so the value is set off
		/// by a double gap.
		/// </summary>
		public const string REMOTE_ARRAY = "Remote storage array:  ";

		public const string ASYNC_MIRROR_GROUP = "Asynchronous mirror group:  ";

		public const string ARVM_MIRRORED_PAIR = "Mirrored pair (primary/secondary):  ";

		public const string ARVM_MIRRORED_VOLUME = "Mirrored volume:  ";

		public const string REMAINING_UNSYNCHRONIZED_DATA = "Remaining unsynchronized data:  ";

		public const string AFFECTED_MIRRORED_PAIRS = "Affected mirrored pairs (primary/secondary):  ";

		public const string ARVM_ROLE_CONFLICT = "Role conflict: ";

		/// <summary>
		/// Leaves a space between the number and the percent sign, so 80 gives "80 % ", whereas
		/// VALUE_PERCENT gives "80% ".
		/// </summary>
		public const string ASYNC_MIRROR_THRESHOLD_METRIC_PERCENTAGE = "{0} % ";

		public const string SYNC_COMPLETE = "Synchronization completed:  ";

		public const string REPOSITORY_ALERT_THRESHOLD = "Repository warning threshold:  ";

		public const string AFFECTED_OBJECT = "Affected object:  ";

		public const string DISK_POOL_WITH_PARAM = "Disk pool {0} ";

		public const string VOLUME_GROUP_WITH_PARAM = "Volume group {0} ";

		public const string SECURE_CAPABLE = "Secure-Capable:  ";

		public const string SECURE_ENABLED = "Secure-Enabled:  ";

		public const string DISK_POOL = "Disk pool: ";

		public const string REQUIRED_RESERVE_DRIVE_COUNT = "Required reserve drive count:  ";

		public const string CURRENT_RESERVE_DRIVE_COUNT = "Current reserve drive count:  ";

		public const string USED_CAPACITY = "Used capacity:  ";

		/// <summary>
		/// Two arguments: "500 GB" and 25 give "500 GB (25%) ", with a trailing space.
		/// </summary>
		public const string CAPACITY_PERCENT_FORMAT = "{0} ({1}%) ";

		public const string FREE_CAPACITY = "Free capacity:  ";

		public const string WARNING_ALERT_THRESHOLD = "Warning alert threshold:  ";

		public const string VALUE_PERCENT = "{0}% ";

		public const string CRITICAL_ALERT_THRESHOLD = "Critical alert threshold:  ";

		public const string THIN_VOLUME = "Thin Volume:  ";

		public const string USED_REPOS_CAPACITY = "Used repository capacity: ";

		public const string REMAINING_REPOS_CAPACITY = "Remaining repository capacity: ";

		public const string REPOS_THRESHOLD = "Repository alert threshold: ";

		/// <summary>
		/// Has no trailing space after {0}, while the channel pattern on the next entry does.
		/// </summary>
		public const string LOSS_OF_EXTERNAL_REDUNDANCY_CONTROLLER = "Controller in slot {0}";

		public const string LOSS_OF_EXTERNAL_REDUNDANCY_CHANNEL = "Channel ID: {0} ";

		public const string DATABASE_LOCATION = "Database location: ";

		/// <summary>
		/// "disk" and "ok" give "disk (ok) ".
		/// </summary>
		public const string DATABASE_LOCATION_FORMAT = "{0} ({1}) ";

		public const string STATUS_LABEL = "Status: ";

		public const string DATABASE_REVISION_NUMBER = "Revision number: ";

		/// <summary>
		/// Joins two arguments with a dot: 3 and 12 give "3.12 ".
		/// </summary>
		public const string DBM_DATABASE_REVISION_FORMATTER = "{0}.{1} ";

		public const string DBM_DATABASE_VALUE_UNKNOWN = "Unknown ";

		public const string DATABASE_IDENTIFICATION_NUMBER = "Identification number: ";

		public const string DATABASE_GENERATION_NUMBER = "Generation number: ";

		public const string DATABASE_ACCESSIBILITY_STATE = "Accessibility state: ";

		public const string FLASH_CACHE = "SSD cache:  ";

		public const string REASON = "Reason:  ";

		public const string EXPECTED_NVSRAM_FILE = "Expected NVSRAM file:  ";

		/// <summary>
		/// DUPLEX has no trailing space, but SIMPLEX does, so the two do not line up identically
		/// when followed by text.
		/// </summary>
		public const string DUPLEX = "Duplex";

		public const string SIMPLEX = "Simplex ";

		public const string ACTUAL_NVSRAM_FILE = "Actual NVSRAM file:  ";

		public const string PIT_GROUP = "Snapshot group: ";

		public const string PREMIUM_FEATURE_LABEL = "Premium feature: ";

		public const string TRIAL_EXPIRES_LABEL = "Trial expires: ";

		public const string PIT_VOLUME = "Snapshot volume: ";

		public const string AFFECTED_PIT_IMAGE = "Affected snapshot image: ";

		public const string AFFECTED_PIT_IMAGES = "Affected snapshot images: ";

		public const string ASSOCIATED_REPO_VOLS = "Associated repository volumes: ";

		public const string REC_POINT_ALERT_THRESHOLD = "Recovery point warning threshold:  ";

		public const string SYNC_INTERVAL_ALERT_THRESHOLD = "Synchronization warning threshold:  ";

		/// <summary>
		/// Last label in the class; like the others, it expects the group name to be appended after
		/// ": ".
		/// </summary>
		public const string CG = "Consistency group: ";

		/// <summary>
		/// Private and empty, so the class cannot be instantiated and serves only as a holder for
		/// the constants.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 154, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Messages()
		{
		}
	}
}
