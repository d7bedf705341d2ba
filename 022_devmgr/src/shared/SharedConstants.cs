/*
 * Holds the shared names used to build file and directory paths: monitor and support-data folders,
 * AutoSupport (ASUP) folders, bundle prefixes, config file names, lock and properties file names,
 * and file extensions. The interface itself declares every value, and the nested __Fields class
 * repeats each one. Both copies are kept as separate literals, so a value changed in one place
 * must be changed in the other.
 */
using System;
using IKVM.Attributes;

namespace devmgr.shared
{
	using Comparable = java.lang.Comparable;

	[Implements(new string[] { "java.lang.Comparable" })]
	[Signature("Ljava/lang/Object;Ljava/lang/Comparable<Ldevmgr/shared/SharedConstants;>;")]
	public interface SharedConstants : Comparable
	{
		// Second copy of every interface member: the const entries are independent literals, and
		// only the three readonly paths are tied to the interface, through the static constructor
		// below.
		[HideFromJava]
		public static class __Fields
		{
			public const string MONITOR_FILE_NAME = "PMServer.properties";

			public const string MONITOR_DIR = "monitor";

			public const string SUPPORTDATA_DIR = "supportdata";

			public const string ASUP_DRAFTS_DIR = "draft";

			public const string ASUP_PENDING_DIR = "pending";

			public const string ASUP_DELIVERED_DIR = "delivered";

			public const string ASUP_FULLCSB_DIR = "full-csb";

			public const string ASUP_TRASH_DIR = "trash";

			/// <summary>
			/// Includes the leading dot, so it can be appended straight to a base name, as in
			/// "name" + ".full" giving "name.full"; DOT_SEVENZ follows the same form.
			/// </summary>
			public const string ASUP_FULLCSB_EXTN = ".full";

			/// <summary>
			/// Every specific bundle prefix below begins with this one, so a startsWith test on
			/// "BUNDLE." matches all five kinds: Basic, Event, Daily, Weekly and Complete.
			/// </summary>
			public const string ASUP_BUNDLE_PREFIX = "BUNDLE.";

			public const string ASUP_BUNDLE_PREFIX_BASIC = "BUNDLE.Basic";

			public const string ASUP_BUNDLE_PREFIX_EVENT = "BUNDLE.Event";

			public const string ASUP_BUNDLE_PREFIX_DAILY = "BUNDLE.Daily";

			public const string ASUP_BUNDLE_PREFIX_WEEKLY = "BUNDLE.Weekly";

			public const string ASUP_BUNDLE_PREFIX_COMPLETE = "BUNDLE.Complete";

			public const string ASUP_CONFIG_DIR = "ASUPConfig";

			public const string ASUPRUNTIME_FILENAME = "ASUPRuntimeConfig.xml";

			public const string ESM_FIRMWARE_HISTORY_DIRECTORY = "esmFirmwareHistory";

			public static readonly string DATA_DIRECTORY;

			public static readonly string SYSTEM_TEMP_DIRECTORY;

			public static readonly string FILE_SEPARATOR;

			public const string PAC_SCRIPTS_DIRECTORY = "PACscripts";

			public const string MONITOR_LOCK_FILE_NAME = "PMServer.lock";

			public const string DOT = ".";

			public const string DOT_SEVENZ = ".7z";

			public const string TEMP_STRING = "temp";

			/// <summary>
			/// Reads the three non-constant paths from the interface once, the first time __Fields
			/// is used, and keeps those values from then on.
			/// </summary>
			static __Fields()
			{
				DATA_DIRECTORY = SharedConstants.DATA_DIRECTORY;
				SYSTEM_TEMP_DIRECTORY = SharedConstants.SYSTEM_TEMP_DIRECTORY;
				FILE_SEPARATOR = SharedConstants.FILE_SEPARATOR;
			}
		}

		public const string MONITOR_FILE_NAME = "PMServer.properties";

		public const string MONITOR_DIR = "monitor";

		public const string SUPPORTDATA_DIR = "supportdata";

		public const string ASUP_DRAFTS_DIR = "draft";

		public const string ASUP_PENDING_DIR = "pending";

		public const string ASUP_DELIVERED_DIR = "delivered";

		public const string ASUP_FULLCSB_DIR = "full-csb";

		public const string ASUP_TRASH_DIR = "trash";

		public const string ASUP_FULLCSB_EXTN = ".full";

		public const string ASUP_BUNDLE_PREFIX = "BUNDLE.";

		public const string ASUP_BUNDLE_PREFIX_BASIC = "BUNDLE.Basic";

		public const string ASUP_BUNDLE_PREFIX_EVENT = "BUNDLE.Event";

		public const string ASUP_BUNDLE_PREFIX_DAILY = "BUNDLE.Daily";

		public const string ASUP_BUNDLE_PREFIX_WEEKLY = "BUNDLE.Weekly";

		public const string ASUP_BUNDLE_PREFIX_COMPLETE = "BUNDLE.Complete";

		public const string ASUP_CONFIG_DIR = "ASUPConfig";

		public const string ASUPRUNTIME_FILENAME = "ASUPRuntimeConfig.xml";

		public const string ESM_FIRMWARE_HISTORY_DIRECTORY = "esmFirmwareHistory";

		public static readonly string DATA_DIRECTORY;

		public static readonly string SYSTEM_TEMP_DIRECTORY;

		public static readonly string FILE_SEPARATOR;

		public const string PAC_SCRIPTS_DIRECTORY = "PACscripts";

		public const string MONITOR_LOCK_FILE_NAME = "PMServer.lock";

		public const string DOT = ".";

		public const string DOT_SEVENZ = ".7z";

		public const string TEMP_STRING = "temp";
	}
}
