/*
 * Describes rows of the tvolumestatistics table for read-only use through EntityItem. Its columns
 * cover idle, operation, byte and time counters for reads, writes and other operations, cache-hit
 * counterparts for reads and writes, and IOPS, throughput, cache-hit percentage and response-time
 * values. Rows are keyed by volumestatistics_id and carry a volume_wwn. ALL_FIELDS gathers the
 * column constants, FieldNames copies them for each instance, and both write hooks throw
 * NotSupportedException.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Utilities.Database;

namespace GeneralStorageAccess.Database.Entity
{
	public class VolumeStatisticsItem : EntityItem
	{
		#region Public Constants/Properties

		public const string TABLE_NAME = "tvolumestatistics";

		public const string VOLUMESTATISTICS_ID = "volumestatistics_id";

		/// <summary>
		/// Unprefixed and shared by name with the drive, controller and volume group statistics
		/// tables; the other statistics columns here carry the v_ prefix.
		/// </summary>
		public const string HOST_TIMESTAMP = "host_timestamp";

		public const string START_TIME = "v_start_time";

		public const string END_TIME = "v_end_time";

		public const string IDLE_TIME = "v_idle_time";

		public const string OTHER_OPS = "v_other_ops";

		public const string OTHER_TIME_MAX = "v_other_time_max";

		public const string OTHER_TIME_TOTAL = "v_other_time_total";

		public const string READ_BYTES = "v_read_bytes";

		/// <summary>
		/// The _hit_ columns mirror the plain read and write byte, op and time columns, each with
		/// its own column.
		/// </summary>
		public const string READ_HIT_BYTES = "v_read_hit_bytes";

		public const string READ_HIT_OPS = "v_read_hit_ops";

		public const string READ_HIT_TIME_MAX = "v_read_hit_time_max";

		public const string READ_HIT_TIME_TOTAL = "v_read_hit_time_total";

		public const string READ_OPS = "v_read_ops";

		public const string READ_TIME_MAX = "v_read_time_max";

		public const string READ_TIME_TOTAL = "v_read_time_total";

		public const string WRITE_BYTES = "v_write_bytes";

		public const string WRITE_HIT_BYTES = "v_write_hit_bytes";

		public const string WRITE_HIT_OPS = "v_write_hit_ops";

		public const string WRITE_HIT_TIME_MAX = "v_write_hit_time_max";

		public const string WRITE_HIT_TIME_TOTAL = "v_write_hit_time_total";

		public const string WRITE_OPS = "v_write_ops";

		public const string WRITE_TIME_MAX = "v_write_time_max";

		public const string WRITE_TIME_TOTAL = "v_write_time_total";

		public const string SAMPLING_TIME = "v_sampling_time";

		public const string UTILIZATION = "v_utilization";

		public const string READ_OPS_DELTA = "v_read_ops_delta";

		public const string WRITE_OPS_DELTA = "v_write_ops_delta";

		public const string READ_IOPS = "v_read_iops";

		public const string READ_PHY_IOPS = "v_read_phy_iops";

		public const string WRITE_IOPS = "v_write_iops";

		public const string OTHER_IOPS = "v_other_iops";

		public const string COMBINED_IOPS = "v_combined_iops";

		public const string COMBINED_PHY_IOPS = "v_combined_phy_iops";

		public const string NOMINAL_PHY_IOPS = "v_nominal_phy_iops";

		public const string NOMINAL_PHY_IOPS_SEQ = "v_nominal_phy_iops_seq";

		public const string CPM = "v_cpm";

		public const string READ_THROUGHPUT = "v_read_throughput";

		public const string WRITE_THROUGHPUT = "v_write_throughput";

		public const string COMBINED_THROUGHPUT = "v_combined_throughput";

		public const string READ_CACHEHIT_PERCENTAGE = "v_read_cachehit_percentage";

		public const string READ_RESPONSE_TIME = "v_read_response_time";

		public const string WRITE_RESPONSE_TIME = "v_write_response_time";

		public const string COMBINED_RESPONSE_TIME = "v_combined_response_time";

		/// <summary>
		/// Unprefixed, unlike the v_ statistics columns.
		/// </summary>
		public const string VOLUME_WWN = "volume_wwn";

		/// <summary>
		/// All 45 column constants in declaration order, with the key first; FieldNames reports
		/// columns in this order, so a new constant only appears in FieldNames once it is added
		/// here.
		/// </summary>
		public static readonly string[] ALL_FIELDS = new string[]
            {
                VOLUMESTATISTICS_ID, HOST_TIMESTAMP, START_TIME, END_TIME,
				IDLE_TIME, OTHER_OPS, OTHER_TIME_MAX, OTHER_TIME_TOTAL, 
				READ_BYTES, READ_HIT_BYTES, READ_HIT_OPS, READ_HIT_TIME_MAX, 
				READ_HIT_TIME_TOTAL, READ_OPS, READ_TIME_MAX, READ_TIME_TOTAL, 
				WRITE_BYTES, WRITE_HIT_BYTES, WRITE_HIT_OPS, WRITE_HIT_TIME_MAX, 
				WRITE_HIT_TIME_TOTAL, WRITE_OPS, WRITE_TIME_MAX, WRITE_TIME_TOTAL,
				SAMPLING_TIME, UTILIZATION, READ_OPS_DELTA, WRITE_OPS_DELTA,
				READ_IOPS, READ_PHY_IOPS, WRITE_IOPS, OTHER_IOPS, COMBINED_IOPS,
				COMBINED_PHY_IOPS, NOMINAL_PHY_IOPS, NOMINAL_PHY_IOPS_SEQ, CPM, 
				READ_THROUGHPUT, WRITE_THROUGHPUT, COMBINED_THROUGHPUT, 
				READ_CACHEHIT_PERCENTAGE, READ_RESPONSE_TIME, WRITE_RESPONSE_TIME, 
				COMBINED_RESPONSE_TIME, VOLUME_WWN
            };

		#endregion

		#region Private Members

		/// <summary>
		/// Backs DatabaseStatus; only the protected setter writes it, and this class never calls
		/// it.
		/// </summary>
		private DatabaseItemStatus _databaseStatus;

		private List<string> _FieldNames;

		/// <summary>
		/// Backs ID; no code here assigns it, so any value comes through the protected setter.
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
				// Built once per instance as a copy of ALL_FIELDS and cached, so changes to the
				// list persist for this item and leave the shared array as it is.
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

		public override string IDFieldName
		{
			get
			{
				// The key column paired with ID.
				return VOLUMESTATISTICS_ID;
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

		protected override void UpdateImpl( SqlConnection sqlConnection )
		{
			// Throws like CreateImpl; the message is the table name, tvolumestatistics.
			throw new System.NotSupportedException( TableName );
		}
	}
}
