/*
 * Describes rows of the tcontrollerstatistics table, keyed by controllerstatistics_id and carrying
 * an array_wwn column, for read-only use through EntityItem. ALL_FIELDS lists the columns, and
 * FieldNames hands out a cached copy for each instance. TableName and IDFieldName name the table
 * and key, and both write hooks throw NotSupportedException with the table name.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Utilities.Database;


namespace GeneralStorageAccess.Database.Entity
{
	public class StorageSystemStatisticsItem : EntityItem
	{
		#region Public Constants/Properties

		/// <summary>
		/// The class name differs from the table, tcontrollerstatistics, whose statistics columns
		/// use the c_ prefix.
		/// </summary>
		public const string TABLE_NAME = "tcontrollerstatistics";

		public const string CONTROLLERSTATS_ID = "controllerstatistics_id";

		public const string HOST_TIMESTAMP = "host_timestamp";

		public const string START_TIME = "c_start_time";

		public const string END_TIME = "c_end_time";

		public const string READ_IOPS = "c_read_iops";

		public const string WRITE_IOPS = "c_write_iops";

		public const string SAMPLING_TIME = "c_sampling_time";

		public const string UTILIZATION = "c_utilization";

		public const string READ_PHY_IOPS = "c_read_phy_iops";

		public const string OTHER_IOPS = "c_other_iops";

		public const string COMBINED_IOPS = "c_combined_iops";

		public const string COMBINED_PHY_IOPS = "c_combined_phy_iops";

		public const string NOMINAL_PHY_IOPS = "c_nominal_phy_iops";

		public const string READ_THROUGHPUT = "c_read_throughput";

		public const string WRITE_THROUGHPUT = "c_write_throughput";

		public const string COMBINED_THROUGHPUT = "c_combined_throughput";

		public const string READ_CACHEHIT_PERCENTAGE = "c_read_cachehit_percentage";

		public const string READ_RESPONSE_TIME = "c_read_response_time";

		public const string WRITE_RESPONSE_TIME = "c_write_response_time";

		public const string COMBINED_RESPONSE_TIME = "c_combined_response_time";

		/// <summary>
		/// Unprefixed, unlike the c_ statistics columns.
		/// </summary>
		public const string ARRAY_WWN = "array_wwn";

		public const string CPU_UTIL_A = "c_cpu_util_a";

		public const string CPU_UTIL_B = "c_cpu_util_b";

		/// <summary>
		/// All 23 column constants, but not in the declared order: SAMPLING_TIME comes third and
		/// UTILIZATION sixth. FieldNames reports columns in this array's order.
		/// </summary>
		public static readonly string[] ALL_FIELDS = new string[]
            {
                CONTROLLERSTATS_ID, HOST_TIMESTAMP, SAMPLING_TIME, START_TIME,  
				END_TIME, UTILIZATION, READ_IOPS, READ_PHY_IOPS, WRITE_IOPS, 
				OTHER_IOPS, COMBINED_IOPS, COMBINED_PHY_IOPS, NOMINAL_PHY_IOPS, READ_THROUGHPUT,
				WRITE_THROUGHPUT,COMBINED_THROUGHPUT,READ_CACHEHIT_PERCENTAGE,READ_RESPONSE_TIME, 
				WRITE_RESPONSE_TIME, COMBINED_RESPONSE_TIME, ARRAY_WWN, CPU_UTIL_A, CPU_UTIL_B
            };

		#endregion

		#region Private Members

		/// <summary>
		/// Backs DatabaseStatus; this class itself never assigns it.
		/// </summary>
		private DatabaseItemStatus _databaseStatus;

		private List<string> _FieldNames;

		/// <summary>
		/// Backs ID; no code here sets it, so any value arrives through the protected setter.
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
				// Copied from ALL_FIELDS on first access and cached, so changes to the list stay
				// with this instance.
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
				return CONTROLLERSTATS_ID;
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
		/// Throws like CreateImpl, naming tcontrollerstatistics in the message.
		/// </summary>
		protected override void UpdateImpl( SqlConnection sqlConnection )
		{
			throw new System.NotSupportedException( TableName );
		}
	}
}
