/*
 * Reads the tvolumegroup table, with a key, WWN, label and type for each volume group, through
 * EntityItem. The column constants form ALL_FIELDS, and FieldNames serves a copy per instance.
 * Both write hooks throw NotSupportedException.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using Utilities.Database;

namespace GeneralStorageAccess.Database.Entity
{
	public class VolumeGroupItem : EntityItem
	{
		#region Public Constants/Properties

		public const string TABLE_NAME = "tvolumegroup";

		/// <summary>
		/// Holds the same column name as DriveItem.VOLUMEGROUP_ID.
		/// </summary>
		public const string VOLUMEGROUP_ID = "volumegroup_id";

		/// <summary>
		/// VolumeGroupStatisticsItem.SQL_STMT_LAST_UTIILIUZATION joins its statistics rows to this
		/// table on this column.
		/// </summary>
		public const string VOLUMEGROUP_WWN = "volumegroup_wwn";

		public const string VOLUMEGROUP_LABEL = "volumegroup_label";

		public const string VOLUMEGROUP_TYPE = "volumegroup_type";

		public static readonly string[] ALL_FIELDS = new string[]
            {
                VOLUMEGROUP_ID, VOLUMEGROUP_WWN, VOLUMEGROUP_LABEL, 
				VOLUMEGROUP_TYPE
            };
		#endregion

		#region Private Members

		private DatabaseItemStatus _databaseStatus;

		private List<string> _FieldNames;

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
				// Copied from ALL_FIELDS once per instance and cached, so edits stay with this
				// item.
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
				return VOLUMEGROUP_ID;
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
		/// Throws like CreateImpl, with tvolumegroup as the message.
		/// </summary>
		protected override void UpdateImpl( SqlConnection sqlConnection )
		{
			throw new System.NotSupportedException( TableName );
		}
	}
}
