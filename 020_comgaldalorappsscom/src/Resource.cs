/*
 * Holds the English display text for a storage-array management program as compile-time string
 * constants on a single class that cannot be instantiated. The text covers component and location
 * names, status and state labels, feature and capability names, and long error messages under
 * JAL_RETCODE_ names. No method runs and no state is kept: the only code is a private, empty
 * constructor. Many values carry numbered placeholders such as {0}, which callers fill by
 * position, and a few hold short tokens or labels meant for building other text rather than prose.
 * Because every member is const, C# copies each value into the code that reads it, so a changed
 * value reaches other assemblies only after they are rebuilt.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using IKVM.Runtime;


#pragma warning disable 109, 628

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// The Implements attribute names, in dotted Java-style form, the same ResourceConstants
	/// interface that the base list declares, so the IKVM runtime sees the class as implementing
	/// it; if the interface is ever renamed or moved, both the attribute string and the base list
	/// must change together.
	/// </summary>
	[Implements(new string[]{"com.galdalor.apps.scom.ResourceConstants"})]
	public class Resource : global::java.lang.Object
		, global::com.galdalor.apps.scom.ResourceConstants
	{
		
		// Private and empty, so no code outside the class can create an instance and every member
		// is read through the type name. NoInlining keeps the JIT from folding the constructor
		// into a caller; the LineNumberTable bytes are runtime metadata and play no part in any
		// constant's value.
		[LineNumberTable(new byte[] { 163, 211, 166 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Resource()
		{
		}
		
		// Generic fallback text with no placeholder, so it can be shown as it stands without
		// formatting; JAL_RETCODE_UNKNOWN_EXCEPTION further down is the longer fallback that also
		// takes no argument.
		public const string ERROR_STRING = "An internal error occurred.";
		
		
		// Angle-bracketed label for an item with no name; SA_UNNAMED_NAME just below gives a
		// plain-word form, and the two are distinct texts, so a comparison against one will not
		// match the other.
		public const string UNNAMED = "<unnamed>";
		
		
		// Plain counterpart of UNNAMED, without brackets and capitalised differently; the SA_
		// prefix is kept as it stands.
		public const string SA_UNNAMED_NAME = "Unnamed";
		
		
		// Short status phrase with no placeholder; the longer battery expiry texts further down,
		// such as BATTERY_EXPIRED, are separate constants with their own wording.
		public const string NEAR_EXPIRATION = "Near expiration";
		
		
		// NOINPUT and NO_INPUT, two members apart, have names that differ only by an underscore,
		// yet their texts differ: this one says "power" where the other says "AC power", so pick
		// by the exact name.
		public const string NOINPUT = "No power input";
		
		
		// Same word also appears inside BATTERY_FULL_CHARGING and BATTERY_MAINTENANCE_CHARGING,
		// but those are whole phrases, so a test for equality with this constant will not match
		// them.
		public const string CHARGING = "Charging";
		
		
		// The "AC" variant of NOINPUT; both stay as separate constants, and editing one leaves the
		// other unchanged.
		public const string NO_INPUT = "No AC power input";
		
		
		// Bare adjective with no placeholder; it shares no value with the
		// CAPABILITY_UNKNOWN_STRING or UNKNOWN texts, which describe a different condition.
		public const string UNSUPPORTED = "Unsupported";
		
		
		public const string IMPAIRED = "Impaired";
		
		
		// The support, fan and power supply canister names below come in left/right pairs whose
		// side is written in parentheses at the end; the short "left" and "right" tokens for the
		// same sides follow in the *_TOKEN members.
		public const string LEFT_SUPPORT_CANISTER = "Power-fan canister (left)";
		
		
		// Right-hand partner of LEFT_SUPPORT_CANISTER; the two differ only in the parenthesised
		// side word.
		public const string RIGHT_SUPPORT_CANISTER = "Power-fan canister (right)";
		
		
		// Fan-only canister names; SUPPORT_CRU_NAME_SYM1500_FAN further down holds "Power-fan
		// canister" without a side, which differs from both the fan and the power-fan names here.
		public const string LEFT_FAN_CANISTER = "Fan canister (left)";
		
		
		public const string RIGHT_FAN_CANISTER = "Fan canister (right)";
		
		
		// Power supply canister pair, again with the side in trailing parentheses;
		// POWER_SUPPLY_NAME further down holds the plain "Power supply" name without "canister" or
		// a side.
		public const string LEFT_POWERSUPPLY_CANISTER = "Power supply canister (left)";
		
		
		public const string RIGHT_POWERSUPPLY_CANISTER = "Power supply canister (right)";
		
		
		// LEFT_SUPPORT_TOKEN, LEFT_POWERSUPPLY_TOKEN, BATTERY_LOCATION_LEFT_NAME and
		// ESM_TOKEN_LEFT all hold the same lower-case "left", so a string compared with any of
		// them gives the same result; the same holds for the four "right" members.
		public const string LEFT_SUPPORT_TOKEN = "left";
		
		
		// Same "right" text as RIGHT_POWERSUPPLY_TOKEN, BATTERY_LOCATION_RIGHT_NAME and
		// ESM_TOKEN_RIGHT.
		public const string RIGHT_SUPPORT_TOKEN = "right";
		
		
		// Identical to LEFT_SUPPORT_TOKEN; kept as a separate name, so changing one token's text
		// would make the two sides of a comparison disagree.
		public const string LEFT_POWERSUPPLY_TOKEN = "left";
		
		
		public const string RIGHT_POWERSUPPLY_TOKEN = "right";
		
		
		// One placeholder for the controller label; with CTL_A_LABEL ("A") as the argument the
		// result is "Controller A". PORT_LOCATION_CONTROLLER further down holds the same pattern
		// under another name.
		public const string CONTROLLER = "Controller {0}";
		
		
		// Alarm state word; ALARM_DISABLED, STOPPED, VOLUME_COPY_READ_ONLY_DISABLED,
		// SCHEDULE_STATUS_DISABLED and CG_AUTO_DELETE_PIT_IMAGE_STATUS_DISABLED all hold
		// "Disabled", while DISABLED itself holds a longer feature-key phrase.
		public const string ALARM_DISABLED = "Disabled";
		
		
		// Status text with no placeholder, for a component the program reports on but cannot
		// manage.
		public const string NOT_MANAGEABLE = "Not manageable";
		
		
		// Component name for the alarm; JAL_RETCODE_ALARM_NOT_PRESENT holds the related error
		// message.
		public const string ALARM_NAME = "Alarm";
		
		
		// One placeholder for a count: with 120 the result is "120 days". The plural is fixed in
		// the text, whereas METRIC_DAY and METRIC_DAYS give a singular and a plural form.
		public const string BATTERY_AGE = "{0} days";
		
		
		// Same "{0} days" pattern as BATTERY_AGE and METRIC_DAYS; three names hold one text, so
		// changing the unit wording means editing each one.
		public const string BATTERY_LIFE_REMAINING = "{0} days";
		
		
		// Fixed text with no placeholder, so it reads the same whatever count a caller holds; the
		// name ties it to the zero-days case, where BATTERY_LIFE_REMAINING would otherwise produce
		// "0 days".
		public const string BATTERY_0_DAYS_LEFT = "Battery end-of-life reached";
		
		
		// Same wording as NOT_APPLICABLE and, apart from case, SCHEDULE_STATUS_NOT_APPLICABLE
		// ("Not Applicable"); NOT_APPLICABLE_SHORT holds the abbreviated "N/A".
		public const string BATTERY_DAYS_LEFT_NOT_APPLICABLE = "Not applicable";
		
		
		// Left and right pack locations end in a parenthesised side, like the canister names
		// above; the short side words for the same packs follow in BATTERY_LOCATION_LEFT_NAME and
		// BATTERY_LOCATION_RIGHT_NAME.
		public const string BATTERY_LOCATION_LEFT = "Interconnect-battery canister (left pack)";
		
		
		public const string BATTERY_LOCATION_RIGHT = "Interconnect-battery canister (right pack)";
		
		
		// Lower-case side word for the battery pack, equal to the other "left" tokens in this
		// class.
		public const string BATTERY_LOCATION_LEFT_NAME = "left";
		
		
		public const string BATTERY_LOCATION_RIGHT_NAME = "right";
		
		
		// Same text as INTERCONNECT_CRU_NAME further down; it is the battery location without a
		// side, as opposed to the left and right pack texts just above.
		public const string BATTERY_LOCATION_ICC_UNKNOWN = "Interconnect-battery canister";
		
		
		// Fixed text with no placeholder, unlike CONTROLLER, which inserts a label after the same
		// word.
		public const string BATTERY_LOCATION_CRU_FRU_UNKNOWN = "Controller Unknown";
		
		
		// The pack, in-controller and canister battery names differ; BATTERY_IN_CONTROLLER,
		// BATTERY_NAME and SUPPORT_CRU_BATTERY all hold the single word "Battery".
		public const string BATTERY_PACK = "Battery pack";
		
		
		public const string BATTERY_IN_CONTROLLER = "Battery";
		
		
		public const string BATTERY_CANISTER = "Battery canister";
		
		
		// Same text as BATTERY_IN_CONTROLLER and SUPPORT_CRU_BATTERY; three names share one value.
		public const string BATTERY_NAME = "Battery";
		
		
		// Battery status phrases follow, each a full phrase with no placeholder; the related error
		// JAL_RETCODE_BATTERY_NOT_IN_CONFIG explains the NVSRAM condition this short form stands
		// for.
		public const string BATTERY_NOT_IN_CONFIG = "Not authorized";
		
		
		public const string BATTERY_CONFIG_MISMATCH = "Battery settings mismatch";
		
		
		// The learning, temperature, expiry and charging texts each begin with "Battery", so they
		// read correctly on their own without a component name in front.
		public const string BATTERY_LEARNING = "Battery learning";
		
		
		public const string BATTERY_OVERTEMP = "Battery over temperature";
		
		
		public const string BATTERY_EXPIRED = "Battery expired";
		
		
		public const string BATTERY_FULL_CHARGING = "Battery full charging";
		
		
		public const string BATTERY_MAINTENANCE_CHARGING = "Battery maintenance charging";
		
		
		// Last of the battery status phrases; like the others it takes no argument.
		public const string BATTERY_REPLACEMENT_REQUIRED = "Battery replacement required";
		
		
		// One placeholder for the reading, followed by a space and "C": with 35 the result is "35
		// C". No degree sign is included.
		public const string BATTERY_TEMPERATURE = "{0} C";
		
		
		// Component names for the cache backup device and the two memory modules; note that
		// CACHE_MEMORY_DIMM_NAME reads "Data Cache Module" and PROCESSOR_MEMORY_DIMM_NAME further
		// down reads "Processor Cache Module".
		public const string CACHE_BACKUP_DEVICE_NAME = "Cache Backup Device";
		
		
		public const string CACHE_MEMORY_DIMM_NAME = "Data Cache Module";
		
		
		// Plain word without a placeholder; CONTROLLER and BATTERY_LOCATION_CRU_FRU_UNKNOWN build
		// longer texts around the same word.
		public const string CONTROLLER_NAME = "Controller";
		
		
		// "Empty" is also the value of CG_STATE_EMPTY and DATABASE_STATUS_EMPTY; the three are
		// separate constants with equal text.
		public const string DIMM_STATUS_EMPTY = "Empty";
		
		
		// Component name for a drawer; DRAWER_ID further down formats a drawer number after
		// "Drawer: ".
		public const string DRAWER_NAME = "Drawer";
		
		
		// State word with no placeholder; nothing else in the class holds "Open".
		public const string OPEN = "Open";
		
		
		public const string DRIVE_NAME = "Drive";
		
		
		// GBIC type names follow; the first holds "Not present" with a lower-case p, whereas
		// HOSTBOARD_NOT_PRESENT holds "Not Present", so the two do not compare equal.
		public const string GBIC_TYPE_NOT_PRESENT = "Not present";
		
		
		// The CS12 active and passive names differ only in their last word.
		public const string GBIC_TYPE_CS12_ACTIVE = "CS12 Active";
		
		
		public const string GBIC_TYPE_CS12_PASSIVE = "CS12 Passive";
		
		
		// Longwave and shortwave optical names come in a plain form and a longer form with the LX
		// or SX mode added at the end.
		public const string GBIC_TYPE_OPTICAL_LW = "Optical Longwave";
		
		
		public const string GBIC_TYPE_SERIAL_MODULE = "Serial Module";
		
		
		public const string GBIC_TYPE_OPTICAL_SW = "Optical Shortwave";
		
		
		public const string GBIC_TYPE_OPTICAL_LW_LX_SINGLE_MODE = "Optical Longwave LX Single Mode";
		
		
		public const string GBIC_TYPE_OPTICAL_SW_SX = "Optical Shortwave SX";
		
		
		// Same text as SFP_LOCATION_IN; ESM_GBIC_OUT below likewise equals SFP_LOCATION_OUT, while
		// ESM_PORT_1 and ESM_PORT_2 hold only "In" and "Out".
		public const string ESM_GBIC_IN = "In connection";
		
		
		public const string ESM_GBIC_OUT = "Out connection";
		
		
		// Component name with no placeholder; SFP_NAME further down is the matching name for SFP
		// modules.
		public const string GBIC_NAME = "GBIC";
		
		
		// Same text as BATTERY_LOCATION_ICC_UNKNOWN; two names hold one value.
		public const string INTERCONNECT_CRU_NAME = "Interconnect-battery canister";
		
		
		// Processor-side counterpart of CACHE_MEMORY_DIMM_NAME, differing in its first word.
		public const string PROCESSOR_MEMORY_DIMM_NAME = "Processor Cache Module";
		
		
		// TRAY_NAME_CONTROLLER, TRAY_NAME_DRIVE and TRAY_NAME_CONTROLLER_DRIVE hold exactly the
		// same texts as CONTROLLER_TRAY, DRIVE_TRAY and CONTROLLER_DRIVE_TRAY just below; each
		// pair is two constants, so an edit to one does not reach its twin.
		public const string TRAY_NAME_CONTROLLER = "Controller Tray";
		
		
		public const string TRAY_NAME_DRIVE = "Drive Tray";
		
		
		public const string TRAY_NAME_CONTROLLER_DRIVE = "Controller/Drive Tray";
		
		
		// Second name for "Controller Tray"; the *_TRAY_ID members below add a number to each of
		// these three texts.
		public const string CONTROLLER_TRAY = "Controller Tray";
		
		
		public const string DRIVE_TRAY = "Drive Tray";
		
		
		public const string CONTROLLER_DRIVE_TRAY = "Controller/Drive Tray";
		
		
		// Tray kind with no placeholder; TRAY_TYPE_4 holds the same letters run together as
		// "PCIRAID", so the two do not compare equal.
		public const string PCI_RAID = "PCI RAID";
		
		
		// One placeholder for the tray number: with 3 the result is "Drive Tray 3". The controller
		// and controller/drive variants below follow the same pattern, and
		// TOPOLOGY_COLUMN_DRIVE_TRAY_ID labels a column for the same number.
		public const string DRIVE_TRAY_ID = "Drive Tray {0}";
		
		
		public const string CONTROLLER_TRAY_ID = "Controller Tray {0}";
		
		
		// The slash is part of the text, so with 0 the result is "Controller/Drive Tray 0".
		public const string CONTROLLER_DRIVE_TRAY_ID = "Controller/Drive Tray {0}";
		
		
		// Fallback text with no placeholder, for a value that could not be read.
		public const string UNABLE_TO_OBTAIN_INFO = "Unable to obtain information";
		
		
		// Drive interface names; the SATA and PATA entries carry their abbreviation in
		// parentheses, while SCSI and SAS are the abbreviation alone.
		public const string TRAY_DRIVE_TYPE_FC = "Fibre channel";
		
		
		public const string TRAY_DRIVE_TYPE_SERIAL_ATA = "Serial ATA (SATA)";
		
		
		public const string TRAY_DRIVE_TYPE_PARALLEL_ATA = "Parallel ATA (PATA)";
		
		
		public const string TRAY_DRIVE_TYPE_SCSI = "SCSI";
		
		
		public const string TRAY_DRIVE_TYPE_SAS = "SAS";
		
		
		// TRAY_TYPE_n members pair a number in the name with a model string; code that picks one
		// of them from a number can only use the numbers declared here, and the strings are
		// upper-case identifiers rather than sentences.
		public const string TRAY_TYPE_1 = "SYM1000";
		
		
		public const string TRAY_TYPE_2 = "SYM2000";
		
		
		public const string TRAY_TYPE_3 = "SYM2772";
		
		
		public const string TRAY_TYPE_4 = "PCIRAID";
		
		
		public const string TRAY_TYPE_5 = "GENERIC";
		
		
		public const string TRAY_TYPE_6 = "SYM2200";
		
		
		public const string TRAY_TYPE_7 = "SYM1200";
		
		
		public const string TRAY_TYPE_8 = "SYM2882";
		
		
		public const string TRAY_TYPE_9 = "SYM1500";
		
		
		// From here the model strings move to a different letter prefix per entry; each is an
		// exact string, so matching must use the same case.
		public const string TRAY_TYPE_10 = "FC4600";
		
		
		public const string TRAY_TYPE_11 = "SS3600";
		
		
		public const string TRAY_TYPE_12 = "MD1000";
		
		
		public const string TRAY_TYPE_13 = "MD3000";
		
		
		public const string TRAY_TYPE_15 = "XBB2";
		
		
		// Last of the TRAY_TYPE_n model strings; FC6900 also appears in the names
		// ESM_LOCATION_FC6900 and POWER_SUPPLY_LOCATION_FC6900 further down.
		public const string TRAY_TYPE_16 = "FC6900";
		
		
		// "Unknown" is also held by SFP_SPEED_UNKNOWN, SFP_TRANSMISSION_TYPE_UNKNOWN,
		// VG_STATE_UNKNOWN, UNKNOWN and several later *_UNKNOWN members; all are separate
		// constants with the same text.
		public const string SFP_CONNECTOR_UNKNOWN = "Unknown";
		
		
		public const string SFP_CONNECTOR_SC = "SC";
		
		
		// The two copper connector names differ only in "Style 1" and "Style 2".
		public const string SFP_CONNECTOR_FCS1CC = "Fibre Channel Style 1 Copper Connector";
		
		
		public const string SFP_CONNECTOR_FCS2CC = "Fibre Channel Style 2 Copper Connector";
		
		
		// The slash in "BNC/TNC" is part of the text.
		public const string SFP_CONNECTOR_BNCORTNC = "BNC/TNC";
		
		
		public const string SFP_CONNECTOR_FC_COAX = "Fibre Channel Coaxial Headers";
		
		
		public const string SFP_CONNECTOR_F_JACK = "Fiber Jack";
		
		
		public const string SFP_CONNECTOR_LC = "LC";
		
		
		public const string SFP_CONNECTOR_MT_RJ = "MT-RJ";
		
		
		public const string SFP_CONNECTOR_MU = "MU";
		
		
		public const string SFP_CONNECTOR_SG = "SG";
		
		
		// Optical and copper pigtail names differ only in their first word.
		public const string SFP_CONNECTOR_OPT_PIGTAIL = "Optical Pigtail";
		
		
		public const string SFP_CONNECTOR_HSSDCII = "HSSDC II";
		
		
		public const string SFP_CONNECTOR_COPPER_PIGTAIL = "Copper Pigtail";
		
		
		// Link length words; only the very-long value carries two words.
		public const string SFP_LINK_LENGTH_VLONG = "Very Long";
		
		
		public const string SFP_LINK_LENGTH_SHORT = "Short";
		
		
		public const string SFP_LINK_LENGTH_INTERMEDIATE = "Intermediate";
		
		
		public const string SFP_LINK_LENGTH_LONG = "Long";
		
		
		// Same texts as ESM_GBIC_IN and ESM_GBIC_OUT; SFP_LOCATION_UNKNOWN below holds "Not
		// available" with a lower-case a.
		public const string SFP_LOCATION_IN = "In connection";
		
		
		public const string SFP_LOCATION_OUT = "Out connection";
		
		
		// "Not available" here and in MIRROR_SYNCHRONIZATION_UNKNOWN uses a lower-case a, while
		// NOT_AVAILABLE and TOPOLOGY_NOT_AVAILABLE hold "Not Available"; the two spellings do not
		// compare equal.
		public const string SFP_LOCATION_UNKNOWN = "Not available";
		
		
		// Speed texts run from 8 down to 1 Gbps, each already formatted with its unit, so no
		// number is inserted.
		public const string SFP_SPEED_8GIG = "8 Gbps";
		
		
		public const string SFP_SPEED_4GIG = "4 Gbps";
		
		
		public const string SFP_SPEED_2GIG = "2 Gbps";
		
		
		public const string SFP_SPEED_1GIG = "1 Gbps";
		
		
		public const string SFP_SPEED_UNKNOWN = "Unknown";
		
		
		// Transmission media names; the two multi-mode entries carry their fibre size and a short
		// code in parentheses with no space before the parenthesis, such as "62.5m(M6)".
		public const string SFP_TRANSMISSION_TYPE_TWIN_AXIAL_PAIR = "Twin Axial Pair";
		
		
		public const string SFP_TRANSMISSION_TYPE_TM_SHIELDED_TWISTED_PAIR = "TM Shielded Twisted Pair";
		
		
		public const string SFP_TRANSMISSION_TYPE_TM_MINIATURE_COAX = "TM Miniature Coax";
		
		
		public const string SFP_TRANSMISSION_TYPE_TM_VIDEO_COAX = "TM Video Coax";
		
		
		public const string SFP_TRANSMISSION_TYPE_TM_MULTI_MODE_M6 = "TM Multi-mode 62.5m(M6)";
		
		
		public const string SFP_TRANSMISSION_TYPE_TM_MULTI_MODE_M5 = "TM Multi-mode 50m(M5)";
		
		
		// Named without TYPE_ in the middle, unlike the members around it; the value is simply
		// "Single Mode".
		public const string SFP_TRANSMISSION_TM_SINGLE_MODE = "Single Mode";
		
		
		public const string SFP_TRANSMISSION_TYPE_UNKNOWN = "Unknown";
		
		
		// Two long-wave transmitter names are spelled differently: this one holds "Long Wave
		// Laser" and SFP_TRANSMITTER_TYPE_LWL_LL holds "Longwave Laser", so they do not compare
		// equal.
		public const string SFP_TRANSMITTER_TYPE_LWL_LC = "Long Wave Laser";
		
		
		public const string SFP_TRANSMITTER_TYPE_EIEE = "Electrical Inter-Enclosure";
		
		
		// The shortwave pair differs only in "w/o" against "w/" before OFC.
		public const string SFP_TRANSMITTER_TYPE_SWLWOOFC = "Shortwave Laser w/o OFC";
		
		
		public const string SFP_TRANSMITTER_TYPE_SWLWOFC = "Shortwave Laser w/ OFC";
		
		
		public const string SFP_TRANSMITTER_TYPE_LWL_LL = "Longwave Laser";
		
		
		// Component name with no placeholder; GBIC_NAME above is the matching name for GBIC
		// modules.
		public const string SFP_NAME = "SFP";
		
		
		// The nominal and maximum temperature messages differ only in their first word.
		public const string NOMINAL_TEMP_EXCEED = "Nominal temperature exceeded";
		
		
		public const string MAX_TEMP_EXCEED = "Maximum temperature exceeded";
		
		
		// One placeholder for the canister label: with "A" the result is "ESM Canister A".
		// PORT_LOCATION_ESM further down puts the label in parentheses after "ESM" instead.
		public const string LOCATION_ESM = "ESM Canister {0}";
		
		
		// Component name with no placeholder; BATTERY_OVERTEMP and the two temperature messages
		// above are statuses rather than names.
		public const string THERMAL_SENSOR_NAME = "Temperature sensor";
		
		
		// UPS state texts; the in-use one carries its reason in parentheses.
		public const string UPS_INUSE = "In use (lost power)";
		
		
		public const string UPS_STANDBY = "Standby";
		
		
		public const string UPS_NAME = "UPS module";
		
		
		// Modification priority labels run from 0 = Highest to 4 = Lowest, the reverse of
		// MIRROR_SYNCHRONIZATION_PRIORITY_0..4, where 0 = Lowest and 4 = Highest; a caller that
		// builds the name from a number must keep track of which direction each set uses.
		public const string MODIFICATION_PRIORITY_0 = "Highest";
		
		
		public const string MODIFICATION_PRIORITY_1 = "High";
		
		
		public const string MODIFICATION_PRIORITY_2 = "Medium";
		
		
		public const string MODIFICATION_PRIORITY_3 = "Low";
		
		
		// Last of the modification priorities; the rollback-priority error
		// JAL_RETCODE_INVALID_ROLLBACK_PRIORITY speaks of the same 0 to 4 range.
		public const string MODIFICATION_PRIORITY_4 = "Lowest";
		
		
		// Short label with no placeholder; several JAL_RETCODE_ messages refer to the Access
		// Volume by the same word.
		public const string ACCESS_VOLUME = "Access";
		
		
		// The two repository-full choices here are phrased as actions;
		// CG_REPO_FULL_POLICY_FAIL_BASE_WRITES and CG_REPO_FULL_POLICY_PURGE_PIT further down are
		// a separate, title-cased set.
		public const string REPOSITORY_FAIL_SNAPSHOT = "Fail snapshot volume";
		
		
		public const string REPOSITORY_FAIL_BASE = "Fail writes to base volume";
		
		
		// One placeholder followed by a literal percent sign: with 75 the result is "75% full".
		// The percent sign is plain text here, not a format specifier.
		public const string THRESHOLD_WARNING = "{0}% full";
		
		
		// Fallback text with no placeholder; INVALID_HOST_TYPE_INDEX further down is a separate,
		// shorter text.
		public const string NO_VALID_HOSTTYPES = "No Valid Host Types";
		
		
		// Mirror status labels; note that the optimal status is shown as "Synchronized", not as
		// "Optimal" like OPTIMAL and the other *_OPTIMAL members.
		public const string MIRROR_STATUS_OPTIMAL = "Synchronized";
		
		
		public const string MIRROR_STATUS_SYNCHRONIZING = "Synchronizing";
		
		
		public const string MIRROR_STATUS_UNSYNCHRONIZED = "Unsynchronized";
		
		
		public const string MIRROR_STATUS_SUSPENDED = "Suspended";
		
		
		// Write mode labels; the two asynchronous texts differ only in the word "not" inside the
		// parentheses.
		public const string MIRROR_SYN_WRITE_MODE = "Synchronous";
		
		
		public const string MIRROR_ASYN_WRITE_MODE_NOT_PRESERVE = "Asynchronous (not write-consistent)";
		
		
		public const string MIRROR_ASYN_WRITE_MODE_PRESERVE = "Asynchronous (write-consistent)";
		
		
		// Resynchronization method labels, two single words.
		public const string MIRROR_RESYNCHRONIZATION_AUTO = "Auto";
		
		
		public const string MIRROR_RESYNCHRONIZATION_MANUAL = "Manual";
		
		
		// Role labels; DUAL_ROLE_CONFLICT further down holds the text for a role clash.
		public const string MIRROR_ROLE_PRIMARY = "Primary";
		
		
		public const string MIRROR_ROLE_SECONDARY = "Secondary";
		
		
		public const string MIRROR_ROLE_INVALID = "Invalid";
		
		
		// One placeholder after the label: with 1 the result is "Mirror Repository 1".
		public const string MIRROR_REPOSITORY_VOLUME_LABEL = "Mirror Repository {0}";
		
		
		// Synchronization priority labels run from 0 = Lowest to 4 = Highest, the reverse
		// direction from MODIFICATION_PRIORITY_0..4 above.
		public const string MIRROR_SYNCHRONIZATION_PRIORITY_0 = "Lowest";
		
		
		public const string MIRROR_SYNCHRONIZATION_PRIORITY_1 = "Low";
		
		
		public const string MIRROR_SYNCHRONIZATION_PRIORITY_2 = "Medium";
		
		
		public const string MIRROR_SYNCHRONIZATION_PRIORITY_3 = "High";
		
		
		public const string MIRROR_SYNCHRONIZATION_PRIORITY_4 = "Highest";
		
		
		// Same "Not available" text, with lower-case a, as SFP_LOCATION_UNKNOWN.
		public const string MIRROR_SYNCHRONIZATION_UNKNOWN = "Not available";
		
		
		// Volume copy status labels; "In progress" uses a lower-case p, while
		// ROLLBACK_STATUS_IN_PROGRESS holds "In Progress".
		public const string VOLUME_COPY_STATUS_PENDING = "Pending";
		
		
		public const string VOLUME_COPY_STATUS_IN_PROGRESS = "In progress";
		
		
		public const string VOLUME_COPY_STATUS_COMPLETED = "Completed";
		
		
		public const string VOLUME_COPY_STATUS_STOPPED = "Stopped";
		
		
		public const string VOLUME_COPY_STATUS_FAILED = "Failed";
		
		
		// Copy priority labels are named by word rather than number, so no ordering rule is tied
		// to the names; JAL_RETCODE_INVALID_COPY_PRIORITY lists the same five words as the valid
		// choices.
		public const string VOLUME_COPY_PRIORITY_LOWEST = "Lowest";
		
		
		public const string VOLUME_COPY_PRIORITY_LOW = "Low";
		
		
		public const string VOLUME_COPY_PRIORITY_MEDIUM = "Medium";
		
		
		public const string VOLUME_COPY_PRIORITY_HIGH = "High";
		
		
		public const string VOLUME_COPY_PRIORITY_HIGHEST = "Highest";
		
		
		// The read-only setting labels are the plain words "Enabled" and "Disabled", equal to
		// ENABLED and ALARM_DISABLED.
		public const string VOLUME_COPY_READ_ONLY_ENABLED = "Enabled";
		
		
		public const string VOLUME_COPY_READ_ONLY_DISABLED = "Disabled";
		
		
		// One placeholder for the slot: with "A" the result is "Controller in slot A".
		public const string SNAPSHOT_CONTROLLER_IN_SLOT = "Controller in slot {0}";
		
		
		// Component name; ESM_LOST_REDUNDANCY and ESM_UNCERTIFIED below are statuses, not names.
		public const string ESM_NAME = "ESM";
		
		
		public const string ESM_LOST_REDUNDANCY = "Lost Redundancy";
		
		
		// Location labels pair a letter with a side, "A (left)" and "B (right)", while
		// ESM_TOKEN_LEFT and ESM_TOKEN_RIGHT just below hold only the side words.
		public const string ESM_LOCATION_LEFT = "A (left)";
		
		
		public const string ESM_LOCATION_RIGHT = "B (right)";
		
		
		public const string ESM_TOKEN_LEFT = "left";
		
		
		public const string ESM_TOKEN_RIGHT = "right";
		
		
		// Single-word status with no placeholder.
		public const string ESM_UNCERTIFIED = "Uncertified";
		
		
		// Fan component names; the canister name adds "canister" and has no side, unlike
		// LEFT_FAN_CANISTER and RIGHT_FAN_CANISTER.
		public const string FAN_NAME = "Fan";
		
		
		public const string FAN_CANISTER_NAME = "Fan canister";
		
		
		// Host card name and two statuses; HOSTBOARD_NOT_PRESENT holds "Not Present" with a
		// capital P, unlike GBIC_TYPE_NOT_PRESENT.
		public const string HOSTBOARD_NAME = "Host card";
		
		
		public const string HOSTBOARD_NOT_PRESENT = "Not Present";
		
		
		public const string HOSTBOARD_DIAGNOSTIC_IN_PROGRESS = "Diagnostics in Progress";
		
		
		// Interface names; the iSCSI one is written here as "ISCSI" in capitals, while
		// MIRROR_CONNECTION_TYPE_ISCSI holds "iSCSI".
		public const string IBINTERFACE_NAME = "InfiniBand interface";
		
		
		public const string ISCSIINTERFACE_NAME = "ISCSI interface";
		
		
		// Component name for a minihub; PORT_LOCATION_MINIHUB formats a minihub location around
		// the same word.
		public const string MINIHUB_NAME = "Minihub";
		
		
		public const string POWER_SUPPLY_NAME = "Power supply";
		
		
		// Drive channel port labels are the digits as text, so they compare as strings, not
		// numbers; the combined labels below join two of them with " or ".
		public const string DRIVE_CHANNEL_PORT_1 = "1";
		
		
		public const string DRIVE_CHANNEL_PORT_2 = "2";
		
		
		public const string DRIVE_CHANNEL_PORT_3 = "3";
		
		
		public const string DRIVE_CHANNEL_PORT_4 = "4";
		
		
		// Two-choice labels "1 or 2" and "3 or 4"; the remaining labels below name a kind of port
		// rather than a number.
		public const string DRIVE_CHANNEL_PORT_1_2 = "1 or 2";
		
		
		public const string DRIVE_CHANNEL_PORT_3_4 = "3 or 4";
		
		
		public const string DRIVE_CHANNEL_PORT_INTERNAL = "Internal";
		
		
		// The comma and space are part of the text, as in
		// DRIVE_CHANNEL_PORT_EXPANSION_AND_INTERNAL below.
		public const string DRIVE_CHANNEL_PORT_MINIHUB_INOUT = "In, Out";
		
		
		public const string DRIVE_CHANNEL_PORT_EXPANSION_ONLY = "Expansion";
		
		
		public const string DRIVE_CHANNEL_PORT_EXPANSION_AND_INTERNAL = "Expansion, Internal";
		
		
		// One placeholder for the controller: with "B" the result is "Controller B", the same text
		// CONTROLLER gives.
		public const string PORT_LOCATION_CONTROLLER = "Controller {0}";
		
		
		// The label goes inside parentheses: with "In" the result is "Minihub (In)";
		// PORT_LOCATION_ESM below does the same after "ESM".
		public const string PORT_LOCATION_MINIHUB = "Minihub ({0})";
		
		
		public const string PORT_LOCATION_ESM = "ESM ({0})";
		
		
		// Despite its name this holds a longer phrase ending in the feature-key note, not the bare
		// word; the bare "Disabled" is in ALARM_DISABLED and others.
		// REMOTE_MIRRORING_DISABLED_ACTIVATED and _DEACTIVATED below end with the same note.
		public const string DISABLED = "Disabled - Feature Key Required";
		
		
		// Short form of the compliance state; FEATURE_STATE_OUT_OF_COMPLIANCE further down is a
		// full sentence with a period.
		public const string NONCOMPLIANT = "Out of Compliance";
		
		
		// Equals ENABLED followed by SUPERCEDED_IN_PARENTHESIS: "Enabled" + " (superceded)" gives
		// exactly "Enabled (superceded)".
		public const string ENABLED_AND_SUPERCEDED = "Enabled (superceded)";
		
		
		// Starts with a space so it can be appended straight after another label, as in the
		// example on ENABLED_AND_SUPERCEDED.
		public const string SUPERCEDED_IN_PARENTHESIS = " (superceded)";
		
		
		// Two placeholders joined by a colon and a space: with "Snapshot Volumes" and "Enabled"
		// the result is "Snapshot Volumes: Enabled".
		public const string DESCRIPTION_WITH_STATUS = "{0}: {1}";
		
		
		// Starts with a slash so it can follow a state word directly, for example "Disabled" +
		// "/Deactivated"; DEACTIVATED further down holds the same text.
		public const string FEATURE_DEACTIVATED = "/Deactivated";
		
		
		// Leading space and two placeholders: with 2 and 8 the result is " (2 of 8 used)", meant
		// to follow a name. PREMIUM_FEATURE_USED_ALLOWED further down holds the same text.
		public const string FEATURE_X_OF_Y_USED = " ({0} of {1} used)";
		
		
		// ACTIVATED ("/Activated") followed by FEATURE_X_OF_Y_USED gives this same text; with 3
		// and 16 the result is "/Activated (3 of 16 used)".
		public const string FEATURE_ACTIVATED_X_OF_Y_USED = "/Activated ({0} of {1} used)";
		
		
		// Singular and plural forms are separate constants: with 1 the first reads " (1 existing
		// snapshot)", with 4 the second reads " (4 existing snapshots)". The choice between them
		// is not made here, so a caller that always uses one gets wrong grammar for the other
		// count.
		public const string PREMIUM_FEATURE_SNAPSHOT_EXISTING = " ({0} existing snapshot)";
		
		
		public const string PREMIUM_FEATURE_SNAPSHOTS_EXISTING = " ({0} existing snapshots)";
		
		
		// Same singular/plural split for copies: " (1 existing copy)" against " (5 existing
		// copies)"; both start with a space for appending.
		public const string PREMIUM_FEATURE_VOLUME_COPY_EXISTING = " ({0} existing copy)";
		
		
		public const string PREMIUM_FEATURE_VOLUME_COPIES_EXISTING = " ({0} existing copies)";
		
		
		// Both remote mirroring texts combine a state pair with the feature-key note used by
		// DISABLED; they differ only in "Activated" against "Deactivated".
		public const string REMOTE_MIRRORING_DISABLED_ACTIVATED = "Disabled/Activated - Feature Key Required";
		
		
		public const string REMOTE_MIRRORING_DISABLED_DEACTIVATED = "Disabled/Deactivated - Feature Key Required";
		
		
		// Feature names follow; FEATURE_STORAGE_PARTITIONING carries the same product word that
		// JAL_RETCODE_TOO_MANY_PARTITIONS and JAL_RETCODE_PARTITIONS_DISABLED use in their
		// messages.
		public const string FEATURE_STORAGE_PARTITIONING = "SANshare Storage Partitioning";
		
		
		public const string FEATURE_SNAPSHOT = "Snapshot Volumes";
		
		
		public const string FEATURE_VOLUME_COPY = "Volume Copy";
		
		
		public const string FEATURE_REMOTE_MIRRORING = "Remote Volume Mirroring";
		
		
		public const string FEATURE_MIXED_DRIVE_TYPES = "Mixed Drive Types";
		
		
		// Gold Key name; several JAL_RETCODE_ messages below refer to the Gold Key premium feature
		// by the same words.
		public const string FEATURE_GOLD_KEY = "Gold Key";
		
		
		public const string FEATURE_MANAGEMENT_APP = "Management application client";
		
		
		// The limit names from here to FEATURE_TOTAL_NUMBER_OF_SNAPSHOTS describe quantities; the
		// counts themselves come from elsewhere and can be appended with texts such as
		// FEATURE_X_OF_Y_USED.
		public const string FEATURE_SUPPORTED_DRIVE_TRAYS = "Drive trays supported";
		
		
		public const string FEATURE_SUPPORTED_DRIVES = "Drives supported";
		
		
		public const string FEATURE_TOTAL_VOLUMES = "Total volumes allowed";
		
		
		public const string FEATURE_VOLUMES_PER_PARTITION = "Total volumes allowed per partition";
		
		
		public const string FEATURE_SNAPSHOTS_PER_VOLUME = "Snapshots allowed per volume";
		
		
		public const string FEATURE_TOTAL_NUMBER_OF_MIRRORS = "Total mirrors allowed";
		
		
		public const string FEATURE_TOTAL_NUMBER_OF_COPIES = "Total copies allowed";
		
		
		public const string FEATURE_TOTAL_NUMBER_OF_SNAPSHOTS = "Total snapshots allowed";
		
		
		// Expansion and tier feature names; CAPABILITY_DRIVE_TRAY_EXPANSION_STRING and
		// CAPABILITY_PERFORMANCE_TIER_STRING further down are the capability forms, with different
		// wording.
		public const string FEATURE_DRIVE_TRAY_EXPANSION = "Drive tray expansion";
		
		
		public const string FEATURE_PERFORMANCE_TIER = "High Performance Tier";
		
		
		public const string FEATURE_RAID6 = "RAID 6 Volumes";
		
		
		// The name in the constant and its text differ in wording; the text is what the user sees.
		public const string FEATURE_ID_SECURE_VOLUME = "Drive Security";
		
		
		// Fallback feature name with no placeholder.
		public const string FEATURE_UNKNOWN = "Unknown Feature";
		
		
		// Volume group state labels; from Degraded onward each carries a short explanation after a
		// dash or in its own words, so they are longer than the plain Optimal and Forced.
		public const string VG_STATE_OPTIMAL = "Optimal";
		
		
		public const string VG_STATE_FORCED = "Forced";
		
		
		public const string VG_STATE_DEGRADED = "Degraded - partially complete volume group";
		
		
		public const string VG_STATE_FAILED = "Failed - incomplete volume group";
		
		
		public const string VG_STATE_MISSING = "Missing volume group";
		
		
		public const string VG_STATE_CONTINGENT = "Contingent - preparing for import";
		
		
		public const string VG_STATE_EXPORTED = "Exported - ready for import";
		
		
		// Plain fallback state, equal to UNKNOWN and the other "Unknown" members.
		public const string VG_STATE_UNKNOWN = "Unknown";
		
		
		// Single-letter controller labels, suitable as the argument to CONTROLLER or
		// SNAPSHOT_CONTROLLER_IN_SLOT, which gives "Controller A" or "Controller in slot B".
		public const string CTL_A_LABEL = "A";
		
		
		public const string CTL_B_LABEL = "B";
		
		
		// Port words for the ESM, "In" and "Out", the same short words the _588X members below
		// hold.
		public const string ESM_PORT_1 = "In";
		
		
		public const string ESM_PORT_2 = "Out";
		
		
		// Host channel port numbers 1 to 8 as text; their values match
		// DRIVE_CHANNEL_PORT_NUMBER_1..8 below digit for digit, but they are separate constants.
		public const string HOST_CHANNEL_PORT_NUMBER_1 = "1";
		
		
		public const string HOST_CHANNEL_PORT_NUMBER_2 = "2";
		
		
		public const string HOST_CHANNEL_PORT_NUMBER_3 = "3";
		
		
		public const string HOST_CHANNEL_PORT_NUMBER_4 = "4";
		
		
		public const string HOST_CHANNEL_PORT_NUMBER_5 = "5";
		
		
		public const string HOST_CHANNEL_PORT_NUMBER_6 = "6";
		
		
		public const string HOST_CHANNEL_PORT_NUMBER_7 = "7";
		
		
		public const string HOST_CHANNEL_PORT_NUMBER_8 = "8";
		
		
		// Drive channel port numbers 1 to 8 as text; DRIVE_CHANNEL_PORT_1..4 above hold the first
		// four digits again under other names.
		public const string DRIVE_CHANNEL_PORT_NUMBER_1 = "1";
		
		
		public const string DRIVE_CHANNEL_PORT_NUMBER_2 = "2";
		
		
		public const string DRIVE_CHANNEL_PORT_NUMBER_3 = "3";
		
		
		public const string DRIVE_CHANNEL_PORT_NUMBER_4 = "4";
		
		
		public const string DRIVE_CHANNEL_PORT_NUMBER_5 = "5";
		
		
		public const string DRIVE_CHANNEL_PORT_NUMBER_6 = "6";
		
		
		public const string DRIVE_CHANNEL_PORT_NUMBER_7 = "7";
		
		
		public const string DRIVE_CHANNEL_PORT_NUMBER_8 = "8";
		
		
		// Only two iSCSI port numbers are declared, as the texts "1" and "2".
		public const string ISCSI_PORT_NUMBER_1 = "1";
		
		
		public const string ISCSI_PORT_NUMBER_2 = "2";
		
		
		// The four members here and below with names starting _1XXX and _2XXX all hold
		// "Expansion", the same text as DRIVE_CHANNEL_PORT_EXPANSION_ONLY.
		public const string _1XXX_D1_1 = "Expansion";
		
		
		public const string _1XXX_D2_2 = "Expansion";
		
		
		public const string _2XXX_D1 = "Expansion";
		
		
		public const string _2XXX_D2 = "Expansion";
		
		
		// The _399X members number their ports 1 to 4 in name order.
		public const string _399X_D1_1 = "1";
		
		
		public const string _399X_D1_2 = "2";
		
		
		public const string _399X_D2_3 = "3";
		
		
		public const string _399X_D2_4 = "4";
		
		
		// The _588X members hold "Out" and "In" in turn, eight entries with D4 first and D1 last;
		// two names use a lower-case x (_588x_D3_4 and _588x_D1_8) and must be written exactly so.
		public const string _588X_D4_1 = "Out";
		
		
		public const string _588X_D4_2 = "In";
		
		
		public const string _588X_D3_3 = "Out";
		
		
		public const string _588x_D3_4 = "In";
		
		
		public const string _588X_D2_5 = "Out";
		
		
		public const string _588X_D2_6 = "In";
		
		
		public const string _588X_D1_7 = "Out";
		
		
		public const string _588x_D1_8 = "In";
		
		
		// The _6XXX members hold 1, 2, 3, 4 for the first four names and then start again at 1 for
		// the next four, so the text alone does not tell D1 from D3 or D2 from D4.
		public const string _6XXX_D1_1 = "1";
		
		
		public const string _6XXX_D1_2 = "2";
		
		
		public const string _6XXX_D2_3 = "3";
		
		
		public const string _6XXX_D2_4 = "4";
		
		
		public const string _6XXX_D3_5 = "1";
		
		
		public const string _6XXX_D3_6 = "2";
		
		
		public const string _6XXX_D4_7 = "3";
		
		
		public const string _6XXX_D4_8 = "4";
		
		
		// Single word "Port", the same as TOPOLOGY_COLUMN_LEFT_PORT and
		// TOPOLOGY_COLUMN_RIGHT_PORT.
		public const string CHANNEL_PORT_NAME = "Port";
		
		
		// The NULL_PARAMETERS_ texts carry no placeholder; each lists parameter names as fixed
		// words, so renaming a parameter elsewhere leaves the message unchanged until it is edited
		// here.
		public const string NULL_PARAMETERS_CREATE_INITIATOR = "Null is not allowed for parameters, host, authenticationBundle, userLabelString, iSCSINameString.";
		
		
		public const string NULL_PARAMETERS_SET_INITIATOR_PROPERTIES = "Null is not allowed for parameters, initiator, host, authenticationMethods, userLabelString, scsiNodeNameString.";
		
		
		public const string NULL_PARAMETERS_SET_HOST_PROPERTIES = "Null is not allowed for parameters, host, label, and cluster.";
		
		
		// This one states a conditional rule: the address may not be null only when the
		// configuration method is DHCP.
		public const string NULL_PARAMETERS_SET_ISCSI_ENTITY_PROPERTIES = "Null is not allowed for parameter ipV4isnsServerIpAddress when ipV4isnsServerAddressConfigMethod is set to DHCP.";
		
		
		public const string NULL_PARAMETERS_SET_TARGET_PROPERTIES = "Null is not allowed for parameters, target, scsiAliasString, and authenticationMethods.";
		
		
		public const string NULL_PARAMETERS_SET_ISCSI_INTERFACE_PROPERTIES = "Null is not allowed for parameters, gatewayIpAddress, ipAddress, and ipSubnetMask.";
		
		
		// The initiator and target session messages pair with the filter type: each forbids null
		// only for the filter that is selected.
		public const string NULL_PARAMETERS_SHOW_ISCSI_SESSIONS_INITIATOR = "Null is not allowed for the initiator when the filter type is set to initiator.";
		
		
		public const string NULL_PARAMETERS_SHOW_ISCSI_SESSIONS_TARGET = "Null is not allowed for the target when the filter type is set to target.";
		
		
		// Column headers for a topology table laid out left to right; the left and right sets
		// mirror each other around TOPOLOGY_COLUMN_DRIVE_TRAY_ID, and matching left and right
		// headers hold the same text.
		public const string TOPOLOGY_COLUMN_LEFT_CONNECTION = "Connected to";
		
		
		public const string TOPOLOGY_COLUMN_LEFT_CHANNEL = "Channel";
		
		
		public const string TOPOLOGY_COLUMN_LEFT_PORT = "Port";
		
		
		public const string TOPOLOGY_COLUMN_LEFT_ESM = "ESM";
		
		
		// Centre column header; the tray numbers under it match the argument given to
		// DRIVE_TRAY_ID.
		public const string TOPOLOGY_COLUMN_DRIVE_TRAY_ID = "Drive Tray ID";
		
		
		public const string TOPOLOGY_COLUMN_RIGHT_ESM = "ESM";
		
		
		public const string TOPOLOGY_COLUMN_RIGHT_CONNECTION = "Connected to";
		
		
		public const string TOPOLOGY_COLUMN_RIGHT_CHANNEL = "Channel";
		
		
		public const string TOPOLOGY_COLUMN_RIGHT_PORT = "Port";
		
		
		// "Not Available" with a capital A, the same as NOT_AVAILABLE and unlike
		// SFP_LOCATION_UNKNOWN.
		public const string TOPOLOGY_NOT_AVAILABLE = "Not Available";
		
		
		// Shown text for a topology with nothing to list; it takes no argument.
		public const string TOPOLOGY_NO_CONNECTIONS = "No external connections to view";
		
		
		// Support unit names; the SYM1500 name is "Power-fan canister" with no side, while
		// LEFT_SUPPORT_CANISTER and RIGHT_SUPPORT_CANISTER add "(left)" or "(right)".
		public const string SUPPORT_CRU_BATTERY = "Battery";
		
		
		public const string SUPPORT_CRU_POWER_FAN = "Power Fan";
		
		
		public const string SUPPORT_CRU_NAME_SYM1500_FAN = "Power-fan canister";
		
		
		// Two placeholders, {0} for the limit and {1} for what was given: with 16 and 20 the
		// result is "Only 16 snapshot volumes are supported with a single invocation, but 20 were
		// passed in."
		public const string SNAPSHOT_COLLECTION_OVERFLOW = "Only {0} snapshot volumes are supported with a single invocation, but {1} were passed in.";
		
		
		// Status text with no placeholder.
		public const string WRITE_PROTECTED = "Write protected";
		
		
		public const string USB_FLASH_DRIVE = "USB flash drive";
		
		
		// One placeholder directly after the letters with no space: with 1 the result is "USB1".
		public const string USB_CONNECTOR = "USB{0}";
		
		
		// From here the JAL_RETCODE_ members are error texts; nearly all begin "Error {0} - ", so
		// the first argument lands right after "Error", and any further arguments fill {1} and {2}
		// where a text has them. This first one has exactly the same text as JAL_RETCODE_ERROR,
		// and its "\n\n" makes a blank line between the cause and the advice.
		public const string JAL_RETCODE_UNINITIALIZED = "Error {0} - The operation cannot complete because either (1) the current state of a component does not allow the operation to be completed, (2) the operation has been disabled in NVSRAM (example, you are modifying media scan parameters when that option (offset 0x31, bit 5) is disabled), or (3) there is a problem with the storage array.\n\nPlease check your storage array and its various components for possible problems and then retry the operation.";
		
		
		// Same text as JAL_RETCODE_RETCODE_TOO_MANY_PARTITIONS further down; two names, one
		// message, so a wording change must be made in both.
		public const string JAL_RETCODE_TOO_MANY_PARTITIONS = "Error {0} - Cannot create or change a volume-to-LUN mapping because either you have not enabled SANshare Storage Partitioning or the storage array has reached its maximum number of allowable partitions.\n\nSANshare Storage Partitioning is a feature that must be specifically enabled through the user interface. If you have not previously obtained a feature key file for SANshare Storage Partitioning, contact your storage supplier.";
		
		
		// The five download-set messages from here to JAL_RETCODE_VALIDATION_ERROR, and the four
		// drive-firmware messages after them, match the JAL_RETCODE_PDFD_ members further down
		// word for word.
		public const string JAL_RETCODE_INVALID_SETID = "Error {0} - The operation cannot complete because a download set identifier was incorrect.";
		
		
		public const string JAL_RETCODE_INVALID_SETSIZE = "Error {0} - The operation cannot complete because the number of download sets exceeds the maximum allowed.";
		
		
		public const string JAL_RETCODE_MISSING_DATA = "Error {0} - The operation cannot complete because not all the data for all download sets was received.";
		
		
		// Ends with a space after the period, as its PDFD twin does, so both print the same.
		public const string JAL_RETCODE_QUIESCENCE_FAILED = "Error {0} - The operation cannot complete because request to quiesce the system failed. ";
		
		
		public const string JAL_RETCODE_VALIDATION_ERROR = "Error {0} - The operation cannot complete because file validation failed.";
		
		
		public const string JAL_RETCODE_DOWNLOAD_HALTED = "Error {0} - The operation cannot complete because the drive firmware download was halted by the user.";
		
		
		public const string JAL_RETCODE_ALL_FAILED = "Error {0} - The drive firmware download operation failed for all drives.";
		
		
		// Reports a partial result while keeping the "Error {0} - " prefix, so it formats the same
		// way as the failure texts.
		public const string JAL_RETCODE_PARTIAL_OK = "Error {0} - The drive firmware download operation completed. The operation failed for some drives.";
		
		
		public const string JAL_RETCODE_OBSOLETE = "Error {0} - This type of drive firmware download operation is no longer supported.";
		
		
		// Same text as JAL_RETCODE_OPERATION_PRHIBITED_DUE_TO_GOLD_KEY_GENERIC;
		// JAL_RETCODE_OPERATION_PRHIBITED_DUE_TO_GOLD_KEY is the variant that names the feature
		// through {1}.
		public const string JAL_RETCODE_PROHIBITED_BY_GOLD_KEY_RESTRICTIONS = "Error {0} - You have selected a key to enable a Gold Key-dependent premium feature. You must enable the Gold Key premium feature on this storage array before you can enable a Gold Key-dependent premium feature.";
		
		
		// Identical to JAL_RETCODE_CLEAR_SA_CFG_TIMEOUT_CNTRL1 further down, whose name spells the
		// abbreviation differently; the CNTLR2/CNTRL2 pair below is the same for the second
		// controller.
		public const string JAL_RETCODE_CLEAR_SA_CFG_TIMEOUT_CNTLR1 = "Error {0} - The reset configuration operation may not have completed because the first controller experienced a problem (time-out).\n\nVerify the reset configuration operation was successful by viewing the configuration displayed in the user interface. The configuration should have either no volumes or a small (about 1 MB) volume. If the reset was not successful, retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_CLEAR_SA_CFG_TIMEOUT_CNTLR2 = "Error {0} - The reset configuration operation may not have completed because the second controller experienced a problem (time-out).\n\nVerify the reset configuration operation was successful by viewing the configuration displayed in the user interface. The configuration should have either no volumes or a small (about 1 MB) volume. If the reset was not successful, retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		// Reports success but keeps the "Error {0} - " prefix, so code that fills {0} for the
		// failure texts gives the same layout here.
		public const string JAL_RETCODE_OK = "Error {0} - The operation completed successfully.";
		
		
		// Same text as JAL_RETCODE_UNINITIALIZED at the top of this group.
		public const string JAL_RETCODE_ERROR = "Error {0} - The operation cannot complete because either (1) the current state of a component does not allow the operation to be completed, (2) the operation has been disabled in NVSRAM (example, you are modifying media scan parameters when that option (offset 0x31, bit 5) is disabled), or (3) there is a problem with the storage array.\n\nPlease check your storage array and its various components for possible problems and then retry the operation.";
		
		
		// The advice after the blank line gives a retry step first and a power cycle only if the
		// message persists.
		public const string JAL_RETCODE_BUSY = "Error {0} - The operation cannot complete because a controller resource is being used by another process.\n\nIf there are other array management operations in progress, wait for them to complete, and then retry the operation. If this message persists, turn the power to the controller tray off and then on.";
		
		
		public const string JAL_RETCODE_ILLEGAL_PARAM = "Error {0} - The operation cannot complete because of an incorrect parameter in the command sent to the controller.\n\nPlease retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_NO_HEAP = "Error {0} - An out of memory error occurred on one of the controllers in the storage array. Contact your Technical Support Representative about the memory requirements for this storage array.";
		
		
		public const string JAL_RETCODE_DRIVE_NOT_EXIST = "Error {0} - The operation cannot complete because one or more specified drives do not exist.\n\nPlease specify only drives currently installed in the storage array and then retry the operation.";
		
		
		public const string JAL_RETCODE_DRIVE_NOT_UNASSIGNED = "Error {0} - The operation cannot complete because one or more specified drives do not have an unassigned status.\n\nPlease specify only drives with an unassigned status and then retry the operation.";
		
		
		// Lists four numbered causes in one paragraph after the blank line; the advice at the end
		// refers to the first and fourth causes by number, so reordering them would break that
		// reference.
		public const string JAL_RETCODE_NO_SPARES_ASSIGNED = "Error {0} - No hot spare drives were assigned.\n\nPossible causes                                include (1) the maximum number of hot spare drives that can be assigned automatically have already been assigned, (2) the maximum number of hot spares for the entire storage array have been assigned, (3) there are no more unassigned drives available, or (4) any remaining unassigned drives have capacities that are smaller than all other drives in the storage array. If you suspect the first cause, you can attempt to manually assign more hot spare drives. If you suspect the fourth cause, refer to the Drives tab in the Storage Array Profile to obtain the unassigned drives' capacity.";
		
		
		// Starts with "Error/Warning" instead of "Error"; JAL_RETCODE_SOME_SPARES_DEASSIGNED and
		// JAL_RETCODE_SOME_SPARES_TOO_SMALL use the same prefix.
		public const string JAL_RETCODE_SOME_SPARES_ASSIGNED = "Error/Warning {0} - Not all of the requested unassigned drives were assigned as hot spares.\n\n Possible causes include (1) the maximum number of hot spares have been assigned or (2) some of the unassigned drives have capacities that are smaller than all other drives in the storage array. If you suspect the second cause, refer to the Drives tab in the Storage Array Profile to obtain the unassigned drives' capacity.";
		
		
		// One of several texts that mention another management station changing the array, as a
		// likely cause of a reference that no longer exists.
		public const string JAL_RETCODE_VOLUME_NOT_EXIST = "Error {0} - The specified volume does not exist. The volume may have been deleted by a user on another storage management station accessing this storage array.";
		
		
		public const string JAL_RETCODE_VOLUME_RECONFIGURING = "Error {0} - The operation cannot complete because a volume is performing a modification operation.\n\nPlease wait until the modification completes and then retry the operation. For more information about viewing the status of operations in progress, refer to the online help.";
		
		
		public const string JAL_RETCODE_NOT_DUAL_ACTIVE = "Error {0} - The operation cannot complete because the controllers in the storage array must be Online.";
		
		
		// Short single-sentence messages follow, with no advice paragraph after them.
		public const string JAL_RETCODE_TRY_ALTERNATE = "Error {0} - This operation must be performed by the alternate controller.";
		
		
		public const string JAL_RETCODE_BACKGROUND = "Error {0} - An operation is running in the background.";
		
		
		public const string JAL_RETCODE_NOT_IMPLEMENTED = "Error {0} - This option is currently not implemented.";
		
		
		public const string JAL_RETCODE_RESERVATION_CONFLICT = "Error {0} - The operation cannot complete because an application has reserved the selected volume.\n\nPlease wait until the volume has been released and then retry the operation.";
		
		
		// Points the user to the Recovery Guru; the same advice recurs in many later messages,
		// each as its own fixed text.
		public const string JAL_RETCODE_VOLUME_DEAD = "Error {0} - The operation cannot complete because either the volume remains failed or has transitioned to failed.\n\nPlease use the Recovery Guru in the Array Management Window to resolve the problem.";
		
		
		public const string JAL_RETCODE_INTERNAL_ERROR = "Error {0} - The operation cannot complete because of an internal target error.\n\nPlease retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_INVALID_REQUEST = "Error {0} - The operation cannot complete because of a general configuration request error.\n\nPlease retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		// Advice runs in order: power cycle, retry, then contact support if it persists.
		public const string JAL_RETCODE_ICON_FAILURE = "Error {0} - The operation cannot complete because there is a communications failure between the controllers.\n\nPlease turn the power to the controller tray off and then on and then retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_VOLUME_FORMATTING = "Error {0} - The operation cannot complete because a volume initialization is in progress.\n\nPlease wait until the initialization completes and then retry the operation. For more information about viewing the status of operations in progress, refer to the online help.";
		
		
		public const string JAL_RETCODE_ALT_REMOVED = "Error {0} - The operation cannot complete because the other controller is not present.\n\nPlease insert the other controller and retry the operation.";
		
		
		// One paragraph with no "\n\n" break, unlike most messages of this length; the advice asks
		// for a wait of at least two minutes.
		public const string JAL_RETCODE_CACHE_SYNC_FAILURE = "Error {0} - The operation cannot complete because the cache between the controllers could not be synchronized. This normally occurs if the controller's alternate pair has not completed its start-of-day routine. Please wait at least                                two minutes and then retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		// Same text as JAL_RETCODE_FILE_TOO_LARGE, JAL_RETCODE_OVERRUN and
		// JAL_RETCODE_INVALID_TOTALSIZE further down; four names, one message.
		public const string JAL_RETCODE_INVALID_FILE = "Error {0} - The download cannot complete because a file is not valid. Replace the file and retry the operation.";
		
		
		public const string JAL_RETCODE_RECONFIG_SMALL_DACSTORE = "Error {0} - The modification operation cannot complete because the controller configuration area (DACStore) is too small. Contact your Technical Support Representative.";
		
		
		// The advice names a concrete limit, segment sizes of 128 KB or below, before the retry.
		public const string JAL_RETCODE_RECONFIG_FAILURE = "Error {0} - The modification operation cannot complete because of the number of drives in the volume group and the segment size of the associated volumes.\n\nReduce the segment size of all volumes in the volume group to 128 KB or below using the Change Segment Size option. Then, retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_NVRAM_ERROR = "Error {0} - Unable to read or write NVSRAM.";
		
		
		public const string JAL_RETCODE_FLASH_ERROR = "Error {0} - There was a failure in transferring the firmware to flash memory during a download operation.\n\nPlease retry the operation.";
		
		
		// The retry advice and the support advice sit in one paragraph after the blank line.
		public const string JAL_RETCODE_AUTH_FAIL_PARAM = "Error {0} - This operation cannot complete because there was a security authentication failure on a parameter in the command sent to the controller.\n\nPlease retry the operation.                             If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_AUTH_FAIL_PASSWORD = "Error {0} - The operation cannot complete because you did not provide a valid password.";
		
		
		public const string JAL_RETCODE_MEM_PARITY_ERROR = "Error {0} - There is a memory parity error on the controller.";
		
		
		// The four INVALID_*REF texts that follow share a layout: the object kind, "(unknown ...
		// reference)" in parentheses and, for all but the controller, a note that another station
		// may have changed it.
		public const string JAL_RETCODE_INVALID_CONTROLLERREF = "Error {0} - The operation cannot complete because the controller specified in the request is not valid (unknown controller reference).";
		
		
		public const string JAL_RETCODE_INVALID_VOLUMEGROUPREF = "Error {0} - The operation cannot complete because the volume group specified in the request is not valid (unknown volume group reference). The volume group may have been deleted or modified by a user on another storage management station accessing this storage array.";
		
		
		public const string JAL_RETCODE_INVALID_VOLUMEREF = "Error {0} - The operation cannot complete because the volume specified in the request is not valid (unknown volume reference). The volume may have been deleted or modified by a user on another storage management station accessing this storage array.";
		
		
		public const string JAL_RETCODE_INVALID_DRIVEREF = "Error {0} - The operation cannot complete because the drive specified in the request is not valid (unknown drive reference). The drive may have been used or modified by a user on another storage management station accessing this storage array.";
		
		
		public const string JAL_RETCODE_INVALID_FREEEXTENTREF = "Error {0} - The operation cannot complete because the free capacity specified in the request is not valid (unknown free capacity reference). The free capacity may have been used or modified by a user on another storage management station accessing this storage array.";
		
		
		// The advice names the menu option to use, so the option name must stay in step with the
		// user interface.
		public const string JAL_RETCODE_VOLUME_OFFLINE = "Error {0} - The operation cannot complete because the volume group is offline.\n\nPlease place the volume group online by using the Place Volume Group Online option.";
		
		
		public const string JAL_RETCODE_VOLUME_NOT_OPTIMAL = "Error {0} - The operation cannot complete because some volumes are not optimal.\n\nPlease correct the problem causing the non-optimal volumes using the Recovery Guru and then retry the operation.";
		
		
		public const string JAL_RETCODE_MODESENSE_ERROR = "Error {0} - The operation cannot complete because state information could not be retrieved from one or more controllers in the storage array.";
		
		
		// Lists three numbered reasons inline with no line breaks and ends with advice that refers
		// back to case (3).
		public const string JAL_RETCODE_INVALID_SEGMENTSIZE = "Error {0} - The operation cannot complete for one of the following reasons: (1) The requested segment size is not valid, (2) The requested segment size is not allowed because it is more than twice or less than half the current segment size, or (3) The requested segment size is not allowed because this volume has an odd number of segments. If case (3) applies, you may only decrease the segment size for this volume to a smaller number.";
		
		
		public const string JAL_RETCODE_INVALID_CACHEBLKSIZE = "Error {0} - The operation cannot complete because the cache block size requested is not valid.";
		
		
		public const string JAL_RETCODE_INVALID_FLUSH_THRESHOLD = "Error {0} - The operation cannot complete because the start cache flush value requested is not valid.";
		
		
		public const string JAL_RETCODE_INVALID_FLUSH_AMOUNT = "Error {0} - The operation cannot complete because the stop cache flush value requested is not valid.";
		
		
		// The advice says the name is most likely already in use by another volume.
		public const string JAL_RETCODE_INVALID_LABEL = "Error {0} - The name you have provided cannot be used.\n\nThe most likely cause is that the name is already used by another volume. Please provide another name.";
		
		
		public const string JAL_RETCODE_INVALID_CACHE_MODIFIER = "Error {0} - The operation cannot complete because the cache flush modifier requested is not valid.";
		
		
		public const string JAL_RETCODE_INVALID_READAHEAD = "Error {0} - The operation cannot complete because the cache read ahead requested is not valid.";
		
		
		public const string JAL_RETCODE_INVALID_RECONPRIORITY = "Error {0} - The operation cannot complete because the modification priority requested is not valid.";
		
		
		public const string JAL_RETCODE_INVALID_SCANPERIOD = "Error {0} - The operation cannot complete because the media scan duration requested is not valid.";
		
		
		public const string JAL_RETCODE_INVALID_TRAYPOS_LENGTH = "Error {0} - The number of trays requested has exceeded the maximum value.";
		
		
		public const string JAL_RETCODE_INVALID_REGIONID = "Error {0} - The operation cannot complete because the requested NVSRAM region is not valid.";
		
		
		// States the valid range in the message itself: IDs from 0 to 127.
		public const string JAL_RETCODE_INVALID_FIBREID = "Error {0} - The operation cannot complete because the preferred loop ID requested is not valid.\n\nPlease specify an ID between 0 and 127.";
		
		
		public const string JAL_RETCODE_INVALID_ENCRYPTION = "Error {0} - The operation cannot complete because the encryption routine requested is not valid.";
		
		
		// Single paragraph; it explains that some operations are barred at certain RAID levels
		// without naming which.
		public const string JAL_RETCODE_INVALID_RAIDLEVEL = "Error {0} - The operation cannot complete because of the current RAID level of the volume group. Remember that some operations cannot be performed on certain RAID levels because of redundancy or drive requirements.";
		
		
		public const string JAL_RETCODE_INVALID_EXPANSION_LIST = "Error {0} - The operation cannot complete because the number of drives selected is not valid.";
		
		
		// Same four numbered causes as JAL_RETCODE_SOME_SPARES_DEASSIGNED just below; the two
		// differ in their first sentence and in the "Error/Warning" prefix of the second.
		public const string JAL_RETCODE_NO_SPARES_DEASSIGNED = "Error {0} - No hot spare drives were unassigned.\n\nPossible causes include (1) the drives are not hot spares, (2) the hot spares are removed, (3) the hot spares are failed, or (4) the hot spares are In Use (integrated into a volume group). Check these possible causes and then retry the operation.";
		
		
		public const string JAL_RETCODE_SOME_SPARES_DEASSIGNED = "Error/Warning {0} - Not all of the requested hot spare drives were unassigned.\n\nPossible causes include (1) the drives are not hot spares, (2) the hot spares are removed, (3) the hot spares are failed, or (4) the hot spares are In Use (integrated into a volume group). Check these possible causes and then retry the operation.";
		
		
		// The partition messages from here to JAL_RETCODE_PART_NO_HOSTPORTS deal with names,
		// nodes, ports, volumes, LUNs and mappings; several end with advice to close and re-open
		// the dialog box.
		public const string JAL_RETCODE_PART_DUP_ID = "Error {0} - The operation cannot complete because the identifier or name you provided already exists. Please provide another identifier or name and then retry the operation.";
		
		
		public const string JAL_RETCODE_PART_LABEL_INVALID = "Error {0} - The operation cannot complete because the name you provided is not valid. Please provide a non-blank name and then retry the operation.";
		
		
		public const string JAL_RETCODE_PART_NODE_NONEXISTENT = "Error {0} - The operation cannot complete because the host group, host, or host port you have selected no longer exists. The object may have been deleted or modified by a user on another storage management station accessing this storage array.\n\nPlease close and re-open the dialog box to refresh the information.";
		
		
		// States the rule for a host port identifier: it must not be empty and may contain only
		// 0-9 and A-F.
		public const string JAL_RETCODE_PART_PORT_ID_INVALID = "Error {0} - The creation of the host port cannot complete because the host port identifier is not valid. Either the identifier is empty or has characters other than 0-9 and A-F.\n\nPlease enter a valid host port identifier and then retry the operation.";
		
		
		public const string JAL_RETCODE_PART_VOLUME_NONEXISTENT = "Error {0} - The creation of a new volume-to-LUN mapping cannot complete because the volume you have selected no longer exists. The volume may have been deleted or modified by a user on another storage management station accessing this storage array.\n\nPlease close and re-open the dialog box to refresh the information.";
		
		
		public const string JAL_RETCODE_PART_LUN_COLLISION = "Error {0} - The operation cannot complete because the logical unit number (LUN) is already in use.\n\nPlease enter another LUN.";
		
		
		// Single paragraph, with no advice after it.
		public const string JAL_RETCODE_MAX_VOL_MAPPING_EXCEEDED = "Error {0} - The operation cannot complete because the maximum number of mappings has already been defined for this volume. The mapping may have defined by a user on another management station accessing this storage array.";
		
		
		public const string JAL_RETCODE_PART_MAPPING_NONEXISTENT = "Error {0} - The operation cannot complete because the volume-to-LUN mapping you have selected no longer exists. The mapping may have been deleted by a user on another management station accessing this storage array.\n\nPlease close and re-open the dialog box to refresh the information.";
		
		
		public const string JAL_RETCODE_PART_NO_HOSTPORTS = "Error {0} - The operation cannot complete because there are no host ports defined.\n\nPlease define a host port for each host and then retry the operation.";
		
		
		// Reports success while keeping the "Error {0} - " prefix, as JAL_RETCODE_OK does.
		public const string JAL_RETCODE_IMAGE_TRANSFERRED = "Error {0} - The image was successfully transferred.";
		
		
		public const string JAL_RETCODE_FILE_TOO_LARGE = "Error {0} - The download cannot complete because a file is not valid. Replace the file and retry the operation.";
		
		
		// Same text as JAL_RETCODE_INVALID_CHUNKSIZE a few members below.
		public const string JAL_RETCODE_INVALID_OFFSET = "Error {0} - A problem has occurred during the download. Please retry the operation.";
		
		
		public const string JAL_RETCODE_OVERRUN = "Error {0} - The download cannot complete because a file is not valid. Replace the file and retry the operation.";
		
		
		public const string JAL_RETCODE_INVALID_CHUNKSIZE = "Error {0} - A problem has occurred during the download. Please retry the operation.";
		
		
		public const string JAL_RETCODE_INVALID_TOTALSIZE = "Error {0} - The download cannot complete because a file is not valid. Replace the file and retry the operation.";
		
		
		// Names an NVSRAM option as the cause, and refers the user to support rather than to a
		// retry.
		public const string JAL_RETCODE_DOWNLOAD_NOT_PERMITTED = "Error {0} - Unable to perform the requested download because the NVSRAM option to support this download type is disabled. Contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_SPAWN_ERROR = "Error {0} - A resource allocation error (unable to spawn a task) occurred on one of the controllers in the storage array.";
		
		
		// The advice sentence has a run of spaces inside it, which is part of the text and will
		// show as written.
		public const string JAL_RETCODE_VOLTRANSFER_ERROR = "Error {0} - The operation cannot complete because the controller was unable to transfer the volumes to its alternate controller.\n\nPlease check the alternate controller for problems                               and then retry the operation.";
		
		
		public const string JAL_RETCODE_INVALID_DLSTATE = "Error {0} - The operation cannot complete because the controller pair is in Service mode.\n\nPlease set the status of the controller in Service mode to Online and then retry the operation.";
		
		
		public const string JAL_RETCODE_CACHECONFIG_ERROR = "Error {0} - The operation cannot complete because the controller cache synchronization failed. If this message persists, contact your Technical Support Representative.";
		
		
		// A space sits before the "\n\n", so the first paragraph ends with a trailing space.
		public const string JAL_RETCODE_DOWNLOAD_IN_PROGRESS = "Error {0} - The operation cannot complete because a download is in progress. \n\nPlease wait for the download to complete and, if necessary, retry the operation.";
		
		
		public const string JAL_RETCODE_DRIVE_NOT_OPTIMAL = "Error {0} - The operation cannot complete because a drive in the volume group is not optimal.\n\nPlease correct the problem causing the non-optimal drive using the Recovery Guru and then retry the operation.";
		
		
		public const string JAL_RETCODE_DRIVE_REMOVED = "Error {0} - The operation cannot complete because a drive in the volume group is removed. \n\nPlease insert a drive and then retry the operation.";
		
		
		public const string JAL_RETCODE_DUPLICATE_DRIVES = "Error {0} - The operation cannot complete because the selected drive is already part of the volume group.\n\nPlease select another drive and retry the operation.";
		
		
		public const string JAL_RETCODE_NUMDRIVES_ADDITIONAL = "Error {0} - The operation cannot complete because the number of drives selected exceeds the maximum additional drives allowed.\n\nPlease select a smaller number of drives and then retry the operation.";
		
		
		// Lists three numbered causes inline; the third concerns the maximum capacity limit rather
		// than drive count.
		public const string JAL_RETCODE_NUMDRIVES_GROUP = "Error {0} - The operation cannot complete because either (1) the number of drives selected is not valid for the RAID level of the volume group, (2) the number of drives in the volume group is not valid for the proposed RAID level, or (3) the number of drives added will cause the volume group's capacity to exceed the maximum capacity limit allowed.";
		
		
		public const string JAL_RETCODE_DRIVE_TOO_SMALL = "Error {0} - The operation cannot complete because at least one of the drives selected has a capacity that is not large enough to hold the existing data of the volume group. \n\nPlease select another drive and retry the operation.";
		
		
		public const string JAL_RETCODE_CAPACITY_CONSTRAINED = "Error {0} - The operation cannot complete because there is no free capacity or not enough free capacity on the volume group to accommodate the new RAID level.";
		
		
		public const string JAL_RETCODE_MAX_VOLUMES_EXCEEDED = "Error {0} - The operation cannot complete because the maximum number of volumes for this storage array has been reached.";
		
		
		// Same text as JAL_RETCODE_DEFAULT_UTM_COLLISION further down.
		public const string JAL_RETCODE_PART_IS_UTM_LUN = "Error {0} - The operation cannot complete because the logical unit number (LUN) is already in use by the Access Volume.\n\nPlease select another LUN.";
		
		
		// Three paragraphs separated by blank lines, with the "Error/Warning" prefix;
		// JAL_RETCODE_SPARES_SMALL_UNASSIGNED just below has a similar body under the plain
		// "Error" prefix.
		public const string JAL_RETCODE_SOME_SPARES_TOO_SMALL = "Error/Warning {0} - One or more drives were assigned as hot spares. However, some of the drives do not have a capacity large enough to cover all of the drives in the storage array.\n\nIf a drive fails that has a capacity larger than these hot spares drive(s), it will not be covered by these drives.\n\nYou may want to use the appropriate option to unassign the smaller-capacity hot spare drives.";
		
		
		public const string JAL_RETCODE_SPARES_SMALL_UNASSIGNED = "Error {0} - Not all of the requested drives were assigned as hot spares. In addition, one or more drives that were assigned as hot spares do not have a capacity large enough to cover all of the drives in the storage array.\n\nIf a drive fails that has a capacity larger than these hot spares drive(s), it will not be covered by these drives.\n\nYou may want to unassign the smaller-capacity hot spare drives.";
		
		
		// Same text as JAL_RETCODE_TOO_MANY_PARTITIONS near the top; the doubled RETCODE in the
		// name is part of the name and must be written so.
		public const string JAL_RETCODE_RETCODE_TOO_MANY_PARTITIONS = "Error {0} - Cannot create or change a volume-to-LUN mapping because either you have not enabled SANshare Storage Partitioning or the storage array has reached its maximum number of allowable partitions.\n\nSANshare Storage Partitioning is a feature that must be specifically enabled through the user interface. If you have not previously obtained a feature key file for SANshare Storage Partitioning, contact your storage supplier.";
		
		
		// Gives the cancellation time-out as 1 to 2 minutes in the text itself.
		public const string JAL_RETCODE_PARITY_SCAN_IN_PROGRESS = "Error {0} - A redundancy check is already in progress. Either a redundancy check is currently being performed or it was cancelled but the time-out period (1 to 2 minutes) has not been reached. Please wait until the check has completed or timed out and then retry the operation.";
		
		
		// The four INVALID_SAFE_ texts cover the identifier, the key digest, the capability and
		// the version of a feature key file; the first tells the user where to find the feature
		// enable identifier.
		public const string JAL_RETCODE_INVALID_SAFE_ID = "Error {0} - The feature enable identifier contained in the feature key file you have selected does not match the identifier for this storage array.\n\nPlease select another feature key file or obtain a feature key file using the correct identifier. You can determine the feature enable identifier for this storage array by selecting the Summary tab in the Storage Array Profile.";
		
		
		public const string JAL_RETCODE_INVALID_SAFE_KEY = "Error {0} - The feature key file you have selected is not valid. The security (digest) information contained in the file does not match what was expected from the controller.\n\nPlease contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_INVALID_SAFE_CAPABILITY = "Error {0} - The Premium Feature you are attempting to enable with this Feature Key File is not supported on the current configuration of this storage array.\n\nPlease determine the configuration (such as appropriate level of firmware and hardware) necessary to support this feature. Contact your Technical Support Representative if necessary.";
		
		
		public const string JAL_RETCODE_INVALID_SAFE_VERSION = "Error {0} - The feature key file you have selected is not valid. The version information contained in the file does not match what was expected from the controller.\n\nPlease contact your Technical Support Representative.";
		
		
		// Refers to a command parameter by its literal form, Mapping=None.
		public const string JAL_RETCODE_PARTITIONS_DISABLED = "Error {0} - You cannot use the Mapping=None parameter because SANshare Storage Partitioning is disabled or is out-of-compliance.";
		
		
		public const string JAL_RETCODE_DRIVE_DOWNLOAD_FAILED = "Error {0} - A firmware download to a drive failed. Please retry the download operation.";
		
		
		// The two ESM download messages differ: the first is a failed download, the second a
		// firmware mismatch between ESM cards.
		public const string JAL_RETCODE_ESM_DOWNLOAD_FAILED = "Error {0} - A firmware download to an ESM failed. If your storage array is not optimal, please correct any problems using the Recovery Guru and then retry the download operation.";
		
		
		public const string JAL_RETCODE_ESM_PARTIAL_UPDATE = "Error {0} - The firmware versions on the ESM cards do not match. Please retry the download operation.";
		
		
		// Contains escaped double quotes around a script command, which appear as plain quotes in
		// the shown text; it also names NVSRAM offset 0x32 as written in the message.
		public const string JAL_RETCODE_UTM_CONFLICT = "Error {0} - The operation could not complete because the NVSRAM offset 0x32 is attempting to enable a logical unit number (LUN) for an access volume that conflicts with a LUN for a volume that already exists on the storage array.\n\nIf you are downloading a new NVSRAM file, you will need to obtain a new file with the offset set to a LUN that does not conflict. If you are setting this NVSRAM offset using the Script Editor \"set controller nvsramByte\" command, you must choose a different LUN that does not conflict.";
		
		
		public const string JAL_RETCODE_NO_VOLUMES = "Error {0} - The operation cannot complete because a volume must exist to perform the operation.";
		
		
		public const string JAL_RETCODE_AUTH_FAIL_READPASSWORD = "Error {0} - The operation cannot complete because either there is a problem communicating with any of the drives in the storage array or there are currently no drives connected.\n\nPlease correct the problem and then retry the operation.";
		
		
		// Single-sentence limit message with no advice.
		public const string JAL_RETCODE_PART_CRTE_FAIL_TBL_FULL = "Error {0} - The operation cannot complete because the maximum number of host groups, hosts, and host ports have been created for this storage array.";
		
		
		public const string JAL_RETCODE_ATTEMPT_TO_SET_LOCAL = "Error {0} - The operation cannot complete because you are attempting to modify host-dependent values for region ID 0xF1. You must change host-dependent values in one of the host index areas.";
		
		
		// States the valid range in the message: host index 0 to 15.
		public const string JAL_RETCODE_INVALID_HOST_TYPE_INDEX = "Error {0} - The operation cannot complete because the host index must be between 0 and 15.";
		
		
		public const string JAL_RETCODE_FAIL_VOLUME_VISIBLE = "Error {0} - The operation cannot complete because the volume you are trying to map is already accessible by a host group or host in this partition.";
		
		
		public const string JAL_RETCODE_NO_DELETE_UTM_IN_USE = "Error {0} - The operation cannot complete because you are attempting to delete the access volume-to-LUN mapping that you are currently using to communicate with this storage array.";
		
		
		public const string JAL_RETCODE_INVALID_LUN = "Error {0} - The operation cannot complete because the logical unit number (LUN) is not valid.";
		
		
		// The advice asks the user to reuse a LUN already mapped to another access volume.
		public const string JAL_RETCODE_UTM_TOO_MANY_MAPS = "Error {0} - The operation cannot complete because the logical unit number you are attempting to map to this access volume is outside the allowable range.\n\nPlease select one of the logical unit numbers (LUN) that have already been mapped to one of the other access volumes.";
		
		
		// The diagnostics messages from here to JAL_RETCODE_DIAG_UTM_NOT_ENABLED each give one
		// cause in a single sentence; only the first adds advice about the Recovery Guru.
		public const string JAL_RETCODE_DIAG_TIMEOUT = "Error {0} - The diagnostics operation failed because the controller did not respond within the allotted time. The controller has been placed offline. Use the Recovery Guru to recover from the offline controller.";
		
		
		public const string JAL_RETCODE_DIAG_IN_PROGRESS = "Error {0} - The diagnostics request failed because an internal controller or user initiated diagnostics is already in progress.";
		
		
		public const string JAL_RETCODE_DIAG_NO_ALT = "Error {0} - The diagnostics request failed because the operation requires two Online controllers.";
		
		
		public const string JAL_RETCODE_DIAG_ICON_SEND_ERR = "Error {0} - The diagnostics failed because of an ICON communication error between controllers.";
		
		
		public const string JAL_RETCODE_DIAG_INIT_ERR = "Error {0} - The diagnostics request failed because of an internal initialization error.";
		
		
		public const string JAL_RETCODE_DIAG_MODE_ERR = "Error {0} - Diagnostics cannot run because both controllers are not in Online mode.";
		
		
		public const string JAL_RETCODE_DIAG_INVALID_TEST_ID = "Error {0} - The diagnostics request failed because the controller does not support one or more selected diagnostic tests.";
		
		
		public const string JAL_RETCODE_DIAG_DRIVE_ERR = "Error {0} - The diagnostics request failed because the controller was unable to obtain the location (drive number) of the diagnostics data repository.";
		
		
		public const string JAL_RETCODE_DIAG_LOCK_ERR = "Error {0} - The diagnostics request failed because the controller was unable to obtain a mode select lock.";
		
		
		public const string JAL_RETCODE_DIAG_CONFIG_ERR = "Error {0} - The diagnostics request failed because a diagnostic volume cannot be created.";
		
		
		public const string JAL_RETCODE_DIAG_NO_CACHE_MEM = "Error {0} - The diagnostics request failed because there was not enough memory available to run the operation.";
		
		
		public const string JAL_RETCODE_DIAG_NOT_QUIESCED = "Error {0} - The diagnostics request failed because the operation cannot disable data transfer.";
		
		
		public const string JAL_RETCODE_DIAG_UTM_NOT_ENABLED = "Error {0} - The diagnostics request failed because an Access Volume is not defined.";
		
		
		// Contains escaped double quotes around a help topic title, which appear as plain quotes
		// in the shown text.
		public const string JAL_RETCODE_INVALID_MODE_SWITCH = "Error {0} - The controller status change to Service mode failed because the controller has Auto-Volume Transfer mode enabled. For more information about AVT, see \"Learn about Auto-Volume Transfer and Multi-Path Drivers\" in the Learn More section of the online help.";
		
		
		public const string JAL_RETCODE_INVALID_PORTNAME = "Error {0} - The operation cannot complete because the I/O interface specified in the request is not valid (unknown port name).";
		
		
		public const string JAL_RETCODE_DUPLICATE_VOL_MAPPING = "Error {0} - The operation cannot complete because the volume-to-LUN mapping has already been assigned to this storage partition (host group or host). A storage partition cannot have duplicate volume-to-LUN mappings.";
		
		
		// The per-base-volume and per-array snapshot limit messages differ only in their last
		// words.
		public const string JAL_RETCODE_MAX_SNAPS_PER_BASE_EXCEEDED = "Error {0} - The operation cannot complete because the maximum number of snapshot volumes have been created for this base volume.";
		
		
		public const string JAL_RETCODE_MAX_SNAPS_EXCEEDED = "Error {0} - The operation cannot complete because the maximum number of snapshot volumes have been created for this storage array.";
		
		
		// Two numbered reasons inline; the first lists five kinds of volume that cannot be a
		// snapshot base.
		public const string JAL_RETCODE_INVALID_BASEVOL = "Error {0} - The operation cannot complete because of one of the following reasons: (1) you attempted to create a snapshot volume from a snapshot repository volume, another snapshot volume, a mirror repository volume, a secondary volume in a Remote Volume Mirror pair, or a target volume in a Volume Copy pair. (2) the base volume contains unreadable sectors. Check the Recovery Guru for an unreadable sectors problem and follow the recommended procedure.";
		
		
		public const string JAL_RETCODE_SNAP_NOT_AVAILABLE = "Error {0} - The operation cannot complete because the snapshot volume's associated base volume or snapshot repository volume is missing.";
		
		
		public const string JAL_RETCODE_NOT_DISABLED = "Error {0} - The re-create operation cannot complete because the snapshot volume must be in the disabled state.";
		
		
		public const string JAL_RETCODE_SNAPSHOT_FEATURE_DISABLED = "Error {0} - The operation cannot complete because the Snapshot Volume Premium Feature is disabled or unauthorized.";
		
		
		public const string JAL_RETCODE_REPOSITORY_OFFLINE = "Error {0} - The operation cannot complete because the snapshot volume's associated snapshot repository volume is in an offline state.";
		
		
		// Same advice wording as JAL_RETCODE_VOLUME_RECONFIGURING about waiting for the
		// modification to finish.
		public const string JAL_RETCODE_REPOSITORY_RECONFIGURING = "Error {0} - The delete operation cannot complete because the snapshot volume's associated snapshot repository volume is currently performing a modification operation.\n\nPlease wait until the modification completes and then retry the operation. For more information about viewing the status of operations in progress, refer to the online help.";
		
		
		public const string JAL_RETCODE_ROLLBACK_IN_PROGRESS = "Error {0} - The delete operation cannot complete because there is a rollback operation in progress.";
		
		
		public const string JAL_RETCODE_NUM_VOLUMES_GROUP = "Error {0} - The operation cannot complete because the maximum number of volumes has been created on this volume group.";
		
		
		public const string JAL_RETCODE_GHOST_VOLUME = "Error {0} - The operation cannot complete because the volume on which you are attempting to perform the operation is missing. The only action that can be performed on a missing volume is deletion.";
		
		
		public const string JAL_RETCODE_REPOSITORY_MISSING = "Error {0} - The delete operation cannot complete because the snapshot volume's associated snapshot repository volume is missing.";
		
		
		public const string JAL_RETCODE_INVALID_REPOSITORY_LABEL = "Error {0} - The operation cannot complete because the name you provided for the snapshot repository volume already exists. Please provide another name and then retry the operation.";
		
		
		public const string JAL_RETCODE_INVALID_SNAP_LABEL = "Error {0} - The operation cannot complete because the name you provided for the snapshot volume already exists. Please provide another name and then retry the operation.";
		
		
		// States the valid range in the message: 0 to 4.
		public const string JAL_RETCODE_INVALID_ROLLBACK_PRIORITY = "Error {0} - The operation cannot complete because the rollback priority you specified is not between 0 and 4. Please specify a value in this range and then retry the operation.";
		
		
		// States the valid range in the message: 0 to 100.
		public const string JAL_RETCODE_INVALID_WARN_THRESHOLD = "Error {0} - The operation cannot complete because the warning threshold you specified is not between 0 and 100. Please specify a value in this range and then retry the operation.";
		
		
		public const string JAL_RETCODE_CANNOT_MAP_VOLUME = "Error {0} - The operation cannot complete because the volume you specified is a snapshot repository volume. You cannot map a logical unit number (LUN) or host to a snapshot repository volume.";
		
		
		// Lists every kind of volume that cannot be initialized in one long sentence, including
		// copy states Pending, In Progress and Failed.
		public const string JAL_RETCODE_CANNOT_FORMAT_VOLUME = "Error {0} - The initialization operation cannot complete because the volume you specified is either a snapshot volume, a standard volume that has associated snapshot volumes, a repository volume (snapshot or mirror), a mirror volume (primary or secondary), a read-only target volume, or a volume that is a source or a target in a copy operation that is currently Pending, In Progress, or Failed. You cannot initialize these types of volumes.";
		
		
		public const string JAL_RETCODE_DST_NOT_FIBRE = "Error {0} - The operation cannot complete because the drive-side interface is SCSI, not Fibre Channel.";
		
		
		public const string JAL_RETCODE_REPOSITORY_TOO_SMALL = "Error {0} - The operation cannot complete because the capacity you specified for the snapshot repository volume is less than the minimum size required.";
		
		
		// Ends with a space after the period.
		public const string JAL_RETCODE_METADATA_VOL_NONEXISTENT = "Error {0} - The operation cannot complete because the command to create the mirror repository volumes was unsuccessful. Please retry the operation. ";
		
		
		// Disabled and not-activated are separate messages for the mirroring feature: this one and
		// JAL_RETCODE_RVM_FEATURE_DEACTIVATED below.
		public const string JAL_RETCODE_RVM_FEATURE_DISABLED = "Error {0} - The operation cannot complete because the Remote Volume Mirroring premium feature is disabled.";
		
		
		public const string JAL_RETCODE_MIRRORS_PRESENT = "Error {0} - The operation cannot complete because there are mirror volumes (primary or secondary) present on the storage array.";
		
		
		public const string JAL_RETCODE_RVM_FEATURE_DEACTIVATED = "Error {0} - The operation cannot complete because the Remote Volume Mirroring feature has not been activated.";
		
		
		// Local limit; JAL_RETCODE_REMOTE_MAX_MIRRORS_EXCEEDED further down is the same condition
		// on the remote array.
		public const string JAL_RETCODE_MAX_MIRRORS_EXCEEDED = "Error {0} - The operation cannot complete because the maximum number of mirror volumes have been created on the local storage array.";
		
		
		public const string JAL_RETCODE_INVALID_MIRROR_CANDIDATE_VOL = "Error {0} - The operation cannot complete because the selected volume is not a valid candidate for remote volume mirroring.";
		
		
		public const string JAL_RETCODE_INVALID_MIRRORVOL = "Error {0} - The operation cannot complete because the selected volume is not a mirror volume.";
		
		
		// Advises deactivating the mirroring feature before retrying.
		public const string JAL_RETCODE_METADATA_ALREADY_EXISTS = "Error {0} - The operation cannot complete because at least one mirror repository volume exists on the local storage array. Please deactivate the Remote Volume Mirroring feature and then retry the operation.";
		
		
		public const string JAL_RETCODE_METADATA_MISSING = "Error {0} - The operation cannot complete because at least one mirror repository volume is missing.";
		
		
		public const string JAL_RETCODE_METADATA_OFFLINE = "Error {0} - The operation cannot complete because at least one mirror repository volume is offline.";
		
		
		public const string JAL_RETCODE_METADATA_RECONFIGURING = "Error {0} - The operation cannot complete because the volume group containing at least one of the mirror repository volumes is in the process of completing a reconfiguration operation. Please retry the operation.";
		
		
		// Three paragraphs separated by blank lines, the last ending in a space.
		public const string JAL_RETCODE_LOCAL_ROLE_CHANGE_FAILED = "Error {0} - The operation cannot complete because the role of the local volume was unable to be changed.\n\nPlease retry the operation.\n\nIf the operation still cannot complete, please use the Recovery Guru to correct this condition or contact your Technical Support Representative. ";
		
		
		// Holds no placeholder and no "Error" prefix, so filling arguments leaves it unchanged;
		// JAL_RETCODE_LOCAL_ROLE_CHANGE_SUCCESSFUL below is the same in form.
		public const string JAL_RETCODE_REMOTE_ROLE_CHANGE_FAILED = "JAL_RETCODE_REMOTE_ROLE_CHANGE_FAILED ";
		
		
		public const string JAL_RETCODE_LOCAL_ROLE_CHANGE_SUCCESSFUL = "JAL_RETCODE_LOCAL_ROLE_CHANGE_SUCCESSFUL ";
		
		
		// Three placeholders: {0} after "Error", {1} for the remote storage array and {2} for the
		// remote volume; a caller must pass all three or the later ones stay unfilled or raise an
		// error, depending on the formatter.
		public const string JAL_RETCODE_ONLY_LOCAL_MIRROR_DELETED = "Error {0} - The mirror relationship was successfully removed fromsthe local volume, but a communication error preventedsthe mirror relationship from being removed from the associatedsremote volume in the mirrored pair. Please open an ArraysManagement Window for Remote Storage Array {1}, select RemotesVolume {2} and remove the mirror relationship to correct this condition.";
		
		
		public const string JAL_RETCODE_NO_VALID_MIRROR_CANDIDATE = "Error {0} - The operation cannot complete because there are no valid mirror candidate volumes on the remote storage array.";
		
		
		public const string JAL_RETCODE_REMOTE_MAX_MIRRORS_EXCEEDED = "Error {0} - The operation cannot complete because the maximum number of mirror volumes has been created on the remote storage array.";
		
		
		public const string JAL_RETCODE_REMOTE_RVM_FEATURE_DISABLED = "Error {0} - The operation cannot complete because the Remote Volume Mirroring premium feature is disabled on the remote storage array.";
		
		
		public const string JAL_RETCODE_REMOTE_METADATA_VOL_NONEXISTENT = "Error {0} - The operation cannot complete because at least one of the mirror repository volumes is not present on the remote storage array. Please activate the Remote Volume Mirroring feature on the remote storage array and retry the operation. For more information, refer to the online help.";
		
		
		public const string JAL_RETCODE_NOT_REGISTERED = "Error {0} - The operation cannot complete because of an internal error. Please contact your Technical Support Representative. ";
		
		
		public const string JAL_RETCODE_REMOTE_INVALID_CFG_GEN = "Error {0} - The operation cannot complete because the configuration number on the remote storage array is invalid.";
		
		
		// The local and remote role-change messages mirror each other: each names which side was
		// demoted and which side failed to be promoted, and both end with the same Recovery Guru
		// advice.
		public const string JAL_RETCODE_LOCAL_ROLE_CHANGED_NOT_FORCED = "Error {0} - The local primary volume was successfully demoted to a secondary role, but the command to promote the remote secondary volume to a primary role did not complete successfully.\n\nPlease use the Recovery Guru to correct this dual secondary condition.";
		
		
		public const string JAL_RETCODE_REMOTE_ROLE_CHANGED_LOCAL_FAILED = "Error {0} - The remote primary volume was successfully demoted to a secondary role, but the command to promote the local secondary volume to a primary role did not complete successfully.\n\nPlease use the Recovery Guru to correct this dual secondary condition.";
		
		
		public const string JAL_RETCODE_REMOTE_AUTH_FAIL_PASSWORD = "Error {0} - The operation cannot complete because the password authentication failed on the remote storage array.";
		
		
		// Asks for the remote firmware to match the local version before retrying.
		public const string JAL_RETCODE_RVM_VERSION_MISMATCH = "Error {0} - The selected remote storage array does not support the version of Remote Volume Mirroring currently running on the local storage array. Therefore, the operation you were attempting was unsuccessful. Please upgrade the remote storage array's firmware to the same version as the local storage array and retry the operation.";
		
		
		public const string JAL_RETCODE_RVM_REMOTE_ARRAY_ERROR = "Error {0} - The operation cannot complete due to an unknown failure at the remote storage array.\n\nPlease retry the operation at a later time.";
		
		
		// Lists possible causes in the second paragraph, separated from the main sentence by a
		// blank line.
		public const string JAL_RETCODE_RVM_COMMUNICATION_ERROR = "Error {0} - Could not communicate with the remote storage array to complete this request.\n\nPossible causes include network or connection problems, or no power to the storage array. Check these possible causes and then retry the operation.";
		
		
		public const string JAL_RETCODE_MIRROR_VOL_NOT_PRIMARY = "Error {0} - The operation cannot complete because the local volume is not a primary volume.";
		
		
		// Same text as JAL_RETCODE_PRI_NOT_DEMOTEABLE just below; promotion and demotion give the
		// user one message.
		public const string JAL_RETCODE_SEC_NOT_PROMOTEABLE = "Error {0} - The operation cannot complete because the selected volume is not in a synchronized mirror state. Please wait until the mirrored pair is synchronized and then retry the operation.";
		
		
		public const string JAL_RETCODE_PRI_NOT_DEMOTEABLE = "Error {0} - The operation cannot complete because the selected volume is not in a synchronized mirror state. Please wait until the mirrored pair is synchronized and then retry the operation.";
		
		
		public const string JAL_RETCODE_METADATA_CHILD_DELETION = "Error {0} - The operation cannot complete because the selected volume is a mirror repository volume. To delete a mirror repository volume, deactivate the Remote Volume Mirroring premium feature.";
		
		
		public const string JAL_RETCODE_RMTVOL_ORPHAN_DELETION = "Error {0} - The operation cannot complete because the selected volume is in a mirror relationship. Please remove the mirror relationship and then retry the operation.";
		
		
		public const string JAL_RETCODE_RVM_ACTIVATE_DISALLOWED = "Error {0} - The operation cannot complete because the Remote Volume Mirroring premium feature is not supported on this controller platform.";
		
		
		// The advice names the locate-tray option for finding the Tray ID.
		public const string JAL_RETCODE_INVALID_TRAYREF = "Error {0} - The operation cannot complete because the Tray ID number entered is invalid. Please enter a valid Tray ID number and retry the operation. If you are unsure of the Tray ID number, use the option to locate the drive tray. For more information, refer to the online help.";
		
		
		public const string JAL_RETCODE_PARTIAL_DELETION = "Error {0} - The operation cannot complete because a selected volume is the last one belonging to its controller owner and could not be successfully deleted. You must manually delete the volume.";
		
		
		// Same text as JAL_RETCODE_PART_IS_UTM_LUN above.
		public const string JAL_RETCODE_DEFAULT_UTM_COLLISION = "Error {0} - The operation cannot complete because the logical unit number (LUN) is already in use by the Access Volume.\n\nPlease select another LUN.";
		
		
		// Lists the five valid copy priorities by word, matching VOLUME_COPY_PRIORITY_LOWEST
		// through _HIGHEST; it ends with a space.
		public const string JAL_RETCODE_INVALID_COPY_PRIORITY = "Error {0} - The operation cannot complete because the copy priority entered was not valid. Please enter a valid priority and retry the operation. Valid copy priorities include Lowest, Low, Medium, High and Highest. ";
		
		
		public const string JAL_RETCODE_INVALID_VOLUMECOPYREF = "Error {0} - The operation cannot complete because the volumes entered are not a valid copy pair. Please enter a valid copy pair and retry the operation.";
		
		
		public const string JAL_RETCODE_COPY_CHANGE_FAILED = "Error {0} - The attempt to change the parameters of the selected copy pair cannot complete because of an internal controller error. Please retry the operation.";
		
		
		// Gives two numbered remedies depending on whether the copy is Pending/In Progress or
		// Failed.
		public const string JAL_RETCODE_COPY_ACTIVE = "Error {0} - The operation cannot complete because the selected copy pair is currently in a Pending, In Progress, or Failed state. Please (1) wait for the copy operation to complete if it is Pending or In Progress, or (2) use the option to stop the copy pair to clear the Failed state. Then, retry the operation. For more information, refer to the online help.";
		
		
		public const string JAL_RETCODE_COPY_INACTIVE = "Error {0} - The operation cannot complete because the selected copy pair is currently in a Stopped or Completed state. ";
		
		
		// Most copy messages from here to JAL_RETCODE_COPY_START_FAILED end with the same NOTE
		// paragraph about Copy Priority changes after a failed Re-Copy; the note is repeated text
		// in each constant, not shared.
		public const string JAL_RETCODE_COPY_INCOMPATIBLE_SOURCE = "Error {0} - The operation cannot complete because the volume entered is not a valid source volume candidate.\n\nPossible causes include: the volume is a secondary volume in a mirrored pair, a mirror repository volume, a snapshot repository volume, or is a target volume in a copy pair that is currently Pending, In Progress, or Failed.\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed.";
		
		
		// The longest of the copy messages; it lists every kind of volume that cannot be a target,
		// including the case of choosing the same volume as the source.
		public const string JAL_RETCODE_COPY_INCOMPATIBLE_TARGET = "Error {0} - The operation cannot complete because the volume entered is not a valid target volume candidate.\n\nPossible causes include: the volume is a secondary volume in a mirrored pair, a mirror repository volume, a snapshot repository volume, a snapshot volume, a base volume of an active snapshot volume, a source volume in a copy pair that is currently Pending, In Progress, or Failed, or is the same volume that you entered as the source volume for this copy pair.\n\nPlease select a different target volume and then retry the operation.\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed.";
		
		
		public const string JAL_RETCODE_COPY_GHOST_SOURCE = "Error {0} - The operation cannot complete because the source volume entered is missing.\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed.";
		
		
		public const string JAL_RETCODE_COPY_GHOST_TARGET = "Error {0} - The operation cannot complete because the target volume entered is missing.\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed.";
		
		
		// The source and target reference messages have no NOTE paragraph, unlike their
		// neighbours.
		public const string JAL_RETCODE_COPY_INVALID_SOURCE_REF = "Error {0} - The operation cannot complete because the source volume entered does not exist. The source volume may have been deleted by a user on another storage management station accessing this storage array.";
		
		
		public const string JAL_RETCODE_COPY_INVALID_TARGET_REF = "Error {0} - The operation cannot complete because the target volume entered does not exist. The target volume may have been deleted by a user on another storage management station accessing this storage array.";
		
		
		public const string JAL_RETCODE_COPY_INVALID_SOURCE_STATE = "Error {0} - The operation cannot complete because the source volume entered is not in an Optimal or Degraded state.\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed. ";
		
		
		public const string JAL_RETCODE_COPY_INVALID_TARGET_STATE = "Error {0} - The operation cannot complete because the target volume entered is not in an Optimal state.\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed. ";
		
		
		public const string JAL_RETCODE_COPY_SOURCE_RECONFIG = "Error {0} - The operation cannot complete because the source volume entered is currently undergoing a reconfiguration operation. Please wait until the reconfiguration operation completes and then retry the operation.\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed.";
		
		
		public const string JAL_RETCODE_COPY_TARGET_RECONFIG = "Error {0} - The operation cannot complete because the target volume entered is currently undergoing a reconfiguration operation. Please wait until the reconfiguration operation completes and then retry the operation.\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed.";
		
		
		// States the size rule: the target must be of equal or larger capacity than the source.
		public const string JAL_RETCODE_COPY_TARGET_TOO_SMALL = "Error {0} - The operation cannot complete because the target volume must be of equal or larger capacity than the source volume. Please select a different target volume or increase the capacity of the target volume entered and then retry the operation.\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed.";
		
		
		public const string JAL_RETCODE_COPY_TARGET_LIMIT = "Error {0} - The operation cannot complete because the target volume entered is already a target volume for another source volume. Please select a different target volume or use the option to remove the copy pair where this target volume currently resides. Then, retry the operation. For more information, refer to the online help.";
		
		
		public const string JAL_RETCODE_MAX_VOLUME_COPYS_EXCEEDED = "Error {0} - The operation cannot complete because the maximum number of copy pairs have been created for this storage array.";
		
		
		// Contains an escaped double quote after the first paragraph's last sentence, which
		// appears as a plain quote in the shown text.
		public const string JAL_RETCODE_COPY_SOURCE_RESERVATION = "Error {0} - The operation cannot complete because the source volume you selected has a reservation placed on it. Please release the reservation by stopping the application(s) that are accessing this volume and then retry the operation.\"\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed.";
		
		
		public const string JAL_RETCODE_COPY_TARGET_RESERVATION = "Error {0} - The operation cannot complete because the target volume entered has a SCSI-2 or persistent reservation placed on it. Please release the reservation at the host and then retry the operation.\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed.";
		
		
		public const string JAL_RETCODE_COPY_SOURCE_FORMAT = "Error {0} - The operation cannot complete because the source volume entered is currently initializing. Please wait for the initialization to complete and then retry the operation.\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed.";
		
		
		public const string JAL_RETCODE_COPY_TARGET_FORMAT = "Error {0} - The operation cannot complete because the target volume entered is currently initializing. Please wait for the initialization to complete and then retry the operation.\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed.";
		
		
		public const string JAL_RETCODE_COPY_START_FAILED = "Error {0} - The attempt to start the copy operation failed because of an internal controller error. Please retry the operation.\n\nNOTE: If you received this error after attempting a Re-Copy operation, even though the Re-Copy command failed, any changes you made to the Copy Priority as a result of that command were successfully completed.";
		
		
		// The stop message has no NOTE paragraph, unlike JAL_RETCODE_COPY_START_FAILED.
		public const string JAL_RETCODE_COPY_STOP_FAILED = "Error {0} - The attempt to stop the copy operation failed because of an internal controller error. Please retry the operation.";
		
		
		public const string JAL_RETCODE_VOLCOPY_FEATURE_DISABLED = "Error {0} - The operation cannot complete because the Volume Copy premium feature is disabled.";
		
		
		// A single "\n" and a leading space start the second line, so it breaks without a blank
		// line.
		public const string JAL_RETCODE_WRITE_LOCK = "Error {0} - The operation cannot complete because either the volume entered is a read-only target volume or it is a mirror secondary volume.\n Please either (1) use the option to disable read-only on the target volume or (2) use the option to remove the mirror relationship and then retry the operation.";
		
		
		// Three numbered reasons, each its own paragraph, and a closing paragraph that begins with
		// a space.
		public const string JAL_RETCODE_CANNOT_RECONFIGURE = "Error {0} - The reconfiguration operation cannot complete because of one of the following reasons:\n\n(1) The volume contains unreadable sectors. Check the Recovery Guru for an unreadable sectors problem and follow the recommended procedure.\n\n(2) The volume, or another volume that resides in the same volume group, is a source or target volume in a copy pair that is currently in a Pending, In Progress or Failed state. Please either wait for the copy operation to complete if it is Pending or In Progress, or use the option to stop the copy to clear the Failed state.\n\n(3) The volume is a primary or secondary volume in a mirrored pair and the mirror is in an unsynchronized state. Correct the problem causing the unsynchronized mirror using the Recovery Guru.\n\n Once you have corrected the problem with the volume, retry the reconfiguration operation.";
		
		
		// Gives the lockout window and duration, 10 minutes each, in the text.
		public const string JAL_RETCODE_AUTH_FAIL_CONT_LOCKOUT = "Error {0} - The operation cannot complete because the storage array is currently in a locked out mode.\n\nThis mode occurs when too many incorrect passwords have been attempted over a 10-minute interval. This could be a result of an unauthorized attempt to access the storage array. The storage array will remain in the locked out mode for 10 minutes. During the lockout period, any operations that require a password will fail.\n\nPlease wait and then retry the operation.";
		
		
		public const string JAL_RETCODE_PR_RESERVATION_CONFLICT = "Error {0} - The operation cannot complete because the volume has a persistent reservation placed on it. Please release the reservation at the host and then retry the operation.\n\nIf you still have problems, contact your Technical Support Representative. ";
		
		
		public const string JAL_RETCODE_REG_DELETE_FAILED = "Error {0} - The operation cannot complete because a volume registration could not be cleared.\n\nPlease retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		// Two paragraphs: the NVSRAM explanation, then separate advice for the battery-age reset
		// case.
		public const string JAL_RETCODE_BATTERY_NOT_IN_CONFIG = "Error {0} - The operation cannot complete because an NVSRAM configuration setting indicates that batteries should not be part of this storage array. However, if you have batteries in this storage array, contact your Technical Support Representative to fix the NVSRAM setting to match your configuration. \n\nIf you were attempting to reset the battery age, wait until the battery becomes fully charged and then try the operation again.";
		
		
		public const string JAL_RETCODE_BATTERY_MISSING = "Error {0} - The operation cannot complete because the battery was removed.";
		
		
		public const string JAL_RETCODE_NO_CHANNEL = "Error {0} - The operation cannot complete because a cable is improperly connected to the specified drive channel or the drive channel is unavailable. Please specify a different drive channel.";
		
		
		public const string JAL_RETCODE_RVM_OPER_NOT_ALLOWED_ON_SEC = "Error {0} - The operation cannot complete because the selected volume is a secondary volume. Please select a primary volume and then retry the operation.";
		
		
		// States the rule in the text: mirror repository volumes must be RAID 1, 3 or 5.
		public const string JAL_RETCODE_DATA_REDUNDANCY_REQUIRED = "Error {0} - Unable to change the volume group to RAID 0 because it contains the mirror repository volumes. Mirror repository volumes must be either RAID 1, 3, or 5 to ensure data redundancy on these volumes.";
		
		
		public const string JAL_RETCODE_COPY_SOURCE_ZERO_CAPACITY = "Error {0} - The operation cannot complete because the source volume entered is also a primary volume in a mirrored pair, and there is currently an error preventing mirror communication with the remote storage array.\n\n This error may be intermittent. Please retry the operation.\n\n If the operation still cannot complete, please use the Recovery Guru to correct the mirror communication error and then retry the operation.";
		
		
		// The four INV_HOSTLUN_ messages all turn on the same limit, LUNs 0 to 31, applied to
		// defining or moving a mapping, a host type or a host port.
		public const string JAL_RETCODE_INV_HOSTLUN_DEFINE_MAPPING = "Error {0} - The operation cannot complete because you attempted to define a volume-to-LUN mapping with a LUN greater than 31 and at least one host type defined for the selected host/host ports is limited to accessing volumes with LUNs 0 to 31.\n\nPlease retry the operation using LUN 0 to 31.";
		
		
		public const string JAL_RETCODE_INV_HOSTLUN_MOVE_MAPPING = "Error {0} - The operation cannot complete because you attempted to do one of the following operations. (1) change a volume-to-LUN mapping with a LUN greater than 31 and at least one host type defined for the selected host/host ports is limited to accessing volumes with LUNs 0 to 31. (2) move a volume-to-LUN mapping to a host that contains at least one defined host type that is limited to accessing volumes with LUNs 0 to 31.\n\nPlease retry the operation and use LUN 0 to 31 or select a different host.";
		
		
		public const string JAL_RETCODE_INV_HOSTLUN_DEFINE_HOSTTYPE = "Error {0} - The operation cannot complete because you attempted to define or change a host type to one that can only access volumes with LUNs 0 to 31 and there is already at least one volume mapped to the selected host or host port using a LUN greater than 31.\n\nPlease either select a host type that can access LUNs greater than 31 or change the existing volume mappings to LUNs 0 to 31, and then retry the operation.";
		
		
		// Ends with an "IMPORTANT" paragraph whose heading and body are joined by a single "\n".
		public const string JAL_RETCODE_INV_HOSTLUN_MOVE_HOSTPORT = "Error {0} - The operation cannot complete because you attempted to move a host or host port to an existing partition that has at least one volume defined with a LUN greater than 31 and the defined host type is limited to accessing volumes with LUNs 0 to 31.\n\nPlease either change the host type of the host port to one that can access LUNs greater than 31 or change the existing volume mappings for that partition to LUNs 0 to 31, and then retry the operation.\n\nIMPORTANT\nIf you want to change the host type of the host port, you must first change it on the existing host using the Change Host Port option and then move it to the new partition using the Move Mappings option.";
		
		
		public const string JAL_RETCODE_FW_INCOMPATIBLE = "Error {0} - The operation cannot complete because you attempted to download incompatible firmware. Contact your Technical Support Representative for downgrade and compatible firmware support information.";
		
		
		public const string JAL_RETCODE_MIRROR_ALREADY_SUSPENDED = "Error {0} - The operation cannot complete because you attempted to suspend an already suspended mirror.";
		
		
		// The local and remote repository messages differ only in naming the remote array.
		public const string JAL_RETCODE_INSUFF_LOCAL_MIR_REP_RESOURCES = "Error {0} - The operation cannot complete because the existing mirror repositories are not large enough to accomodate more mirrors. Please upgrade the mirror repositories and retry the operation.";
		
		
		public const string JAL_RETCODE_INSUFF_REMT_MIR_REP_RESOURCES = "Error {0} - The operation cannot complete because the remote array's mirror repositories are not large enough to accomodate more mirrors. Please upgrade the remote array's mirror repositories and retry the operation.";
		
		
		public const string JAL_RETCODE_GHOST_HAS_UNREADABLE_SECTORS = "Error {0} - Unable to delete the following missing volumes because they currently have unreadable sectors. You must clear the unreadable sectors on these volumes using the Unreadable Sectors option before deleting them. Contact your technical support representative for assistance.";
		
		
		// The RVM_COMM_STAT_ messages from here to JAL_RETCODE_RVM_COMM_STAT_INV_NUM_SAMPLES_REQD
		// report communication-test results; the first two describe passing tests but keep the
		// "Error {0} - " prefix.
		public const string JAL_RETCODE_RVM_COMM_STAT_RECOVERED_TIMEOUT = "Error {0} - The communication test passed. Some pings timed out, but their retries succeeded.";
		
		
		public const string JAL_RETCODE_RVM_COMM_STAT_RECOVERED_DELAY = "Error {0} - The communication test passed, although some pings had delayed response.";
		
		
		public const string JAL_RETCODE_RVM_COMM_STAT_NOT_READY = "Error {0} - The operation failed because the communication test could not start.";
		
		
		public const string JAL_RETCODE_RVM_COMM_STAT_TIMEOUT = "Error {0} - The operation failed because a command to the remote volume timed out.";
		
		
		public const string JAL_RETCODE_RVM_COMM_STAT_CHANNEL_FAILURE = "Error {0} - The operation failed because the channel to the remote array or volume is failed.";
		
		
		public const string JAL_RETCODE_RVM_COMM_STAT_NETWORK_FAILURE = "Error {0} - The operation failed because the RVM network could not be accessed.";
		
		
		public const string JAL_RETCODE_RVM_COMM_STAT_DEVICE_MISSING = "Error {0} - The operation failed because the remote volume was not found.";
		
		
		public const string JAL_RETCODE_RVM_COMM_STAT_LOGIN_REJECTED = "Error {0} - The operation failed because the remote volume did not permit login.";
		
		
		public const string JAL_RETCODE_RVM_COMM_STAT_LOGIN_FAILURE = "Error {0} - The operation failed because the remote volume login failed.";
		
		
		public const string JAL_RETCODE_RVM_COMM_STAT_INV_NUM_SAMPLES_REQD = "Error {0} - The operation failed because the number of sample times exceeds the maximum.";
		
		
		public const string JAL_RETCODE_RVM_QUIESCENCE_IN_PROGRESS = "Error {0} - The operation failed because a quiescence or suspension is in progress.";
		
		
		// Ends without a period.
		public const string JAL_RETCODE_RVM_INVALID_REMOTEVOL = "Error {0} - The operation failed because the volume reference is not of a RemoteVolume object";
		
		
		public const string JAL_RETCODE_SOD_IN_PROGRESS = "Error {0} - The drive firmware download operation failed because one or both of the controllers are currently performing a start-of-day operation. Please wait until the start-of-day operation completes, and then retry the drive firmware download operation.";
		
		
		public const string JAL_RETCODE_INVALID_DRIVES = "Error {0} - The drive firmware download operation failed because one or more of the drives you selected has a Bypassed or Offline status and is inaccessible. Please make sure the drives you selected do not have a status of Bypassed or Offline, and then retry the operation.";
		
		
		// The nine PDFD_ messages match, word for word and in the same order, the download-set and
		// drive-firmware messages from JAL_RETCODE_INVALID_SETID to JAL_RETCODE_OBSOLETE near the
		// top.
		public const string JAL_RETCODE_PDFD_INVALID_SETID = "Error {0} - The operation cannot complete because a download set identifier was incorrect.";
		
		
		public const string JAL_RETCODE_PDFD_INVALID_SETSIZE = "Error {0} - The operation cannot complete because the number of download sets exceeds the maximum allowed.";
		
		
		public const string JAL_RETCODE_PDFD_MISSING_DATA = "Error {0} - The operation cannot complete because not all the data for all download sets was received.";
		
		
		public const string JAL_RETCODE_PDFD_QUIESCENCE_FAILED = "Error {0} - The operation cannot complete because request to quiesce the system failed. ";
		
		
		public const string JAL_RETCODE_PDFD_VALIDATION_ERROR = "Error {0} - The operation cannot complete because file validation failed.";
		
		
		public const string JAL_RETCODE_PDFD_DOWNLOAD_HALTED = "Error {0} - The operation cannot complete because the drive firmware download was halted by the user.";
		
		
		public const string JAL_RETCODE_PDFD_ALL_FAILED = "Error {0} - The drive firmware download operation failed for all drives.";
		
		
		public const string JAL_RETCODE_PDFD_PARTIAL_OK = "Error {0} - The drive firmware download operation completed. The operation failed for some drives.";
		
		
		public const string JAL_RETCODE_PDFD_OBSOLETE = "Error {0} - This type of drive firmware download operation is no longer supported.";
		
		
		// The advice paragraph follows a blank line after the cause.
		public const string JAL_RETCODE_USM_CLEAR_FAILED = "Error {0} - Unable to clear the unreadable sectors on the drives associated with the selected volumes. There was a problem writing a known data pattern to these drives.\n\nPlease retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_CONTROLLER_IN_SERVICE_MODE = "Error {0} - The operation cannot complete because the controller was placed in Service Mode at the request of a Technical Support Representative. A possible reason for this is that a problem with the storage array required diagnostic tests on this controller.\n\nCheck to make sure the problem has been resolved, and then use the Place Controller Online option. For more information, refer to the online help.";
		
		
		public const string JAL_RETCODE_INVALID_DRIVE = "Error {0} - The volume group could not be created because one or more of the drives specified are not in a valid state to be included in the volume group.";
		
		
		public const string JAL_RETCODE_DATABASE_ERROR = "Error {0} - Unable to save to the database manager.\n\nPlease retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		// Explains that completion time grows with the number of volumes and points to the Event
		// Log for the result.
		public const string JAL_RETCODE_AUTOCFG_INPROGRESS = "Error {0} - An automatic configuration is already in progress. Please wait until the active request finishes before submitting another automatic configuration.\n\nThe time it takes to complete the request depends on the number of volumes being created. A large configuration will take a long time to complete. Check the Event Log to determine the success or failure of the automatic creation.";
		
		
		public const string JAL_RETCODE_UNSUPPORTED_LHA_SATA_ESM = "Error {0} - A firmware download to an ESM failed. The failure occurred because the ESM firmware you were attempting to download is not compatible with the version of controller firmware you have on the storage array.\n\nPlease contact your Technical Support Representative to resolve this problem.";
		
		
		public const string JAL_RETCODE_MIRROR_DEGRADED = "Error {0} - Unable to change the role because the data between the mirrored pair is unsynchronized. Please stop I/Os and then retry the operation.";
		
		
		public const string JAL_RETCODE_PROHIBITED_BY_MDT_RESTRICTIONS = "Error {0} - The Command or option you are attempting to execute is restricted because your storage array contains mixed drive types and the Mixed Drive Types premium feature is not enabled. For procedures about how to correct this condition, refer to the Recovery Guru.";
		
		
		// Takes {1} for the feature name, shown on its own line between blank lines: with code 5
		// and "RAID 6 Volumes" the middle line reads "RAID 6 Volumes".
		// JAL_RETCODE_OPERATION_PRHIBITED_DUE_TO_GOLD_KEY_GENERIC is the form without {1}.
		public const string JAL_RETCODE_OPERATION_PRHIBITED_DUE_TO_GOLD_KEY = "Error {0} - You have selected a key to enable the following premium feature: \n\n{1} \n\n You must enable the Gold Key premium feature on this storage array before you can enable the premium feature listed above.";
		
		
		public const string JAL_RETCODE_OPERATION_PRHIBITED_DUE_TO_GOLD_KEY_GENERIC = "Error {0} - You have selected a key to enable a Gold Key-dependent premium feature. You must enable the Gold Key premium feature on this storage array before you can enable a Gold Key-dependent premium feature.";
		
		
		// The Gold Key and Mixed Drive Types texts below share one layout, naming the feature on
		// its own line and saying no key is needed.
		public const string JAL_RETCODE_SAFE_CONTROLLER_NOT_SUBJECT_TO_GOLD_KEY = "Error {0} - You have selected a key to enable the following premium feature: \n\nGold Key\n\n A feature key is not required to use this feature on this storage array.";
		
		
		public const string JAL_RETCODE_SAFE_MDT_NOT_PREMIUM_FEATURE = "Error {0} - You have selected a key to enable the following premium feature: \n\nMixed Drive Types\n\n A feature key is not required to use this feature on this storage array.";
		
		
		public const string JAL_RETCODE_ALARM_NOT_PRESENT = "Error {0} - No alarm is available for this device.";
		
		
		public const string JAL_RETCODE_DLT_NOT_COMPLETED = "Error {0} - The Discrete Lines diagnostic was unable to complete. Refer to the Recovery Guru and complete the recovery steps for any failed components.";
		
		
		// Begins with "Code {0}" instead of "Error {0}", so it is the one message here with that
		// prefix.
		public const string JAL_RETCODE_DEPENDANCY_ERROR = "Code {0} - You CANNOT safely remove this component at this time. \n\nThere are one or more components that you must service before you service this component. Refer to the Recovery Guru and complete all the appropriate recovery steps for any component in the same enclosure for which the details area shows that the Service Action Allowed = YES.";
		
		
		public const string JAL_RETCODE_CDM_DATABASE_FULL = "Error {0} - The CDM database is full. Free up space in the database and retry the operation.";
		
		
		public const string JAL_RETCODE_REQUIRED_CONDITION_NOT_PRESENT = "Error {0} - The operation cannot complete because the required pre-conditions for this operation were not present. Please verify that all components are in the required state, and then retry the operation.";
		
		
		public const string JAL_RETCODE_DDC_UNAVAIL = "Error {0} - Diagnostic data is not available or has been reset.";
		
		
		public const string JAL_RETCODE_DDC_ILLEGAL_PARAM = "Error {0} - Illegal parameter in diagnostic data capture command.";
		
		
		public const string JAL_RETCODE_INVALID_DDC_TAG = "Error {0} - Invalid diagnostic data capture tag. Retry the operation or manually reset the diagnostic data.";
		
		
		// The pending-host messages from here to JAL_RETCODE_PORT_REMOVED each name the conflict
		// found while configuring a pending host; two advise the Resolve Topology Conflict option.
		public const string JAL_RETCODE_HOSTTYPE_CONFLICT = "Error {0} - A host type (operating system) conflict was detected for a host defined in the storage management software. The reported host type is different than the configured host type. Select the proper host type for the host in the storage management software to correct the error.";
		
		
		public const string JAL_RETCODE_PORT_CONFLICT = "Error {0} - A host port conflict was detected while configuring a pending host. Use the Resolve Topology Conflict option to correct this problem.";
		
		
		public const string JAL_RETCODE_INVALID_HOSTTYPE_STRING = "Error {0} - An invalid host type (operating system) was detected while configuring a pending host. All hosts connected to the storage array must use a supported operating system. You should also make sure that you have downloaded the appropriate version of NVSRAM to both controllers.";
		
		
		public const string JAL_RETCODE_INVALID_PROTOCOL = "Error {0} - An invalid port protocol was detected while configuring a pending host. Correct this error by ensuring that all host ports connected to the storage array are using a supported protocol.";
		
		
		public const string JAL_RETCODE_PORT_REMOVED = "Error {0} - A host port defined in the storage management software was removed from the host. Use the Resolve Topology Conflict option to correct this problem.";
		
		
		public const string JAL_RETCODE_DISABLE_NOT_PERMITTED = "Error {0} - You cannot disable this feature because it is enabled by default on this storage array.";
		
		
		public const string JAL_RETCODE_PROHIBITED_BY_DRIVE_TRAY_LIMIT = "Error {0} - The command or option you are attempting to execute is restricted because your storage array has exceeded the expansion drive tray limit. Refer to the Recovery Guru for procedures to correct this problem.";
		
		
		public const string JAL_RETCODE_INVALID_ESMREF = "Error {0} - An error occurred while trying to communicate with an ESM. Please contact your Technical Support Representative to resolve this problem.";
		
		
		// Ends with a run of spaces after the final period.
		public const string JAL_RETCODE_INVALID_BUNDLE_MIGRATION = "Error {0} - The feature pack you are attempting to enable is not supported by the storage array.\n\nSelect another feature pack key file and try again or contact your technical support representative if necessary.                 ";
		
		
		public const string JAL_RETCODE_INVALID_BUNDLE_KEY = "Error {0} - The feature pack key file you selected is not valid.\n\n Select another feature pack key file and try again or contact your technical support representative if necessary.";
		
		
		// Reports that nothing was done because coverage was already adequate, under the usual
		// "Error {0} - " prefix.
		public const string JAL_RETCODE_NO_SPARES_NEEDED = "Error {0} - The autoAssignHotspares procedure did not assign any hot spares because the array already had adequate hot spare coverage.";
		
		
		public const string JAL_RETCODE_PROHIBITED_BY_FEATURE_BUNDLE_VIOLATION = "Error {0} - An attempt was made to perform an operation that is not allowed under the current feature bundle.";
		
		
		// The authentication and secret messages describe rejected SYMbol procedure requests
		// rather than user actions.
		public const string JAL_RETCODE_INVALID_AUTH_METHOD = "Error {0} - A SYMbol procedure requested the controller to assign an unknown authentication method for a target.";
		
		
		public const string JAL_RETCODE_INVALID_SECRET = "Error {0} - A SYMbol procedure requested the setting of an authentication method secret, but the secret that was passed does not conform to the formatting rules for that type of secret.";
		
		
		public const string JAL_RETCODE_SECRET_ALREADY_IN_USE = "Error {0} - An attempt was made to set an initiator secret to one that was already set for a target, or vice-versa.";
		
		
		public const string JAL_RETCODE_MANUAL_CONFIG_MODE_SET = "Error {0} - An attempt was made to automatically refresh network parameter information, but the configuration method was set for manual update.";
		
		
		public const string JAL_RETCODE_NO_ISCSI_SESSIONS = "Error {0} - The procedure getIscsiSessions was called when there were no active iSCSI sessions.";
		
		
		public const string JAL_RETCODE_INVALID_INTERFACEREF = "Error {0} - An InterfaceRef passed as input to a procedure is invalid.";
		
		
		public const string JAL_RETCODE_INITIATOR_CONFLICT = "Error {0} - The procedure configurePendingHost could not carry out its actions because of iSCSI initiator topology conflicts.";
		
		
		public const string JAL_RETCODE_INITIATOR_REMOVED = "Error {0} - The procedure configurePendingHost could not carry out its actions because the pending host is missing iSCSI initiators compared to the corresponding configured host.";
		
		
		// The VOLUME_GROUP_HAS_ messages and their neighbours down to
		// JAL_RETCODE_VOLUME_GROUP_HAS_FAILED_VOLS each give one reason a volume group state
		// transition was refused.
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_HOTSPARE = "Error {0} - A volume group state transition could not be performed because the group is using a hot spare drive in place of a failed drive.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_RECONFIGURING = "Error {0} - A volume group state transition could not be performed because the group is being reconfigured.";
		
		
		public const string JAL_RETCODE_CONTROLLER_NOT_OPTIMAL = "Error {0} - An attempt was made to quiesce a controller that was not in the optimal state.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_EXPORTED = "Error {0} - A procedure could not complete successfully because a volume group was in the exported state.";
		
		
		public const string JAL_RETCODE_VOLUME_NOT_CONFIGURABLE = "Error {0} - A procedure that configures some aspect of a volume could not be performed because a volume was not in a configurable state.";
		
		
		public const string JAL_RETCODE_INVALID_DRIVE_STATE = "Error {0} - A drive operation cannot be performed because the state of the drive is inappropriate for the requested operation.";
		
		
		public const string JAL_RETCODE_BASEVOL_SIZE_CHANGED = "Error {0} - The recreateSnapshot procedure cannot be performed because certain internal parameters of the snapshot are no longer valid. This condition arises because the base volume was resized between setting up the snapshot and recreating it. Instead of recreating the snapshot, the user should delete the snapshot, then create another one.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_RECONSTRUCTING = "Error {0} - An operation on a volume group is requested, but cannot be carried out because the volume group is undergoing reconstruction.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_UNDERGOING_COPYBACK = "Error {0} - An operation on a volume group is requested, but cannot be carried out because the volume group is undergoing copyback.";
		
		
		// Gives the meaning of not COMPLETE inline: at least one drive absent, unassigned or
		// offline.
		public const string JAL_RETCODE_VOLUME_GROUP_NOT_COMPLETE = "Error {0} - A volume group state transition could not be performed because the group is not in the COMPLETE state, i.e, at least one drive is absent, unassigned, or offline.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_FAILED_DRIVES = "Error {0} - A volume group state transition could not be performed because the group has failed drives.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_NON_OPTIMAL_VOLS = "Error {0} - A volume group state transition could not be performed because the group has non-optimal volumes.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_MIRROR_RELATIONSHIP = "Error {0} - A volume group state transition could not be performed because the group is part of a remote mirror relationship.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_VOLCOPY_RELATIONSHIP = "Error {0} - A volume group state transition could not be performed because the group is part of a volume copy relationship.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_MIRRORING_METADATA = "Error {0} - A volume group state transition could not be performed because the group contains metadata volumes for support of the remote mirroring feature.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_MAPPED_VOLS = "Error {0} - A volume group state transition could not be performed because the group has volumes that are mapped into storage partition.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_RESERVATIONS = "Error {0} - A volume group state transition could not be performed because the group has volumes that have persistent reservations.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_INCOMPATIBLE_DACSTORES = "Error {0} - A volume group state transition could not be performed because the group's drives have incompatible DACSTOREs.";
		
		
		public const string JAL_RETCODE_VOLUME_LIMIT_EXCEEDED = "Error {0} - A volume group state transition could not be performed because it would cause the array volume limit to be exceeded.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_UNKNOWN_RAID_LEVEL = "Error {0} - A volume group state transition could not be performed because the group has a RAID level that is unknown to the firmware.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_UNSUPPORTED_RAID_LEVEL = "Error {0} - A volume group state transition could not be performed because the group has a RAID level that is known to the firmware, but is not supported.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_CLONE_OPPORTUNITY = "Error {0} - A volume group state transition could not be performed because the group has a clone opportunity.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_INSUFFICIENT_DRIVES = "Error {0} - A volume group state transition could not be performed because the group is missing some drives.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_FAILED_VOLS = "Error {0} - A volume group state transition could not be performed because there are failed volumes in the group.";
		
		
		// The RAID 6 messages below separate three cases: firmware without support, support
		// present but disabled, and upgrades not enabled on the controller.
		public const string JAL_RETCODE_PERF_TIER_SAFE_UPGRADE_DISABLED = "Error {0} - The enableFeature procedure did not enable the performance tiering feature because the array feature bundle settings do not allow performance level upgrade via feature key.";
		
		
		public const string JAL_RETCODE_RAID6_FEATURE_UNSUPPORTED = "Error {0} - A RAID-6-related procecure call was performed against firmware that does not support RAID 6.";
		
		
		public const string JAL_RETCODE_RAID6_FEATURE_DISABLED = "Error {0} - A RAID-6-related procedure call was performed against an array that can support RAID 6, but which does not have that feature enabled.";
		
		
		public const string JAL_RETCODE_SAFE_CONTROLLER_NOT_SUBJECT_TO_RAID6 = "Error {0} - An attempt was made to install the RAID 6 feature on a controller where RAID 6 SAFE KEY upgrades are not enabled.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_NOT_CONTINGENT = "Error {0} - An attempt was made to place a volume group in a forced state, but the volume group was not in the contingent state, as required.";
		
		
		// The channel diagnostics messages from here to
		// JAL_RETCODE_CHANNEL_DIAGS_RESULTS_NOT_AVAILABLE each name a procedure by its identifier,
		// such as getChannelDiagnosticsResults.
		public const string JAL_RETCODE_CHANNEL_DIAGS_RUNNING = "Error {0} - An attempt was made to retrieve the results of a drive channel fault isolation diagnost test (using getChannelDiagnosticsResults procedure) before the test completed.";
		
		
		public const string JAL_RETCODE_CHANNEL_DIAGS_RESULTS_PARTIAL = "Error {0} - The diagnostics returned by getChannelDiagnosticsResults are incomplete because the diagnostics terminated prematurely due to timer expiration, cancellation, etc..";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_SNAPSHOT_RELATIONSHIP = "Error {0} - A volume group state transition could not be performed because the group has a non-portable snapshot relationship.";
		
		
		public const string JAL_RETCODE_PROHIBITED_BY_SAFE_VIOLATION = "Error {0} - The requested operation was rejected because the current configuration of the array violates SAFE limitations/compliance.";
		
		
		// The two forced-state messages separate a legacy volume group from one with failed
		// pieces, too few drives or a cloning opportunity.
		public const string JAL_RETCODE_LEGACY_VG = "Error {0} - A volume group could not be transitioned to forced state because it is a legacy volume group.";
		
		
		public const string JAL_RETCODE_VG_NOT_FORCEABLE = "Error {0} - A volume group could not be transitioned to forced state because it has failed pieces, or does not have enough drives, or has an opportunity for cloning.";
		
		
		public const string JAL_RETCODE_CHANNEL_DIAGS_LOCK_ERR = "Error {0} - The drive channel fault isolation diagnostics function could not continue because of inability to acquire a lock.";
		
		
		public const string JAL_RETCODE_CHANNEL_DIAGS_NOT_QUIESCED = "Error {0} - The drive channel fault isolation diagnostics function could not continue because of inability to quiesce I/Os.";
		
		
		public const string JAL_RETCODE_CHANNEL_DIAGS_ALT_COMM_FAILED = "Error {0} - The drive channel fault isolation diagnostics function could not continue because of inability to communicate with the alternate controller.";
		
		
		public const string JAL_RETCODE_CHANNEL_DIAGS_CHAN_SETUP_FAILED = "Error {0} - The drive channel fault isolation diagnostics function could not continue because of inability to prepare the channel for testing.";
		
		
		public const string JAL_RETCODE_CHANNEL_DIAGS_DEVICE_BYPASS_FAILED = "Error {0} - The drive channel fault isolation diagnostics function could not continue because of inability to bypass a device.";
		
		
		public const string JAL_RETCODE_CHANNEL_DIAGS_RESULTS_NOT_AVAILABLE = "Error {0} - A call to getChannelDiagnosticsResults was made, but there are not diagnostics results to report - most likely because startChannelDiagnostics was not called.";
		
		
		public const string JAL_RETCODE_DRIVE_SPIN_UP_ERROR = "Error {0} - A drive in the storage array could not be spun up.";
		
		
		public const string JAL_RETCODE_DRIVE_TYPE_MISMATCH = "Error {0} - A new drive does not match the type of the drive it is replacing.";
		
		
		// Names the node WWN clash between local and remote arrays.
		public const string JAL_RETCODE_LOCAL_REMOTE_ARRAY_HAS_SAME_WWN = "Error {0} - The remote array node WWN and the local array node WWN are the same.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_HAS_INCOMPATIBLE_DRIVE = "Error {0} - A volume group being imported has incompatible drive(s).";
		
		
		// Shortest of the JAL_RETCODE_ texts; apart from the code it adds only "Command failed."
		public const string JAL_RETCODE_DEFAULT = "Error {0} - Command failed.";
		
		
		// Three paragraphs; the last adds a note about rebooting hosts after an access-volume LUN
		// change.
		public const string JAL_RETCODE_SYMBOL_SERVER_UNREACHABLE = "Error {0} - Could not communicate with the storage array to complete this request. \n\nPossible causes include network or connection problems, controller problems, or no power to the Host or storage array. Check these possible causes and then retry the operation.\n\nIf you just changed the logical unit number (LUN) mapping for an access volume, you must reboot the affected Host(s) for the change to take effect.";
		
		
		public const string JAL_RETCODE_INVALID_REFERENCE = "Error {0} - A reference to a component in the storage array is not valid.\n\nPlease exit and restart the storage management software.";
		
		
		public const string JAL_RETCODE_ENCRYPTION_ALGORITHM_ERROR = "Error {0} - Problem with the encryption algorithm associated with the password.\n\nPlease contact your Technical Support Representative.";
		
		
		// Asks for matching management software after a firmware download.
		public const string JAL_RETCODE_MANAGEMENT_CLASS_MISMATCH = "Error {0} - The current Array Management software is not compatible with the controller firmware that was just downloaded.\n\nPlease install the appropriate (matching) version of the Array Management software.";
		
		
		public const string JAL_RETCODE_CLOCKS_OUT_OF_SYNC = "Error {0} - There was a problem communicating with one of the controllers to perform the synchronization.\n\nPlease fix the communication problem and then retry the operation.";
		
		
		// Takes the slot label in {1}, while JAL_RETCODE_CNTLR_B_UNREACHABLE below takes it in
		// {2}; a caller that passes (code, "A", "B") to either gets the right slot, the A text
		// showing "slot A" and the B text "slot B".
		public const string JAL_RETCODE_CNTLR_A_UNREACHABLE = "Error {0} - Could not communicate with the controller in slot {1} to complete this request.\n\n Possible causes include network or connection problems, controller problems, or no power to the host or storage array. Check these possible causes and then retry the operation. If you suspect a controller problem, use the Recovery Guru to resolve the problem.";
		
		
		public const string JAL_RETCODE_CNTLR_B_UNREACHABLE = "Error {0} - Could not communicate with the controller in slot {2} to complete this request.\n\n Possible causes include network or connection problems, controller problems, or no power to the host or storage array. Check these possible causes and then retry the operation. If you suspect a controller problem, use the Recovery Guru to resolve the problem.";
		
		
		// Three paragraphs: the requirement, the advice for out-of-band management and the advice
		// for in-band management.
		public const string JAL_RETCODE_MGMT_PATH_NOT_PROVIDED = "Error {0} - A management connection to all controllers in the storage array must be accessible to complete this operation.\n\nIf you are managing this storage array directly through the Ethernet (out-of-band), a management connection to at least one controller still needs to be defined. Use the Add Storage Array option to define a management connection (IP address or DNS/Network name).\n\nIf you are managing this storage array through the host agent (in-band), verify that all physical paths to the storage array are connected and operational. Then run the hot_add utility on the affected host, and then Refresh or Rescan the Host.";
		
		
		// Same split as the unreachable pair: the A text uses {1} and the B text below uses {2}
		// for the slot.
		public const string JAL_RETCODE_NO_PATH_TO_CNTLR_A = "Error {0} - A management connection to the controller in slot {1} must be defined to complete this operation.\n\nIf you are managing this controller directly through the Ethernet (out-of-band), you must define its management connection (IP address or DNS/Network name) using the Add Storage Array option.\n\n If you are managing this controller through a host agent (in-band), verify that all physical paths to the controller are connected and operational. Then run the hot_add utility on the affected host, and then Refresh or Rescan the Host.";
		
		
		public const string JAL_RETCODE_NO_PATH_TO_CNTLR_B = "Error {0} - A management connection to the controller in slot {2} must be defined to complete this operation.\n\nIf you are managing this controller directly through the Ethernet (out-of-band), you must define its management connection (IP address or DNS/Network name) using the Add Storage Array option.\n\n If you are managing this controller through a host agent (in-band), verify that all physical paths to the controller are connected and operational. Then run the hot_add utility on the affected host, and then Refresh or Rescan the Host.";
		
		
		// Identical to JAL_RETCODE_CLEAR_SA_CFG_TIMEOUT_CNTLR1 near the top;
		// JAL_RETCODE_CLEAR_SA_CFG_TIMEOUT_CNTRL2 below likewise matches the CNTLR2 member.
		public const string JAL_RETCODE_CLEAR_SA_CFG_TIMEOUT_CNTRL1 = "Error {0} - The reset configuration operation may not have completed because the first controller experienced a problem (time-out).\n\nVerify the reset configuration operation was successful by viewing the configuration displayed in the user interface. The configuration should have either no volumes or a small (about 1 MB) volume. If the reset was not successful, retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_CLEAR_SA_CFG_TIMEOUT_CNTRL2 = "Error {0} - The reset configuration operation may not have completed because the second controller experienced a problem (time-out).\n\nVerify the reset configuration operation was successful by viewing the configuration displayed in the user interface. The configuration should have either no volumes or a small (about 1 MB) volume. If the reset was not successful, retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		// Uses both slot placeholders: with (7, "A", "B") it reads "...controller in slot B was
		// successful. However, we could not communicate with the controller in slot A..."; the B
		// variant below swaps {1} and {2}.
		public const string JAL_RETCODE_DOWNLOAD_CNTLR_A_UNREACHABLE = "Error {0} - The download activation operation to the controller in slot {2} was successful. However, we could not communicate with the controller in slot {1} to verify its completion status.\n\nPossible causes include network, connection, or controller problems.\n\nPlease check these possible causes and correct them if necessary. Then, refer to the Controllers tab in the Storage Array Profile to verify that the controller firmware matches. If the firmware versions do not match, retry the operation.";
		
		
		public const string JAL_RETCODE_DOWNLOAD_CNTLR_B_UNREACHABLE = "Error {0} - The download activation operation to the controller in slot {1} was successful. However, we could not communicate with the controller in slot {2} to verify its completion status.\n\nPossible causes include network, connection, or controller problems.\n\nPlease check these possible causes and correct them if necessary. Then, refer to the Controllers tab in the Storage Array Profile to verify that the controller firmware matches. If the firmware versions do not match, retry the operation.";
		
		
		// Uses {2} for the successful slot and {1}, twice, for the one without a management
		// connection; the B variant below swaps them.
		public const string JAL_RETCODE_DOWNLOAD_NO_PATH_TO_CNTLR_A = "Error {0} - The download activation operation to the controller in slot {2} was successful. However, we could not communicate with the controller in slot {1} to verify its completion status because a network management connection to the controller has not been defined.\n\n Please define a management connection to the controller in slot {1} using the Add Storage Array option. Then, refer to the Controllers tab in the Storage Array Profile to verify that the controller firmware matches. If the firmware versions do not match, retry the operation.";
		
		
		// Begins with a space before "Error", so its shown text starts one character later than
		// its A partner.
		public const string JAL_RETCODE_DOWNLOAD_NO_PATH_TO_CNTLR_B = " Error {0} - The download activation operation to the controller in slot {1} was successful. However, we could not communicate with the controller in slot {2} to verify its completion status because a network management connection to the controller has not been defined.\n\n Please define a management connection to the controller in slot {2} using the Add Storage Array option. Then, refer to the Controllers tab in the Storage Array Profile to verify that the controller firmware matches. If the firmware versions do not match, retry the operation.";
		
		
		// The repository and base volume messages each end with Recovery Guru advice after a blank
		// line; the first has an extra space at the start of that advice.
		public const string JAL_RETCODE_REPOSITORY_FAILED = "Error {0} - The operation cannot complete because the snapshot repository volume is failed.\n\n Use the Recovery Guru to resolve the problem.";
		
		
		public const string JAL_RETCODE_BASE_VOLUME_FAILED = "Error {0} - The operation cannot complete because the base volume associated with this snapshot volume is failed.\n\nUse the Recovery Guru to resolve the problem.";
		
		
		public const string JAL_RETCODE_BASE_VOLUME_OFFLINE = "Error {0} - The operation cannot complete because the base volume associated with this snapshot volume is offline.\n\nUse the Recovery Guru to resolve the problem.";
		
		
		public const string JAL_RETCODE_BASE_VOLUME_FORMATTING = "Error {0} - The create snapshot operation cannot complete because a base volume initialization is in progress.\n\nPlease wait until the initialization completes and then retry the operation. For more information about viewing the status of operations in progress, refer to the online help.";
		
		
		// Has no "Error {0} - " prefix and no placeholder, so any code argument passed to it does
		// not appear in the shown text.
		public const string JAL_RETCODE_UNKNOWN_EXCEPTION = "The operation cannot complete because of an unknown exception.\n\nPlease retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		// The timeout messages from here to JAL_RETCODE_ACTIVATE_FIRMWARE_TIMEOUT_CNTLR2 come in
		// CNTLR1/CNTLR2 pairs that differ only in "first" against "second".
		public const string JAL_RETCODE_REBOOT_WAIT_TIMEOUT_CNTLR1 = "Error {0} - The first controller has experienced a problem (time-out) while waiting to reboot.";
		
		
		public const string JAL_RETCODE_REBOOT_WAIT_TIMEOUT_CNTLR2 = "Error {0} - The second controller has experienced a problem (time-out) while waiting to reboot.";
		
		
		public const string JAL_RETCODE_DOWNLOAD_TIMEOUT_CNTLR1 = "Error {0} - The download may not have completed because the first controller in the download sequence has experienced a problem (time-out).\n\nIf you were downloading new NVSRAM, retry the download. If you were downloading new firmware, refer to the Controllers tab in the Storage Array Profile to verify that the controller firmware matches. If the firmware versions do not match, retry the download. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_DOWNLOAD_TIMEOUT_CNTLR2 = "Error {0} - The download may not have completed because the second controller in the download sequence has experienced a problem (time-out).\n\nIf you were downloading new NVSRAM, retry the download. If you were downloading new firmware, refer to the Controllers tab in the Storage Array Profile to verify that the controller firmware matches. If the firmware versions do not match, retry the download. If this message persists, contact your Technical Support Representative.";
		
		
		// The two reset-controller messages use a single "\n" before the advice, not a blank line.
		public const string JAL_RETCODE_RESET_CONTROLLER_TIMEOUT_CNTLR1 = "Error {0} - The Reset Controller operation was unable to establish communication with the first controller in the sequence to verify the reset operation completed successfully. Possible causes include network or connection problems, or a controller initialization error.\nCheck these possible causes and then retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_RESET_CONTROLLER_TIMEOUT_CNTLR2 = "Error {0} - The Reset Controller operation was unable to establish communication with the second controller in the sequence to verify the reset operation completed successfully. Possible causes include network or connection problems, or a controller initialization error.\nCheck these possible causes and then retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_SET_CTLR_OPTIMAL_TIMEOUT_CNTLR1 = "Error {0} - The Place Controller Online operation was unable to establish communication with the first controller in the sequence to verify the operation completed successfully. Possible causes include network or connection problems, or a controller initialization error. Verify that the controller is online. If it is not online, retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_SET_CTLR_OPTIMAL_TIMEOUT_CNTLR2 = "Error {0} - The Place Controller Online operation was unable to establish communication with the second controller in the sequence to verify the operation completed successfully. Possible causes include network or connection problems, or a controller initialization error. Verify that the controller is online. If it is not online, retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_ACTIVATE_FIRMWARE_TIMEOUT_CNTLR1 = "Error {0} - The activate firmware command may not have completed because the first controller in the activate sequence has experienced a problem (time-out).\n\nRefer to the Storage Array Profile to verify that the controller firmware was activated. If the intended firmware did not get activated, retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_ACTIVATE_FIRMWARE_TIMEOUT_CNTLR2 = "Error {0} - The activate firmware command may not have completed because the second controller in the activate sequence has experienced a problem (time-out).\n\nRefer to the Storage Array Profile to verify that the controller firmware was activated. If the intended firmware did not get activated, retry the operation. If this message persists, contact your Technical Support Representative.";
		
		
		public const string JAL_RETCODE_VOLUME_INACCESSIBLE = "Error {0} - An operation cannot be performed because a volume is inaccessible.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_NOT_CONFIGURABLE = "Error {0} - A SYMbol procedure that changes the configuration of a volume group cannot be carried out because the volume group is not in a configurable state.";
		
		
		// Uses single "\n" breaks inside sentences, so the shown text wraps at fixed points.
		public const string JAL_RETCODE_DIAG_WRITE_FAILURE = "Error {0} - Diagnostics Write test failed.\nThe controller has been placed offline. Use the Recovery Guru to\nreplace the faulty controller. For information on write test failures,\nrefer to online Help.";
		
		
		public const string JAL_RETCODE_PARITY_SCAN_FAILED = "Error {0} - Parity Scan Failed.";
		
		
		// Also wraps with single "\n" breaks mid-sentence and names two procedures,
		// getImportDependencies and importVolumeGroup, in the order they must be called.
		public const string JAL_RETCODE_DRIVES_NEED_TO_BE_SPUN_UP = "Error {0} - An attempt was made to import a\nvolume group where the corresponding drives aren’t spun up. To\nspin up the drives, it is necessary to invoke getImportDependencies\nprior to invoking importVolumeGroup.";
		
		
		public const string JAL_RETCODE_NO_NATIVE_SSTOR = "Error {0} - An attempt was made to import or\nexport a volume group when there are no native stable storage drives\non the system.";
		
		
		public const string JAL_RETCODE_INSUFFICIENT_CACHE = "Error {0} - A SYMbol procedure could not be carried out because the firmware could not allocate sufficient cache memory.";
		
		
		public const string JAL_RETCODE_VOLUME_INITIALIZING = "Error {0} - An export of a volume group cannot be performed because a volume in the group is being initialized.";
		
		
		// Ends without a period.
		public const string JAL_RETCODE_DRIVES_DACSTORES_OVERLAP = "Error {0} - A volume/volume-group reconfiguration operation cannot be performed because it involves drives having overlapping DACSTORE regions";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_NOT_ONLINE = "Error {0} - A SYMbol procedure cannot be carried out because a referenced volume group is not online.";
		
		
		// Wraps with single "\n" breaks inside sentences, as the neighbouring import messages do.
		public const string JAL_RETCODE_VOLUME_GROUP_VOLUME_ENCROACHES_ON_DACSTORE = "Error {0} - An attempt was made to import a\nvolume group where the volumes in the volume group are overlapped\nwith the dacstore area of the drives.";
		
		
		public const string JAL_RETCODE_MEDIA_REPAIR_FAILED = "Error {0} - Media error repair failed.";
		
		
		// The partial and total adoption results are separate messages: this one and
		// JAL_RETCODE_NO_DRIVES_ADOPTED below.
		public const string JAL_RETCODE_SOME_DRIVES_ADOPTED = "Error {0} - The adoptAllDrives procedure could adopt some, but not all, eligible drives.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_IMPORT_IN_PROGRESS = "Error {0} - An attempt was made to import a\nvolume group before a previous import has completed.";
		
		
		public const string JAL_RETCODE_LOCKDOWN = "Error {0} - Returned by SYMbol procedures that are non-operational due to a controller lockdown condition.";
		
		
		public const string JAL_RETCODE_INSUFFICIENT_CAPACITY = "Error {0} - A SYMbol procedure cannot be carried because it requires volume, volume group, or free extent capacity in excess of what is available.";
		
		
		public const string JAL_RETCODE_PARITY_REPAIR_FAILED = "Error {0} - Parity Error Repair Failed.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_INACCESSIBLE = "Error {0} - An operation cannot be performed because a volume group is inaccessible.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_NOT_EXIST = "Error {0} - A SYMbol procedure cannot be carried out because a referenced volume group does not exist.";
		
		
		public const string JAL_RETCODE_VOLUME_HAS_ASYNC_MIRROR = "Error {0} - A volume expansion operation cannot be performed because a volume is part of an asynchronous mirror relationship.";
		
		
		public const string JAL_RETCODE_VOLUME_GROUP_STATE_NOT_VALID = "Error {0} - A SYMbol procedure that affects a volume group cannot be carried out because the volume group is not in a valid state for the procedure.";
		
		
		public const string JAL_RETCODE_NO_DRIVES_ADOPTED = "Error {0} - The adoptAllDrives procedure could not adopt any drives.";
		
		
		public const string JAL_RETCODE_RECONFIG_LOG_SPACE_ERROR = "Error {0} - A volume/volume-group reconfiguation operation cannot be performed because there is insufficient space in the reconfiguration log.";
		
		
		// The drive security messages from here to JAL_RETCODE_VOLUME_GROUP_SECURE cover enabling,
		// key decryption, lock key setting and unlocking; two end without a period.
		public const string JAL_RETCODE_DRIVE_SECURITY_ENABLED_FAILED = "Error {0} - The controller cannot enable the security capabilities of the drive.";
		
		
		public const string JAL_RETCODE_INVALID_BLOB = "Error {0} - The key cannot be decrypted with the pass phrase supplied in the lock key blob.";
		
		
		public const string JAL_RETCODE_INVALID_SECURITY = "Error {0} - The operation cannot be completed because the drives are not security-enabled";
		
		
		public const string JAL_RETCODE_LOCKKEY_FAILED = "Error {0} - The setLockKey procedure failed for some drive";
		
		
		public const string JAL_RETCODE_NO_FDE_DRIVES = "Error {0} - The operation cannot be completed because the drives are not security-capable.";
		
		
		public const string JAL_RETCODE_NO_KEY_SET = "Error {0} - A new lock key has not been created.";
		
		
		public const string JAL_RETCODE_NO_LOCKED_DRIVES = "Error {0} - None of the drives in the array are in the security-locked state.";
		
		
		public const string JAL_RETCODE_UNLOCK_FAILED = "Error {0} - None of the security locked drives on the system could be unlocked using the lock key blob.";
		
		
		// Reports a completed action under the "Error {0} - " prefix.
		public const string JAL_RETCODE_VOLUME_GROUP_SECURE = "Error {0} - A secure volume group has been created.";
		
		
		public const string JAL_RETCODE_PROC_UNAVAILABLE = "Error {0} - The command issued to the storage array did not complete because the current controller firmware does not support this function.";
		
		
		// Last of the JAL_RETCODE_ texts.
		public const string JAL_RETCODE_OPERATION_PROHIBITED_BY_HOST_SW = "Error {0} - The operation cannot complete because it is not permitted.";
		
		
		// The location members from here to POWER_SUPPLY_LOCATION_FC6900 hold upper-case SEQUENCE_
		// tokens rather than display text; several different names share one token, such as
		// SEQUENCE_NUMBERS.
		public const string BATTERY_LOCATION_CONTROLLER_PARENT = "SEQUENCE_NONE";
		
		
		// Same token as CHANNEL_PORT_LOCATION_CONTROLLER_DRIVE_SIDE_588X.
		public const string CHANNEL_PORT_LOCATION_ESM = "SEQUENCE_OUT_IN";
		
		
		public const string CHANNEL_PORT_LOCATION_MINI_HUB = "SEQUENCE_NUMBERS";
		
		
		public const string CHANNEL_PORT_LOCATION_HOSTBOARD = "SEQUENCE_NUMBERS";
		
		
		// The 1XXX and 2XXX drive-side tokens are both SEQUENCE_EXPANSION, in line with the _1XXX
		// and _2XXX port members above that all hold "Expansion".
		public const string CHANNEL_PORT_LOCATION_CONTROLLER_DRIVE_SIDE_1XXX = "SEQUENCE_EXPANSION";
		
		
		public const string CHANNEL_PORT_LOCATION_CONTROLLER_DRIVE_SIDE_2XXX = "SEQUENCE_EXPANSION";
		
		
		public const string CHANNEL_PORT_LOCATION_CONTROLLER_DRIVE_SIDE_399X = "SEQUENCE_NUMBERS";
		
		
		// SEQUENCE_OUT_IN here lines up with the _588X port members above, which hold "Out" and
		// "In" in turn.
		public const string CHANNEL_PORT_LOCATION_CONTROLLER_DRIVE_SIDE_588X = "SEQUENCE_OUT_IN";
		
		
		public const string CHANNEL_PORT_LOCATION_CONTROLLER_DRIVE_SIDE_6XXX = "SEQUENCE_NUMBERS";
		
		
		public const string CHANNEL_PORT_LOCATION_CONTROLLER_HOST_SIDE = "SEQUENCE_NUMBERS";
		
		
		// Unlike the other tokens it carries a second field after a comma, "2"; the COMMA member
		// below holds the same separator character.
		public const string ESM_LOCATION_FC6900 = "SEQUENCE_ESM_VERTICAL,2";
		
		
		public const string FAN_LOCATION_MD3000 = "SEQUENCE_LEFT_LEFT_RIGHT_RIGHT";
		
		
		public const string POWER_SUPPLY_LOCATION_FC6900 = "SEQUENCE_TOP_BOTTOM";
		
		
		// Plain "Enabled", equal to VOLUME_COPY_READ_ONLY_ENABLED, SCHEDULE_STATUS_ACTIVE and
		// CG_AUTO_DELETE_PIT_IMAGE_STATUS_ENABLED.
		public const string ENABLED = "Enabled";
		
		
		public const string UNKNOWN = "Unknown";
		
		
		// A single comma with no space, unlike COMMA_SPACE_ARG further down, which starts with ",
		// ".
		public const string COMMA = ",";
		
		
		// Capability labels from here to CAPABILITY_STAGED_DOWNLOAD_STRING; the pool-limit labels
		// are declared in no numeric order, so code that needs them sorted cannot rely on their
		// declared order.
		public const string CAPABILITY_UNKNOWN_STRING = "Capability unknown";
		
		
		public const string CAPABILITY_SHARED_VOLUME_STRING = "Shared volume capability";
		
		
		public const string CAPABILITY_STORAGE_POOLS_TO_4_STRING = "Up to 4 pools capability";
		
		
		public const string CAPABILITY_MIXED_RAIDLEVEL_STRING = "Mixed RAID level capability";
		
		
		public const string CAPABILITY_AUTO_CODE_SYNC_STRING = "Auto code sync";
		
		
		public const string CAPABILITY_AUTO_LUN_TRANSFER_STRING = "Auto LUN transfer";
		
		
		public const string CAPABILITY_SUB_LUNS_ALLOWED_STRING = "Sub LUNs allowed";
		
		
		public const string CAPABILITY_STORAGE_POOLS_TO_512_STRING = "Up to 512 pools capability";
		
		
		public const string CAPABILITY_STORAGE_POOLS_TO_256_STRING = "Up to 256 pools capability";
		
		
		public const string CAPABILITY_STORAGE_POOLS_TO_192_STRING = "Up to 192 pools capability";
		
		
		public const string CAPABILITY_STORAGE_POOLS_TO_96_STRING = "Up to 96 pools capability";
		
		
		public const string CAPABILITY_STORAGE_POOLS_TO_128_STRING = "Up to 128 pools capability";
		
		
		public const string CAPABILITY_STORAGE_POOLS_TO_64_STRING = "Up to 64 pools capability";
		
		
		public const string CAPABILITY_STORAGE_POOLS_TO_32_STRING = "Up to 32 pools capability";
		
		
		public const string CAPABILITY_STORAGE_POOLS_TO_16_STRING = "Up to 16 pools capability";
		
		
		public const string CAPABILITY_STORAGE_POOLS_TO_8_STRING = "Up to 8 pools capability";
		
		
		public const string CAPABILITY_STORAGE_POOLS_TO_2_STRING = "Up to 2 pools capability";
		
		
		public const string CAPABILITY_STORAGE_POOLS_TO_MAX_STRING = "Maximum pools allowed capability";
		
		
		public const string CAPABILITY_SNAPSHOTS_STRING = "Snapshot capability";
		
		
		// Per-volume snapshot limits in doubling steps: 2, 4, 8 and 16.
		public const string CAPABILITY_SNAPSHOTS_PER_VOL_TO_2_STRING = "Up to 2 snapshots per volume";
		
		
		public const string CAPABILITY_SNAPSHOTS_PER_VOL_TO_4_STRING = "Up to 4 snapshots per volume";
		
		
		public const string CAPABILITY_SNAPSHOTS_PER_VOL_TO_8_STRING = "Up to 8 snapshots per volume";
		
		
		public const string CAPABILITY_SNAPSHOTS_PER_VOL_TO_16_STRING = "Up to 16 snapshots per volume";
		
		
		public const string CAPABILITY_VOLUME_COPY_STRING = "Volume copy capability";
		
		
		public const string CAPABILITY_REMOTE_MIRRORING_STRING = "Remote mirroring capability";
		
		
		// Remote mirror limits in doubling steps: 16, 32, 64 and 128.
		public const string CAPABILITY_REMOTE_MIRRORS_TO_16_STRING = "Up to 16 remote mirrors";
		
		
		public const string CAPABILITY_REMOTE_MIRRORS_TO_32_STRING = "Up to 32 remote mirrors";
		
		
		public const string CAPABILITY_REMOTE_MIRRORS_TO_64_STRING = "Up to 64 remote mirrors";
		
		
		public const string CAPABILITY_REMOTE_MIRRORS_TO_128_STRING = "Up to 128 remote mirrors";
		
		
		// The names of this member and CAPABILITY_GOLD_KEY lack the _STRING ending of their
		// neighbours; the values are plain labels like the rest.
		public const string CAPABILITY_MIXED_DRIVE_TYPES = "Mixed drive type capability";
		
		
		public const string CAPABILITY_RAID6_STRING = "RAID 6 capability";
		
		
		public const string CAPABILITY_PERFORMANCE_TIER_STRING = "Performance tier capability";
		
		
		public const string CAPABILITY_GOLD_KEY = "Gold Key capability";
		
		
		public const string CAPABILITY_DRIVE_TRAY_EXPANSION_STRING = "Drive tray expansion capability";
		
		
		public const string CAPABILITY_BUNDLE_MIGRATION_STRING = "Bundle migration capability";
		
		
		public const string CAPABILITY_STAGED_DOWNLOAD_STRING = "Staged firmware download capabilty";
		
		
		// Drive-type labels; the two SUPPORTED_ members below each take one placeholder after a
		// colon and a space, for example "Supported solid state disk: 4".
		public const string PROFILE_ANY = "Any drive type";
		
		
		public const string HARD_DISK_DRIVE = "Hard disk drive";
		
		
		public const string SOLID_STATE_DISK = "Solid state disk";
		
		
		public const string SUPPORTED_SOLID_STATE_DISK = "Supported solid state disk: {0}";
		
		
		public const string SUPPORTED_HARD_DISK_DRIVE = "Supported hard disk drive: {0}";
		
		
		// Asynchronous mirror member states; "Optimal", "Failed", "Stopped" and "Unknown" equal
		// other constants of the same words.
		public const string ASYNC_MIRROR_MEMBER_STATE_FAILED = "Failed";
		
		
		public const string ASYNC_MIRROR_MEMBER_STATE_INCOMPLETE = "Incomplete";
		
		
		public const string ASYNC_MIRROR_MEMBER_STATE_INITIAL_SYNC = "Initial Sync";
		
		
		public const string ASYNC_MIRROR_MEMBER_STATE_OPTIMAL = "Optimal";
		
		
		public const string ASYNC_MIRROR_MEMBER_STATE_STOPPED = "Stopped";
		
		
		public const string ASYNC_MIRROR_MEMBER_STATE_ORPHAN = "Orphan";
		
		
		public const string ASYNC_MIRROR_MEMBER_STATE_UNKNOWN = "Unknown";
		
		
		// Label with no placeholder for the write-consistent asynchronous mode.
		public const string MIRROR_CONSISTENT_NAMING_ASYNC_WRITE_PRESERVE_MODE = "Consistent mirror group";
		
		
		// The two limit names differ only in "Groups allowed" against "mirrors allowed per group".
		public const string FEATURE_ID_TOTAL_NUMBER_OF_ASYNC_MIRROR_GROUPS = "Total Asynchronous Mirror Groups allowed";
		
		
		public const string FEATURE_ID_TOTAL_NUMBER_OF_ASYNC_MIRRORS_PER_GROUP = "Total asynchronous mirrors allowed per group";
		
		
		// Same text as FEATURE_UNIT_MIRRORS further down.
		public const string FEATURE_UNIT_ASYNC_MIRRORS = "mirrored pairs";
		
		
		// Starts with a slash for appending, as in "Enabled" + "/Activated";
		// FEATURE_ACTIVATED_X_OF_Y_USED begins with the same text.
		public const string ACTIVATED = "/Activated";
		
		
		// Status labels for asynchronous mirror groups; "Degraded" equals DEGRADED and "Suspended"
		// equals SUSPENDED.
		public const string AMG_STATUS_DEGRADED = "Degraded";
		
		
		public const string AMG_STATUS_FAILED = "Failed";
		
		
		public const string AMG_STATUS_INITIAL_SYNC = "Initial Sync";
		
		
		public const string AMG_STATUS_OPTIMAL = "Optimal";
		
		
		public const string AMG_STATUS_SUSPENDED = "Suspended";
		
		
		public const string AMG_STATUS_UNKNOWN = "Unknown";
		
		
		// The auto-delete status labels are the plain words "Disabled" and "Enabled".
		public const string CG_AUTO_DELETE_PIT_IMAGE_STATUS_DISABLED = "Disabled";
		
		
		public const string CG_AUTO_DELETE_PIT_IMAGE_STATUS_ENABLED = "Enabled";
		
		
		// Title-cased repository-full policy labels, separate from REPOSITORY_FAIL_SNAPSHOT and
		// REPOSITORY_FAIL_BASE above.
		public const string CG_REPO_FULL_POLICY_FAIL_BASE_WRITES = "Fail Base Volume Writes";
		
		
		public const string CG_REPO_FULL_POLICY_PURGE_PIT = "Purge Snapshot Images";
		
		
		public const string CG_REPO_FULL_POLICY_UNKNOWN = "Unknown";
		
		
		// The CG_STATE_ mixed variants follow a "Mixed - " prefix with the rollback phase; the
		// FAILED_, OPTIMAL_ and PURGED_ rollback members further down use the same pattern with
		// other first words.
		public const string CG_STATE_EMPTY = "Empty";
		
		
		public const string CG_STATE_MIXED_ROLLBACK_IN_PROGRESS = "Mixed - Rollback in Progress";
		
		
		public const string CG_STATE_MIXED = "Mixed";
		
		
		public const string CG_STATE_MIXED_ROLLBACK_PAUSED = "Mixed - Rollback Paused";
		
		
		public const string CG_STATE_MIXED_ROLLBACK_PENDING = "Mixed - Rollback Pending";
		
		
		// Short component labels; DATA_BASE holds the single word "Database".
		public const string DATA_BASE = "Database";
		
		
		// Same text as FEATURE_DEACTIVATED; the slash lets it follow a state word directly.
		public const string DEACTIVATED = "/Deactivated";
		
		
		public const string DEGRADED = "Degraded";
		
		
		// Label for a role clash between the two sides of a mirror.
		public const string DUAL_ROLE_CONFLICT = "Role Conflict";
		
		
		// Ethernet channel numbers 1 to 4 as text, matching the first four host and drive channel
		// numbers digit for digit.
		public const string ETHNET_CHANNEL_NUMBER_1 = "1";
		
		
		public const string ETHNET_CHANNEL_NUMBER_2 = "2";
		
		
		public const string ETHNET_CHANNEL_NUMBER_3 = "3";
		
		
		public const string ETHNET_CHANNEL_NUMBER_4 = "4";
		
		
		public const string FAILED = "Failed";
		
		
		// Failed rollback states follow the "Failed - " prefix; the phase words "Rollback in
		// Progress", "Paused" and "Pending" recur in the OPTIMAL_ and PURGED_ sets.
		public const string FAILED_ROLLBACK_IN_PROGRESS = "Failed - Rollback in Progress";
		
		
		public const string FAILED_ROLLBACK_PAUSED = "Failed - Rollback Paused";
		
		
		public const string FAILED_ROLLBACK_PENDING = "Failed - Rollback Pending";
		
		
		// Starts with a slash for appending, like DEACTIVATED, but names the Fibre Channel part.
		public const string FC_DEACTIVATED = "/Fibre Channel Deactivated";
		
		
		// Leading space and one placeholder in parentheses: with 48 the result is " (48)", meant
		// to follow a feature name.
		public const string FEATURE_DRIVE_SLOT_LIMIT = " ({0})";
		
		
		// Feature names from here to FEATURE_ID_TOTAL_NUMBER_OF_THIN_VOLUMES_PER_ARRAY; the text
		// often differs from the wording of the member name.
		public const string FEATURE_ID_FDE_PROXY_KEY_MANAGEMENT = "Enterprise Security Key Manager";
		
		
		public const string FEATURE_ID_FLASH_READ_CACHE = "SSD Cache";
		
		
		public const string FEATURE_ID_MEMBER_VOLS_PER_PIT_CONSISTENCY_GROUP = "Total volumes allowed per consistency group";
		
		
		public const string FEATURE_ID_PIT_GROUPS_PER_VOLUME = "Total Snapshot Groups allowed per volume";
		
		
		public const string FEATURE_ID_PITS_PER_PIT_GROUP = "Total Snapshot Images allowed per Snapshot Group";
		
		
		public const string FEATURE_ID_PROTECTION_INFORMATION = "Data Assurance";
		
		
		public const string FEATURE_ID_TOTAL_NUMBER_OF_ARVM_MIRRORS_PER_ARRAY = "Asynchronous Mirroring";
		
		
		public const string FEATURE_ID_TOTAL_NUMBER_OF_PIT_CONSISTENCY_GROUPS = "Total consistency groups allowed";
		
		
		public const string FEATURE_ID_TOTAL_NUMBER_OF_PIT_GROUPS = "Total Snapshot Groups allowed";
		
		
		// This and FEATURE_ID_TOTAL_NUMBER_OF_PITS_PER_ARRAY both hold "Snapshot", so the shown
		// text alone does not tell the two limits apart.
		public const string FEATURE_ID_TOTAL_NUMBER_OF_PIT_VIEWS = "Snapshot";
		
		
		public const string FEATURE_ID_TOTAL_NUMBER_OF_PITS_PER_ARRAY = "Snapshot";
		
		
		public const string FEATURE_ID_TOTAL_NUMBER_OF_THIN_VOLUMES_PER_ARRAY = "Thin Provisioning";
		
		
		// Name with its abbreviation in parentheses.
		public const string FEATURE_SOLID_STATE_DRIVE = "Solid State Disk Support (SSDs)";
		
		
		// The "\\" is a C# escape, so the shown text begins with one backslash character, then " -
		// Feature Key required"; the two trial texts below start the same way.
		public const string FEATURE_STATE_KEY_REQUIRED = "\\ - Feature Key required";
		
		
		// A full sentence with a period, unlike the short NONCOMPLIANT label.
		public const string FEATURE_STATE_OUT_OF_COMPLIANCE = "The feature is out of compliance.";
		
		
		public const string FEATURE_STATE_TRIAL_AVAILABLE = "Trial available";
		
		
		// "{0,date,short}" is java.text.MessageFormat syntax for a short date; given to .NET
		// string.Format it throws a FormatException, because the part after the comma there must
		// be a number. The expires form below uses the same placeholder.
		public const string FEATURE_STATE_TRIAL_EXPIRED = "\\ - Trial version expired {0,date,short}";
		
		
		public const string FEATURE_STATE_TRIAL_EXPIRES = "\\ - Trial version expires {0,date,short}";
		
		
		// Unit words for feature limits, meant to follow a count; OBJECTS_VALUE further down joins
		// a count and a unit with a space.
		public const string FEATURE_UNIT_DRIVE_SLOTS = "drive slots";
		
		
		public const string FEATURE_UNIT_MIRRORS = "mirrored pairs";
		
		
		public const string FEATURE_UNIT_PARTITIONS = "partitions";
		
		
		public const string FEATURE_UNIT_PIT_IMAGES = "snapshot images";
		
		
		public const string FEATURE_UNIT_RAID_6_VOLUMES = "volumes";
		
		
		// Marks legacy snapshot volumes with "(legacy)" in the text, unlike
		// FEATURE_UNIT_PIT_IMAGES.
		public const string FEATURE_UNIT_SNAPSHOTS = "snapshot volumes (legacy)";
		
		
		public const string FEATURE_UNIT_SSDS = "SSDs";
		
		
		public const string FEATURE_UNIT_THIN_VOLUMES = "thin volumes";
		
		
		public const string FEATURE_UNIT_VOLUME_COPIES = "copies";
		
		
		// Component label with no placeholder.
		public const string FILE_SYSTEM = "File System";
		
		
		public const string FULL = "Full";
		
		
		// Short label for a bad host type; JAL_RETCODE_INVALID_HOST_TYPE_INDEX gives the valid
		// range 0 to 15.
		public const string INVALID_HOST_TYPE_INDEX = "Invalid Host Type";
		
		
		// Connection type labels; the iSCSI label keeps the lower-case i, unlike
		// ISCSIINTERFACE_NAME.
		public const string MIRROR_CONNECTION_TYPE_FIBRE = "Fibre";
		
		
		public const string MIRROR_CONNECTION_TYPE_ISCSI = "iSCSI";
		
		
		// Abbreviated form of NOT_APPLICABLE.
		public const string NOT_APPLICABLE_SHORT = "N/A";
		
		
		// "Not Available" with a capital A, equal to TOPOLOGY_NOT_AVAILABLE.
		public const string NOT_AVAILABLE = "Not Available";
		
		
		public const string OFFLINE = "Offline";
		
		
		public const string ORPHAN = "Orphan";
		
		
		// Plain state words; the OPTIMAL_ rollback variants below append a rollback phase after "
		// - ".
		public const string OPTIMAL = "Optimal";
		
		
		public const string OPTIMAL_ROLLBACK_IN_PROGRESS = "Optimal - Rollback in Progress";
		
		
		public const string OPTIMAL_ROLLBACK_PAUSED = "Optimal - Rollback Paused";
		
		
		public const string OPTIMAL_ROLLBACK_PENDING = "Optimal - Rollback Pending";
		
		
		public const string OVER_THRESHOLD = "Over Threshold";
		
		
		public const string PAUSED = "Paused";
		
		
		// Creation method labels for snapshot images.
		public const string PIT_CREATION_MANUAL = "Manual";
		
		
		public const string PIT_CREATION_SCHEDULED = "Scheduled";
		
		
		public const string PIT_CREATION_UNKNOWN = "Unknown";
		
		
		// Same text as FEATURE_X_OF_Y_USED: with 2 and 8 the result is " (2 of 8 used)".
		public const string PREMIUM_FEATURE_USED_ALLOWED = " ({0} of {1} used)";
		
		
		// The PURGED_ rollback variants follow the "Purged - " prefix like the FAILED_ and
		// OPTIMAL_ sets.
		public const string PURGED = "Purged";
		
		
		public const string PURGED_ROLLBACK_IN_PROGRESS = "Purged - Rollback in Progress";
		
		
		public const string PURGED_ROLLBACK_PAUSED = "Purged - Rollback Paused";
		
		
		public const string PURGED_ROLLBACK_PENDING = "Purged - Rollback Pending";
		
		
		// READ_ONLY and READ_WRITE equal VIEW_READ_ONLY, VIEW_READ_WRITE,
		// DATABASE_ACCESS_MODE_READ_ONLY and DATABASE_ACCESS_MODE_READ_WRITE.
		public const string READ_ONLY = "Read Only";
		
		
		public const string READ_WRITE = "Read Write";
		
		
		// The active schedule status is shown as "Enabled", not as "Active".
		public const string SCHEDULE_STATUS_ACTIVE = "Enabled";
		
		
		public const string SCHEDULE_STATUS_COMPLETED = "Completed";
		
		
		public const string SCHEDULE_STATUS_DISABLED = "Disabled";
		
		
		// "Not Applicable" here is title-cased, unlike NOT_APPLICABLE, which holds "Not
		// applicable" only in BATTERY_DAYS_LEFT_NOT_APPLICABLE; the NOT_APPLICABLE member holds
		// "Not Applicable" too.
		public const string SCHEDULE_STATUS_NOT_APPLICABLE = "Not Applicable";
		
		
		public const string SCHEDULE_STATUS_UNKNOWN = "Unknown";
		
		
		// The clone snapshot type is shown as "Online Copy"; VOLUME_COPY_TYPE_RESERVED holds the
		// same words inside parentheses.
		public const string SNAPSHOT_TYPE_CLONE = "Online Copy";
		
		
		public const string SNAPSHOT_TYPE_REGULAR = "Regular";
		
		
		// Despite its name, holds "Disabled".
		public const string STOPPED = "Disabled";
		
		
		public const string SUSPENDED = "Suspended";
		
		
		// TYPE_0 to TYPE_3 hold the digits as text.
		public const string TYPE_0 = "0";
		
		
		public const string TYPE_1 = "1";
		
		
		public const string TYPE_2 = "2";
		
		
		public const string TYPE_3 = "3";
		
		
		public const string VIEW_READ_ONLY = "Read Only";
		
		
		public const string VIEW_READ_WRITE = "Read Write";
		
		
		// Component labels with no placeholder.
		public const string VIRTUAL = "Virtual";
		
		
		// Copy type labels; the reserved one carries its reason in parentheses.
		public const string VOLUME_COPY_TYPE_RESERVED = "Reserved (Online Copy)";
		
		
		public const string VOLUME_COPY_TYPE_STANDARD = "Standard";
		
		
		public const string WEB_SERVER = "Web Server";
		
		
		// Singular and plural forms are separate: with 1 the first pair gives "1 minute", with 5
		// "5 minutes". Choosing between them is left to the caller.
		public const string METRIC_MINUTES = "{0} minutes";
		
		
		public const string METRIC_MINUTE = "{0} minute";
		
		
		// Two placeholders, hours then minutes: with 2 and 120 the result is "2 hours (120
		// minutes)"; METRIC_HOUR_MINUTES below gives "1 hour (60 minutes)".
		public const string METRIC_HOURS_MINUTES = "{0} hours ({1} minutes)";
		
		
		public const string METRIC_HOUR_MINUTES = "{0} hour ({1} minutes)";
		
		
		// Day forms: with 1 the singular gives "1 day", with 3 the plural gives "3 days";
		// METRIC_DAYS equals BATTERY_AGE in text.
		public const string METRIC_DAYS = "{0} days";
		
		
		public const string METRIC_DAY = "{0} day";
		
		
		// Disk pool priorities named by word, so no number ordering applies; HIGHEST_PRIORITY to
		// MEDIUM_PRIORITY below hold the same five words under other names.
		public const string DISK_POOL_PRIORITY_HIGHEST = "Highest";
		
		
		public const string DISK_POOL_PRIORITY_HIGH = "High";
		
		
		public const string DISK_POOL_PRIORITY_MEDIUM = "Medium";
		
		
		public const string DISK_POOL_PRIORITY_LOW = "Low";
		
		
		public const string DISK_POOL_PRIORITY_LOWEST = "Lowest";
		
		
		// One placeholder after an underscore: with 1 the result is "Disk_Pool_1".
		public const string DISK_POOL_NAME_FORMAT = "Disk_Pool_{0}";
		
		
		// Two placeholders, capacity then drive count, with no space before the parenthesis: with
		// "1.5 TB" and 2 the result is "1.5 TB(2 Drives)"; the single form below gives "1.5 TB(1
		// Drive)".
		public const string PRESERVATION_CAPACITY_VALUE = "{0}({1} Drives)";
		
		
		public const string PRESERVATION_CAPACITY_VALUE_SINGLE = "{0}({1} Drive)";
		
		
		// Rollback status labels; "In Progress" is title-cased here, unlike
		// VOLUME_COPY_STATUS_IN_PROGRESS.
		public const string ROLLBACK_STATUS_NONE = "None";
		
		
		public const string ROLLBACK_STATUS_IN_PROGRESS = "In Progress";
		
		
		public const string ROLLBACK_STATUS_PENDING = "Pending";
		
		
		public const string ROLLBACK_STATUS_IN_PAUSED = "Paused";
		
		
		// Priority words declared in a different order from DISK_POOL_PRIORITY_*: High, Highest,
		// Low, Lowest, Medium.
		public const string HIGH_PRIORITY = "High";
		
		
		public const string HIGHEST_PRIORITY = "Highest";
		
		
		public const string LOW_PRIORITY = "Low";
		
		
		public const string LOWEST_PRIORITY = "Lowest";
		
		
		public const string MEDIUM_PRIORITY = "Medium";
		
		
		// Location labels for the database; the cache one is shown as "Onboard".
		public const string DBM_LOCATION_DACSTORE_DISKS = "On Disks";
		
		
		public const string DBM_LOCATION_DACSTORE_CACHE = "Onboard";
		
		
		// Database status labels; "Optimal", "Unknown" and "Empty" equal other members of the same
		// words.
		public const string DATABASE_STATUS_OPTIMAL = "Optimal";
		
		
		public const string DATABASE_STATUS_UNKNOWN = "Unknown";
		
		
		public const string DATABASE_STATUS_STALE = "Stale";
		
		
		public const string DATABASE_STATUS_MISMATCH = "Mismatch";
		
		
		public const string DATABASE_STATUS_INVALID = "Invalid";
		
		
		public const string DATABASE_STATUS_FROZEN = "Frozen";
		
		
		public const string DATABASE_STATUS_EMPTY = "Empty";
		
		
		// Access mode labels; three of them equal UNKNOWN, OFFLINE, READ_ONLY and READ_WRITE in
		// text.
		public const string DATABASE_ACCESS_MODE_UNKNOWN = "Unknown";
		
		
		public const string DATABASE_ACCESS_MODE_OFFLINE = "Offline";
		
		
		public const string DATABASE_ACCESS_MODE_READ_ONLY = "Read Only";
		
		
		public const string DATABASE_ACCESS_MODE_READ_WRITE = "Read Write";
		
		
		public const string DATABASE_ACCESS_MODE_RECOVERY_MODE = "Recovery Mode";
		
		
		// Short state labels with no placeholder.
		public const string DRIVE_MISSING = "Missing drive";
		
		
		public const string INITIALIZING = "Initializing";
		
		
		public const string OVER_ALERT_THRESHOLD = "Over alert threshold";
		
		
		public const string FAILED_DRIVE = "Failed drive";
		
		
		// Two placeholders joined by a space: with 12 and FEATURE_UNIT_PIT_IMAGES the result is
		// "12 snapshot images".
		public const string OBJECTS_VALUE = "{0} {1}";
		
		
		// Label with no placeholder.
		public const string MIRRORING_ACTIVATED_LABEL = "Mirroring activated";
		
		
		public const string ALLOWED_LABEL = "ALLOWED_LABEL";
		
		
		// Ends with a colon and no trailing space, unlike TRAY_LABEL and the other prefixes below,
		// which end with ": ".
		public const string USED_LABEL = "Objects used:";
		
		
		// Title-cased "Not Applicable", equal to SCHEDULE_STATUS_NOT_APPLICABLE and different in
		// case from BATTERY_DAYS_LEFT_NOT_APPLICABLE.
		public const string NOT_APPLICABLE = "Not Applicable";
		
		
		// Ends with ": " so a value can follow directly, for example "Tray label: " + "85".
		public const string TRAY_LABEL = "Tray label: ";
		
		
		// One placeholder after a colon and a space: with 2 the result is "Drawer: 2".
		public const string DRAWER_ID = "Drawer: {0}";
		
		
		// Starts with ", " so each formatted piece can follow an earlier one: "3", then ", 4" and
		// ", 5", gives "3, 4, 5".
		public const string COMMA_SPACE_ARG = ", {0}";
		
		
		// Prefix ending in ": "; the slot list can be built after it with COMMA_SPACE_ARG for each
		// slot past the first.
		public const string DRIVE_SLOT_LABEL = "Affected drive slots(s): ";
		
		
		// Both service-action prefixes end with ": " for a value appended after them.
		public const string READY_TO_REMOVE = "Service action (removal) allowed: ";
		
		
		public const string RTR_INDICATOR = "Service action LED on component: ";
		
		
		// Miswire type labels from here to MISWIRE_UNKNOWN_SOURCE, each without a placeholder.
		public const string MISWIRE_LOOP = "Drive Channel Loop Detected";
		
		
		public const string MISWIRE_CROSS = "Drive Channels Cross-Wired";
		
		
		public const string MISWIRE_HOST_TO_DRIVE_CHANNEL = "HBA Connected to Drive Channel";
		
		
		public const string MISWIRE_HOST = "Host channel miswire";
		
		
		public const string MISWIRE_HOST_ADAPTER = "Host adapter miswire";
		
		
		public const string MISWIRE_ESM = "ESM miswire";
		
		
		public const string MISWIRE_TOPOLOGY = "SAS topology";
		
		
		public const string MISWIRE_UNKNOWN = "Miswire unknown";
		
		
		public const string MISWIRE_UNKNOWN_SOURCE = "Miswire unknown source";
		
		
		// Ends with a colon and no trailing space, unlike MISWIRE_TYPE below, which ends with ":
		// ".
		public const string SAS_PORT_REPORTING_MISWIRE = "Port reporting miswire:";
		
		
		public const string MISWIRE_TYPE = "Miswire type: ";
		
		
		// Begins with a space, so it can follow MISWIRE_TYPE or another label without an extra
		// separator.
		public const string MISWIRE_HOST_ADAPTER_TO_END_DEVICE = " Host adapter to end device miswire";
		
		
		// Three placeholders, tray, ESM and port: with 1, "A" and "In" the result is "Drive tray
		// 1, ESM: A, Port: In".
		public const string MISWIRE_SAS_ORIGIN_DRIVE_TRAY = "Drive tray {0}, ESM: {1}, Port: {2}";
		
		
		// Drive-side and host-side forms differ only in "Drive Channel" against "Host Channel":
		// with "A", 2 and 1 the first gives "Controller A, Drive Channel 2, Port: 1".
		public const string MISWIRE_SAS_ORIGIN_CONTROLLER_DRIVE_SIDE = "Controller {0}, Drive Channel {1}, Port: {2}";
		
		
		public const string MISWIRE_SAS_ORIGIN_CONTROLLER_HOST_SIDE = "Controller {0}, Host Channel {1}, Port: {2}";
		
		
		// Port label used in place of a port number for an internal link.
		public const string SAS_FAILED_PORT_INTERNAL = "Internal connection";
		
		
		// Two placeholders after "Controller": with "B" and SAS_FAILED_PORT_INTERNAL the result is
		// "Controller B, Internal connection".
		public const string ORIGIN_SAS_CONTROLLER_ONLY = "Controller {0}, {1}";
		
		
		// Four placeholders each; the ESM and drawer forms differ only in the second label, "ESM:"
		// with a colon against "Drawer" without one.
		public const string ORIGIN_SAS_ESM_INTERNAL_PORT = "Drive tray {0}, ESM: {1}, Channel {2}, {3}";
		
		
		public const string ORIGIN_SAS_DRAWER_INTERNAL_PORT = "Drive tray {0}, Drawer {1}, Channel {2}, {3}";
		
		
		// Holds the text of its own name; the HideFromReflection attribute marks it to be left out
		// of what the IKVM runtime exposes through reflection, and FEATURE_SATA_STR_LEN below is
		// marked the same way.
		[HideFromReflection]
		public const string FEATURE_FC_SAS_STR_LEN = "FEATURE_FC_SAS_STR_LEN";
		
		
		[HideFromReflection]
		public const string FEATURE_SATA_STR_LEN = "FEATURE_SATA_STR_LEN";
	}
}
