/*
 * Reads the thostdatabase table, which links a database identifier, database id, name and instance
 * id, into HostDatabaseItem objects. RetrieveHostDatabaseItems fetches the four columns through
 * SelectStar and turns each DataRow into an item via CreateHostDatabaseItem, which fills the
 * private setters. Two static helpers build SELECT text that looks up a name by identifier or by
 * id. The key column is database_identifier, which ID carries, while database_id goes to
 * DatabaseId; inserts and updates throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Utilities.Database;


namespace GeneralStorageAccess.Database.Entity
{
	public class HostDatabaseItem : EntityItem
	{
		#region Public Constants/Properties

		public const string TABLE_NAME = "thostdatabase";

		public const string DATABASE_ID = "database_id";

		public const string DATABASE_IDENTIFIER = "database_identifier";

		public const string DATABASE_NAME = "database_name";

		public const string INSTANCE_ID = "instance_id";

		/// <summary>
		/// The key column database_identifier comes first. The factory reads columns by name, so
		/// this order affects only FieldNames and the column list passed to SelectStar.
		/// </summary>
		public static readonly string[] ALL_FIELDS = new string[]
			{
				DATABASE_IDENTIFIER, DATABASE_ID, DATABASE_NAME, INSTANCE_ID
			};

		public int DatabaseId
		{
			get
			{
				return _databaseId;
			}
			private set
			{
				_databaseId = value;
			}
		}

		public string DatabaseName
		{
			get
			{
				return _databaseName;
			}
			private set
			{
				_databaseName = value;
			}
		}

		public int InstanceId
		{
			get
			{
				return _instanceId;
			}
			private set
			{
				_instanceId = value;
			}
		}

		public static string GetDatabaseNameFromIdentifierQueryString( int databaseIdentifier )
		{
			// Formats the int straight into the statement; for identifier 7 the text ends "WHERE
			// database_identifier = 7". The table name is written literally, not via TABLE_NAME,
			// so the two must change together.
			return string.Format( "SELECT database_name FROM [thostdatabase] WHERE database_identifier = {0}", databaseIdentifier );
		}

		public static string GetDatabaseNameFromIdQueryString( int databaseId )
		{
			return string.Format( "SELECT database_name FROM [thostdatabase] WHERE database_id = {0}", databaseId );
		}

		public static List<HostDatabaseItem> RetrieveHostDatabaseItems( SqlConnection sqlConnection )
		{
			List<HostDatabaseItem> items = new List<HostDatabaseItem>();

			// An empty table gives an empty list; items keep the row order of the returned
			// DataTable.
			DataTable tableItems = SelectStar( sqlConnection, TABLE_NAME, ALL_FIELDS );

			foreach( DataRow row in tableItems.Rows )
			{
				items.Add( CreateHostDatabaseItem( row ) );
			}

			return items;
		}

		#endregion

		#region Private Members

		private int _databaseId;

		private string _databaseName;

		private DatabaseItemStatus _databaseStatus;

		private List<string> _FieldNames;

		private int _id;

		private int _instanceId;

		private static HostDatabaseItem CreateHostDatabaseItem( DataRow row )
		{
			// The object initializer can use the private and protected setters because it runs
			// inside the class. Convert.ToInt32 throws InvalidCastException on a DBNull in any of
			// the three integer columns, which aborts the whole retrieval.
			HostDatabaseItem item = new HostDatabaseItem()
				{
					ID = Convert.ToInt32( row[DATABASE_IDENTIFIER] ),
					DatabaseId = Convert.ToInt32( row[DATABASE_ID] ),
					DatabaseName = Convert.ToString( row[DATABASE_NAME] ),
					InstanceId = Convert.ToInt32( row[INSTANCE_ID] ),
					DatabaseStatus = DatabaseItemStatus.Inserted
				};

			return item;
		}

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
				return DATABASE_IDENTIFIER;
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
			throw new System.NotSupportedException( TableName );
		}
	}
}
