/*
 * Collects the fixed numbers of the SYMbol interface: field and buffer widths, inclusive minimum
 * and maximum pairs, chunk limits, default ports and negative or zero sentinel values. Every value
 * is declared twice, once in the nested __Fields class and once on the interface itself, with
 * matching names and values. Because these are C# const fields, their values are copied into each
 * assembly that uses them at compile time, so changing a value only takes effect in callers that
 * are rebuilt.
 */
namespace devmgr.versioned.symbol
{
	public interface SYMbolAPIConstants
	{
		/// <summary>
		/// Each constant in this class repeats one declared on the interface below with the
		/// identical value, so an edit to either copy must be made to the other as well; the IKVM
		/// HideFromJava attribute keeps this class out of the Java-facing view.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public static class __Fields
		{
			public const int AUTH_SYMBOL = -1430533119;
			
			/// <summary>
			/// Several constants here share -1 as their value (CHANNEL_PORT_UNKNOWN,
			/// DIAG_ALL_CHANNELS, SPINDLE_SPEED_UNKNOWN, TRAY_POSITION_UNKNOWN,
			/// HOST_TYPE_INDEX_INVALID and others), so the number alone does not say which meaning
			/// applies; the field it was read from decides.
			/// </summary>
			public const int CHANNEL_PORT_UNKNOWN = -1;
			
			/// <summary>
			/// CONTROLLER_REF_BYTES is 12 while the general REF_BYTES further down is 20, so the
			/// two reference widths are not interchangeable.
			/// </summary>
			public const int CONTROLLER_REF_BYTES = 12;
			
			public const int DDC_NULL_TAG = 0;
			
			public const int DIAG_ALL_CHANNELS = -1;
			
			public const int DIAG_PATTERN_SIZE = 64;
			
			public const int FW_VERSION_WILDCARD = 255;
			
			public const int HOST_PORT_NAME_BYTES = 8;
			
			/// <summary>
			/// Address widths in bytes: IPv4 is 4 (32 bits), IPv6 is 16 (128 bits), MAC is 6 (48
			/// bits), and NUMBER_OUI_BYTES is 3, half the MAC width.
			/// </summary>
			public const int IPV4_ADDRESS_BYTES = 4;
			
			public const int IPV6_ADDRESS_BYTES = 16;
			
			public const int ISCSI_ALIAS_BYTES = 255;
			
			public const int ISCSI_DEFAULT_TCP_LISTEN_PORT = 3260;
			
			public const int ISCSI_ISID_BYTES = 6;
			
			public const int ISCSI_NAME_BYTES = 223;
			
			public const int ISNS_SERVER_DEFAULT_TCP_LISTEN_PORT = 3205;
			
			public const int MAC_ADDRESS_BYTES = 6;
			
			public const int PIT_AUTO_DELETE_DISABLED = 0;
			
			public const string MANAGEMENT_CLASS = "devmgr.v1120api10.Manager";
			
			public const int MAX_ALLOWED_CTRL_TRAY_ID_NUMBER = 99;
			
			public const int MAX_CHANNELS = 6;
			
			public const int MAX_CONFIGURABLE_TRAY_ID = 99;
			
			/// <summary>
			/// 131072 is 2^17 and MAX_FW_CHUNK 32768 is 2^15, so one DDC chunk equals four firmware
			/// chunks; MAX_DEBUG_INFO_CHUNK_SIZE 5767168 works out to 5.5 × 1048576.
			/// </summary>
			public const int MAX_DDC_CHUNK = 131072;
			
			public const int MAX_DEBUG_INFO_CHUNK_SIZE = 5767168;
			
			public const int MAX_ETHERNET_JUMBO_PAYLOAD_SIZE = 9000;
			
			public const int MAX_ETHERNET_STANDARD_PAYLOAD_SIZE = 1500;
			
			public const int MAX_FIBRE_INTERFACES = 2;
			
			public const int MAX_FW_CHUNK = 32768;
			
			public const int MAX_FW_PREFIX_LENGTH = 15;
			
			/// <summary>
			/// The selectable iSCSI TCP ports run from MIN_ISCSI_SELECTABLE_TCP_PORT 49152 up to
			/// 65535 inclusive. That is the IANA dynamic and private range, 16384 port numbers in
			/// all.
			/// </summary>
			public const int MAX_ISCSI_SELECTABLE_TCP_PORT = 65535;
			
			public const int MAX_OUTBOUND_PACKET_PRIORITY = 7;
			
			public const int MAX_PARENT_DEPTH = 5;
			
			public const int MAX_SA_TRAYS = 64;
			
			public const int MAX_SNAPSHOT_COLLECTION_SIZE = 64;
			
			public const int MAX_TEST_ID = 3;
			
			public const int MAX_TEST_RESULTS = 18;
			
			/// <summary>
			/// VLAN IDs run from MIN_VLAN_ID 1 up to 4094 inclusive. This leaves out 0 and 4095,
			/// the two values of the 12-bit IEEE 802.1Q field that are reserved.
			/// </summary>
			public const int MAX_VLAN_ID = 4094;
			
			public const int MCR_MAX_RECORD_NUM = 1023;
			
			public const int MCR_MAX_XFER_COUNT = 128;
			
			public const int MCR_TOTAL_GROUP_COUNT = 6;
			
			public const int MEL_MAX_COMP_LOCATION_SIZE = 60;
			
			public const int MEL_MAX_XFER_COUNT = 64;
			
			public const int MIN_ALLOWED_CTRL_TRAY_ID_NUMBER = 0;
			
			public const int MIN_CONFIGURABLE_TRAY_ID = 0;
			
			public const int MIN_ISCSI_SELECTABLE_TCP_PORT = 49152;
			
			public const int MIN_OUTBOUND_PACKET_PRIORITY = 1;
			
			public const int MIN_VLAN_ID = 1;
			
			public const int MIN_VOLUME_SIZE = 0;
			
			public const int NUMBER_OF_ALGORITHMS = 6;
			
			public const int NUMBER_OUI_BYTES = 3;
			
			public const int NVSRAM_VERSION_LENGTH = 17;
			
			public const int PARITY_CHK_INTERRUPTED = -5;
			
			public const int PARITY_CHK_IOERROR = -3;
			
			public const int PARITY_CHK_MISMATCH = -2;
			
			public const int PARITY_CHK_NOTRUNNING = -4;
			
			public const int PARITY_CHK_SUCCESSFUL = -1;
			
			public const int PASSWD_MAX_BYTES = 60;
			
			public const int PASSWD_MAX_CHARS = 30;
			
			public const int PORT = 2463;
			
			public const int REF_BYTES = 20;
			
			public const int RVM_MAX_SAMPLE_TIMES = 256;
			
			public const int SAS_ADDRESS_BYTES = 8;
			
			public const int SPINDLE_SPEED_UNKNOWN = -1;
			
			public const int SYSLOG_DEFAULT_UDP_PORT = 514;
			
			public const int TRAY_ATTR_ASSET_TAG_MAX_LENGTH = 10;
			
			public const int TRAY_ATTR_CHASSIS_NAME_MAX_LENGTH = 32;
			
			public const int TRAY_ATTR_SERVICE_TAG_MAX_LENGTH = 10;
			
			public const int TRAY_POSITION_UNKNOWN = -1;
			
			public const int UAL_MAX_BYTES = 60;
			
			public const int UAL_MAX_CHARS = 30;
			
			public const int VERSION_BYTES = 4;
			
			public const int VERSION_CONTROLLER_STRUCT = 68;
			
			public const int VERSION_TRAY_POSITION_STRUCT = 2;
			
			public const int HOST_TYPE_INDEX_INVALID = -1;
			
			public const int IB_HOST_PORT_NAME_BYTES = 16;
			
			public const int PERCENT_COMPLETE_OP_NOT_RUNNING = -1;
			
			public const int TIME_TO_COMPLETION_UNKNOWN = -1;
			
			public const int TZ_ID_LENGTH = 40;
			
			public const int DPL_CORE_DUMP_NULL_TAG = 0;
			
			public const int DISK_POOL_USE_DEFAULTS = 65535;
			
			public const int ARVM_MANUAL_SYNC_INTERVAL = 0;
			
			public const int ARVM_NO_RECOVERY_POINT_TIMESTAMP = 0;
			
			public const int ARVM_RECOVERY_POINT_AGE_THRESHOLD_NONE = 0;
			
			public const int ARVM_SYNC_COMPLETION_TIME_THRESHOLD_NONE = 0;
			
			public const int ARVM_CONNECTIVITY_TEST_NO_TIMEOUT = -1;
			
			public const int PERCENT_COMPLETE_UNKNOWN = -3;
			
			public const int REPOSITORY_UTILIZATION_UNKNOWN = -1;
			
			public const int ARVM_STATISTICS_SAMPLE_LIST_NO_LIMIT = 0;
			
			public const int IOC_DUMP_NULL_TAG = 0;
			
			public const int TLV_OCTETS = 255;
			
			public const int TLV_MAX_PROTOCOL_ENTRIES = 8;
		}
		
