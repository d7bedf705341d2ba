namespace StorageExplorer.Common
{
	/// <summary>
	/// Shared literal constants for formatting, database files and lookup fields.
	/// </summary>
	public class StorageStrings
	{
		#region Constants

		internal const string CHART_COLOR_PREFIX = "#";

		/// <summary>
		/// Composes two parts as "first:second", e.g. "Tray:12".
		/// </summary>
		internal const string TAG_FORMAT = "{0}:{1}";

		// DB file extensions
		internal const string DB_FILE_EXTENSION_LOG = "ldf";

		internal const string DB_FILE_EXTENSION_DATA = "mdf";

		internal const string DB_FILE_EXTENSION_FILEGRP = "ndf";

		// SQL parameter place holder
		internal const string SQLPARM_PLACE_HOLDER = "?";

		// DataTable fields in StorageExplorer_Configuration lookup table (ChartPeriodSource)
		internal const string TIMERANGE_FLD_DISPLAY = "DisplayValue";

		/// <summary>
		/// Column naming the action tied to a time range choice.
		/// </summary>
		internal const string TIMERANGE_FLD_ACTION = "SelectAction";

		// Version number Separator
		internal const string VERSION_SEPARATOR = ".";

		#endregion
	}
}
