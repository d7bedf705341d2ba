/*
 * Describes rows of the tdrivestatistics table: timing, operation-count, error, IOPS, throughput
 * and response-time columns, keyed by drivestatistics_id and carrying a drive_wwn. The constants
 * name each column, and ALL_FIELDS gathers them into the list that FieldNames copies. TableName
 * and IDFieldName point the EntityItem base at this table and its key. Writing is refused, because
 * both CreateImpl and UpdateImpl throw NotSupportedException.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using Utilities.Database;

namespace GeneralStorageAccess.Database.Entity
{
	public class DriveStatisticsItem : EntityItem
	{
		#region Public Constants/Properties

		public const string TABLE_NAME = "tdrivestatistics";

		public const string DRIVESTATISTICS_ID = "drivestatistics_id";

		/// <summary>
		/// Unprefixed, and the same column name appears in the controller, volume group and volume
		/// statistics tables; the remaining columns here carry the d_ prefix.
		/// </summary>
		public const string HOST_TIMESTAMP = "host_timestamp";

		public const string START_TIME = "d_start_time";

		public const string END_TIME = "d_end_time";

		public const string IDLE_TIME = "d_idle_time";

		public const string OTHER_OPS = "d_other_ops";

		public const string OTHER_TIME_MAX = "d_other_time_max";

		public const string OTHER_TIME_TOTAL = "d_other_time_total";

		public const string READ_BYTES = "d_read_bytes";

		public const string READ_OPS = "d_read_ops";

		public const string READ_TIME_MAX = "d_read_time_max";

		public const string READ_TIME_TOTAL = "d_read_time_total";

		public const string RECOVERED_ERRORS = "d_recovered_errors";

		public const string RETRIED_IOS = "d_retried_ios";

		public const string TIMEOUTS = "d_timeouts";

		public const string UNRECOVERED_ERRORS = "d_unrecovered_errors";

		public const string WRITE_BYTES = "d_write_bytes";

		public const string WRITE_OPS = "d_write_ops";

		public const string WRITE_TIME_MAX = "d_write_time_max";

		public const string WRITE_TIME_TOTAL = "d_write_time_total";

		public const string SAMPLING_TIME = "d_sampling_time";

		public const string UTILIZATION = "d_utilization";

		public const string READ_OPS_DELTA = "d_read_ops_delta";

		public const string WRITE_OPS_DELTA = "d_write_ops_delta";

		public const string READ_IOPS = "d_read_iops";

		public const string WRITE_IOPS = "d_write_iops";

		public const string OTHER_IOPS = "d_other_iops";

		public const string COMBINED_IOPS = "d_combined_iops";

		public const string NOMINAL_PHY_IOPS = "d_nominal_phy_iops";

		public const string READ_THROUGHPUT = "d_read_throughput";

		public const string WRITE_THROUGHPUT = "d_write_throughput";

		public const string COMBINED_THROUGHPUT = "d_combined_throughput";

		public const string READ_RESPONSE_TIME = "d_read_response_time";

		public const string WRITE_RESPONSE_TIME = "d_write_response_time";

		public const string COMBINED_RESPONSE_TIME = "d_combined_response_time";

		/// <summary>
		/// Holds the same column name as DriveItem.DRIVE_WWN, so rows here can be matched to tdrive
		/// rows on it.
		/// </summary>
		public const string DRIVE_WWN = "drive_wwn";

		/// <summary>
		/// All 36 column constants in the order they are declared, key first; FieldNames follows
		/// this order.
		/// </summary>
		public static readonly string[] ALL_FIELDS = new string[] { DRIVESTATISTICS_ID, HOST_TIMESTAMP, START_TIME, END_TIME, IDLE_TIME, OTHER_OPS, OTHER_TIME_MAX, OTHER_TIME_TOTAL, READ_BYTES, READ_OPS, READ_TIME_MAX, READ_TIME_TOTAL, RECOVERED_ERRORS, RETRIED_IOS, TIMEOUTS, UNRECOVERED_ERRORS, WRITE_BYTES, WRITE_OPS, WRITE_TIME_MAX, WRITE_TIME_TOTAL, SAMPLING_TIME, UTILIZATION, READ_OPS_DELTA, WRITE_OPS_DELTA, READ_IOPS, WRITE_IOPS, OTHER_IOPS, COMBINED_IOPS, NOMINAL_PHY_IOPS, READ_THROUGHPUT, WRITE_THROUGHPUT, COMBINED_THROUGHPUT, READ_RESPONSE_TIME, WRITE_RESPONSE_TIME, COMBINED_RESPONSE_TIME, DRIVE_WWN };
		#endregion

		#region Private Members

		/// <summary>
		/// Backs DatabaseStatus; only the protected setter writes it, and nothing in this class
		/// calls that setter.
		/// </summary>
		private DatabaseItemStatus _databaseStatus;

		private List<string> _FieldNames;

		/// <summary>
		/// Backs ID; no code in this class assigns it, so any value comes through the protected
		/// setter.
		/// </summary>
		private int _id;

		#endregion

		#region Public Methods

		#endregion

		#region Constructors

		#endregion

		#region Overrides of DatabaseItem

		public override DatabaseItemStatus DatabaseStatus
		{
			get
			{
				return _databaseStatus;
			}
			protected set
			{
				_databaseStatus = value;
			}
		}

		public override List<string> FieldNames
		{
			get
			{
				// Copies ALL_FIELDS once per instance and keeps that copy, so edits to the
				// returned list persist for this item but never reach the static array.
				return _FieldNames ?? ( _FieldNames = new List<string>( ALL_FIELDS ) );
			}
		}

		public override int ID
		{
			get
			{
				return _id;
			}
			protected set
			{
				_id = value;
			}
		}

		/// <summary>
		/// Names the key column whose value ID carries.
		/// </summary>
		public override string IDFieldName
		{
			get
			{
				return DRIVESTATISTICS_ID;
			}
		}

		public override string TableName
		{
			get
			{
				return TABLE_NAME;
			}
		}

		#endregion

		/// <summary>
		/// The collection jobs write these rows; this entity only reads them.
		/// </summary>
		protected override void CreateImpl( SqlConnection sqlConnection )
		{
			throw new System.NotSupportedException( TableName );
		}

		/// <summary>
		/// Throws like CreateImpl; the exception message is the table name, tdrivestatistics.
		/// </summary>
		protected override void UpdateImpl( SqlConnection sqlConnection )
		{
			throw new System.NotSupportedException( TableName );
		}
	}
}