		public const int AUTH_SYMBOL = -1430533119;
		
		public const int CHANNEL_PORT_UNKNOWN = -1;
		
		public const int CONTROLLER_REF_BYTES = 12;
		
		public const int DDC_NULL_TAG = 0;
		
		public const int DIAG_ALL_CHANNELS = -1;
		
		public const int DIAG_PATTERN_SIZE = 64;
		
		/// <summary>
		/// 255 is also the value of ISCSI_ALIAS_BYTES and TLV_OCTETS, and it is the largest number
		/// one unsigned byte can hold.
		/// </summary>
		public const int FW_VERSION_WILDCARD = 255;
		
		public const int HOST_PORT_NAME_BYTES = 8;
		
		public const int IPV4_ADDRESS_BYTES = 4;
		
		public const int IPV6_ADDRESS_BYTES = 16;
		
		public const int ISCSI_ALIAS_BYTES = 255;
		
		public const int ISCSI_DEFAULT_TCP_LISTEN_PORT = 3260;
		
		public const int ISCSI_ISID_BYTES = 6;
		
		public const int ISCSI_NAME_BYTES = 223;
		
		public const int ISNS_SERVER_DEFAULT_TCP_LISTEN_PORT = 3205;
		
		public const int MAC_ADDRESS_BYTES = 6;
		
