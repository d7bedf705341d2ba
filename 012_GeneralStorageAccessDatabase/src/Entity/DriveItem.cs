/*
 * Maps rows of the tdrive table, one row per drive with serial, WWN, slot, drawer, tray and volume
 * group columns, onto an EntityItem that is only read. The column constants make up ALL_FIELDS,
 * which FieldNames copies for each instance. TableName and IDFieldName give the base class the
 * table and the drive_id key, and both write hooks throw NotSupportedException.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using Utilities.Database;


namespace GeneralStorageAccess.Database.Entity
{
	public class DriveItem : EntityItem
	{
		#region Public Constants/Properties

		public const string DRAWER_NUMBER = "drawer_number";

		public const string TABLE_NAME = "tdrive";

		public const string DRIVE_ID = "drive_id";

		public const string DRIVE_SN = "drive_sn";

		public const string DRIVE_WWN = "drive_wwn";

		public const string SLOT_NUMBER = "slot_number";

		public const string TRAY_ID = "tray_id";

		/// <summary>
		/// Holds the same column name as VolumeGroupItem.VOLUMEGROUP_ID.
		/// </summary>
		public const string VOLUMEGROUP_ID = "volumegroup_id";

		/// <summary>
		/// All seven column constants, with the key drive_id first; FieldNames reports columns in
		/// this order.
		/// </summary>
		public static readonly string[] ALL_FIELDS = new string[] { DRIVE_ID, 
																	DRIVE_WWN,
																	DRIVE_SN,
																	SLOT_NUMBER,
																	DRAWER_NUMBER,
																	VOLUMEGROUP_ID,
																	TRAY_ID };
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
				// Built on first read as a copy of ALL_FIELDS and cached for this instance, so
				// changes to the list stay with this item and leave the shared array alone.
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
				return DRIVE_ID;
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
		/// Refuses the write in the same way as CreateImpl, with the table name as the exception
		/// message.
		/// </summary>
		protected override void UpdateImpl( SqlConnection sqlConnection )
		{
			throw new System.NotSupportedException( TableName );
		}
	}
}
