/*
 * Describes rows of the tvolumegroupstatistics table, keyed by volumegroupstatistics_id and
 * carrying volumegroup_wwn, for read-only use through EntityItem. Besides the column constants, it
 * holds one ready SQL statement that finds a volume group's latest utilization by joining back to
 * tvolumegroup. FieldNames copies ALL_FIELDS for each instance. TableName and IDFieldName name the
 * table and key, and both write hooks throw NotSupportedException.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using Utilities.Database;

namespace GeneralStorageAccess.Database.Entity
{
	public class VolumeGroupStatisticsItem : EntityItem
	{
		#region Public Constants/Properties

		public const string TABLE_NAME = "tvolumegroupstatistics";
	
		public const string VGSTATS_ID				= "volumegroupstatistics_id";

		public const string HOST_TIMESTAMP			= "host_timestamp";	

		public const string SAMPLING_TIME			= "vg_sampling_time";	

		public const string START_TIME				= "vg_start_time";		

		public const string END_TIME				= "vg_end_time";		

		public const string UTILIZATION				= "vg_utilization";		

		public const string READ_IOPS				= "vg_read_iops";		

		public const string READ_PHY_IOPS			= "vg_read_phy_iops";	

		public const string WRITE_IOPS				= "vg_write_iops";		

		public const string OTHER_IOPS				= "vg_other_iops";		

		public const string CMBND_IOPS				= "vg_combined_iops";	

		public const string CMBND_PHY_IOPS			= "vg_combined_phy_iops";

		public const string NOMINAL_PHY_IOPS		= "vg_nominal_phy_iops";

		public const string NOMINAL_PHY_IOPS_SEQ	= "vg_nominal_phy_iops_seq";

		public const string CPM						= "vg_cpm";				

		public const string READ_THRGHPUT			= "vg_read_throughput";	

		public const string WRITE_THRGHPUT			= "vg_write_throughput";

		public const string CMBND_THRGHPUT			= "vg_combined_throughput";

		public const string READ_CACHE_HIT_PCT		= "vg_read_cachehit_percentage";

		public const string READ_RSPNSE_TIME		= "vg_read_response_time";

		public const string WRITE_RSPNSE_TIME		= "vg_write_response_time";

		public const string CMBND_RESP_TIME			= "vg_combined_response_time";

		/// <summary>
		/// Holds the same column name as VolumeGroupItem.VOLUMEGROUP_WWN, which is the column the
		/// statement below joins on.
		/// </summary>
		public const string VOLGRP_WWN				= "volumegroup_wwn";

		public const string SQL_STMT_LAST_UTIILIUZATION = "select top 1 s.vg_utilization from tvolumegroupstatistics s\r\ninner join tvolumegroup g on g.volumegroup_wwn = s.volumegroup_wwn\r\nwhere g.volumegroup_id = @VolumeGroup_id\r\norder by s.volumegroupstatistics_id DESC";


		/// <summary>
		/// All 23 column constants, excluding the SQL statement, with the key first; FieldNames
		/// follows this order.
		/// </summary>
		public static readonly string[] ALL_FIELDS = new string[]
            {
                VGSTATS_ID, HOST_TIMESTAMP, SAMPLING_TIME, START_TIME, END_TIME, UTILIZATION, READ_IOPS, READ_PHY_IOPS, WRITE_IOPS, 
				OTHER_IOPS, CMBND_IOPS, CMBND_PHY_IOPS, NOMINAL_PHY_IOPS, NOMINAL_PHY_IOPS_SEQ, CPM, READ_THRGHPUT,
				WRITE_THRGHPUT,CMBND_THRGHPUT,READ_CACHE_HIT_PCT,READ_RSPNSE_TIME, WRITE_RSPNSE_TIME, CMBND_RESP_TIME,VOLGRP_WWN
            };


		#endregion

		#region Private Members

		/// <summary>
		/// Backs DatabaseStatus; nothing in this class writes it.
		/// </summary>
		private DatabaseItemStatus _databaseStatus;

		private List<string> _FieldNames;

		/// <summary>
		/// Backs ID; this class never assigns it.
		/// </summary>
		private int _id;

		#endregion

		#region Public Methods

		#endregion

		#region Constructors

		#endregion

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
				// Copied from ALL_FIELDS on first read and cached per instance, so the static
				// array is never changed through it.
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
				// The key column whose value ID carries.
				return VGSTATS_ID;
			}
		}

		public override string TableName
		{
			get
			{
				return TABLE_NAME;
			}
		}

		/// <summary>
		/// The collection jobs write these rows; this entity only reads them.
		/// </summary>
		protected override void CreateImpl( SqlConnection sqlConnection )
		{
			throw new System.NotSupportedException( TableName );
		}

		/// <summary>
		/// Throws like CreateImpl, with tvolumegroupstatistics as the message.
		/// </summary>
		protected override void UpdateImpl( SqlConnection sqlConnection )
		{
			throw new System.NotSupportedException( TableName );
		}
	}
}