		public const int PIT_AUTO_DELETE_DISABLED = 0;
		
		public const string MANAGEMENT_CLASS = "devmgr.v1120api10.Manager";
		
		/// <summary>
		/// Both tray ID pairs, MIN/MAX_ALLOWED_CTRL_TRAY_ID_NUMBER and
		/// MIN/MAX_CONFIGURABLE_TRAY_ID, bound IDs to 0 through 99 inclusive, which gives 100
		/// values.
		/// </summary>
		public const int MAX_ALLOWED_CTRL_TRAY_ID_NUMBER = 99;
		
		public const int MAX_CHANNELS = 6;
		
		public const int MAX_CONFIGURABLE_TRAY_ID = 99;
		
		public const int MAX_DDC_CHUNK = 131072;
		
		public const int MAX_DEBUG_INFO_CHUNK_SIZE = 5767168;
		
		/// <summary>
		/// A payload larger than 1500 but no more than 9000 fits only under the jumbo limit.
		/// </summary>
		public const int MAX_ETHERNET_JUMBO_PAYLOAD_SIZE = 9000;
		
		public const int MAX_ETHERNET_STANDARD_PAYLOAD_SIZE = 1500;
		
		public const int MAX_FIBRE_INTERFACES = 2;
		
		public const int MAX_FW_CHUNK = 32768;
		
		public const int MAX_FW_PREFIX_LENGTH = 15;
		
		public const int MAX_ISCSI_SELECTABLE_TCP_PORT = 65535;
		
		/// <summary>
		/// Outbound packet priority is bounded to 1 through 7 inclusive, so 0 lies outside the
		/// allowed range.
		/// </summary>
		public const int MAX_OUTBOUND_PACKET_PRIORITY = 7;
		
		public const int MAX_PARENT_DEPTH = 5;
		
		public const int MAX_SA_TRAYS = 64;
		
		public const int MAX_SNAPSHOT_COLLECTION_SIZE = 64;
		
		public const int MAX_TEST_ID = 3;
		
		public const int MAX_TEST_RESULTS = 18;
		
		public const int MAX_VLAN_ID = 4094;
		
		public const int MCR_MAX_RECORD_NUM = 1023;
		
		public const int MCR_MAX_XFER_COUNT = 128;
		
		public const int MCR_TOTAL_GROUP_COUNT = 6;
		
		public const int MEL_MAX_COMP_LOCATION_SIZE = 60;
		
		public const int MEL_MAX_XFER_COUNT = 64;
		
		public const int MIN_ALLOWED_CTRL_TRAY_ID_NUMBER = 0;
		
		public const int MIN_CONFIGURABLE_TRAY_ID = 0;
		
		public const int MIN_ISCSI_SELECTABLE_TCP_PORT = 49152;
		
		public const int MIN_OUTBOUND_PACKET_PRIORITY = 1;
		
		public const int MIN_VLAN_ID = 1;
		
		public const int MIN_VOLUME_SIZE = 0;
		
