/*
 * Holds shared file-naming and formatting constants and turns integer database codes into display
 * labels for a storage location, a status and an access mode. Each lookup is a plain switch that
 * returns an empty string for any code it doesn't list.
 */
namespace com.galdalor.apps.scom
{
	public class DBMUtils : java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable((ushort)38)]
		public DBMUtils()
		{
		}

		public static string getDbmDatabaseLocation(int value)
		{
			// For example, 1 gives "On Disks" and 3 gives "", since only 1 and 2 are mapped.
			switch (value)
			{
				case 1:
					return "On Disks";
				case 2:
					return "Onboard";
				default:
					return "";
			}
		}

		public static string getDatabaseStatus(int value)
		{
			// Codes 0 through 6 are mapped, so 7 or -1 return "". That is distinct from code 0,
			// which gives "Unknown".
			switch (value)
			{
				case 6:
					return "Empty";
				case 5:
					return "Frozen";
				case 4:
					return "Invalid";
				case 3:
					return "Mismatch";
				case 1:
					return "Optimal";
				case 2:
					return "Stale";
				case 0:
					return "Unknown";
				default:
					return "";
			}
		}

		public static string getDatabaseAccessMode(int value)
		{
			// As above, code 0 yields "Unknown" while an unlisted code such as 5 yields "".
			switch (value)
			{
				case 1:
					return "Offline";
				case 2:
					return "Read Only";
				case 3:
					return "Read Write";
				case 4:
					return "Recovery Mode";
				case 0:
					return "Unknown";
				default:
					return "";
			}
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 182, 239, 74
		})]
		static DBMUtils()
		{
			// Read once from JVM system properties when the class loads, so these follow the
			// platform the code runs on, for example "\n" versus "\r\n".
			LINE_END = java.lang.System.getProperty("line.separator");
			FILE_SEPARATOR = java.lang.System.getProperty("file.separator");
		}
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		public static string LINE_END;
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		public static string FILE_SEPARATOR;

		public const string COMMA = ",";
		
		public const string ERROR_EXT = "_error";
		
		public const string CRC_ERROR_EXT = ".crcerror";
		
		private const string DATE_FORAMT_STRING = "yyyy_MM_dd_HH_mm_ss";
		
		private const string DASH_SEPERATOR = "_";
		
		public const string FDB_EXTENSION = ".fdb";

		public const string DBM_EXTENSION = ".dbm";
		
		public const string ZIP = ".zip";
		
		public const int BUFFER_SIZE = 1024;
		
		private const int CRC32_BYTE_COUNT = 4;
	}
}