		public const int NUMBER_OF_ALGORITHMS = 6;
		
		public const int NUMBER_OUI_BYTES = 3;
		
		public const int NVSRAM_VERSION_LENGTH = 17;
		
		/// <summary>
		/// Parity check results use the distinct negatives -1 through -5, so -1 means success here,
		/// while the same -1 means unknown or not running in other fields.
		/// </summary>
		public const int PARITY_CHK_INTERRUPTED = -5;
		
		public const int PARITY_CHK_IOERROR = -3;
		
		public const int PARITY_CHK_MISMATCH = -2;
		
		public const int PARITY_CHK_NOTRUNNING = -4;
		
		public const int PARITY_CHK_SUCCESSFUL = -1;
		
		/// <summary>
		/// The byte limits are twice the character limits (60 against 30 for passwords, and the
		/// same for UAL), which allows two bytes per character at the maximum length.
		/// </summary>
		public const int PASSWD_MAX_BYTES = 60;
		
		public const int PASSWD_MAX_CHARS = 30;
		
		public const int PORT = 2463;
		
		public const int REF_BYTES = 20;
		
		public const int RVM_MAX_SAMPLE_TIMES = 256;
		
		public const int SAS_ADDRESS_BYTES = 8;
		
		public const int SPINDLE_SPEED_UNKNOWN = -1;
		
		public const int SYSLOG_DEFAULT_UDP_PORT = 514;
		
		public const int TRAY_ATTR_ASSET_TAG_MAX_LENGTH = 10;
		
		public const int TRAY_ATTR_CHASSIS_NAME_MAX_LENGTH = 32;
		
		public const int TRAY_ATTR_SERVICE_TAG_MAX_LENGTH = 10;
		
		public const int TRAY_POSITION_UNKNOWN = -1;
		
		public const int UAL_MAX_BYTES = 60;
		
		public const int UAL_MAX_CHARS = 30;
		
		public const int VERSION_BYTES = 4;
		
		public const int VERSION_CONTROLLER_STRUCT = 68;
		
		public const int VERSION_TRAY_POSITION_STRUCT = 2;
		
		public const int HOST_TYPE_INDEX_INVALID = -1;
		
		public const int IB_HOST_PORT_NAME_BYTES = 16;
		
		/// <summary>
		/// Two progress sentinels differ: -1 when the operation is not running and -3 when progress
		/// is unknown, and neither falls in the 0 to 100 range of a real percentage.
		/// </summary>
		public const int PERCENT_COMPLETE_OP_NOT_RUNNING = -1;
		
		public const int TIME_TO_COMPLETION_UNKNOWN = -1;
		
		public const int TZ_ID_LENGTH = 40;
		
		public const int DPL_CORE_DUMP_NULL_TAG = 0;
		
		/// <summary>
		/// 65535 is the largest unsigned 16-bit value and equals MAX_ISCSI_SELECTABLE_TCP_PORT.
		/// </summary>
		public const int DISK_POOL_USE_DEFAULTS = 65535;
		
		/// <summary>
		/// Zero is the manual, none or no-limit marker for these ARVM settings and the null tag for
		/// DDC, DPL core dump and IOC dump, so a zero in those fields reads as the marker rather
		/// than as a real interval, threshold or tag.
		/// </summary>
		public const int ARVM_MANUAL_SYNC_INTERVAL = 0;
		
		public const int ARVM_NO_RECOVERY_POINT_TIMESTAMP = 0;
		
		public const int ARVM_RECOVERY_POINT_AGE_THRESHOLD_NONE = 0;
		
		public const int ARVM_SYNC_COMPLETION_TIME_THRESHOLD_NONE = 0;
		
		public const int ARVM_CONNECTIVITY_TEST_NO_TIMEOUT = -1;
		
		public const int PERCENT_COMPLETE_UNKNOWN = -3;
		
		public const int REPOSITORY_UTILIZATION_UNKNOWN = -1;
		
		public const int ARVM_STATISTICS_SAMPLE_LIST_NO_LIMIT = 0;
		
		public const int IOC_DUMP_NULL_TAG = 0;
		
		/// <summary>
		/// TLV_OCTETS shares its value of 255 with FW_VERSION_WILDCARD, and
		/// TLV_MAX_PROTOCOL_ENTRIES allows at most 8 protocol entries.
		/// </summary>
		public const int TLV_OCTETS = 255;
		
		public const int TLV_MAX_PROTOCOL_ENTRIES = 8;
	}
}
