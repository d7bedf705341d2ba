using System;
using System.Data;
using System.Data.SqlClient;

namespace StorageExplorerServer
{
    /// <summary>
    /// This is objects which represents a column that was defined in the database
    /// </summary>
    public class SEDatabaseColumn
    {
        public SEDatabaseColumn(string fieldName, SqlDbType type, int size)
        {
            // The name gets an "@" prefix for command text, while the bare field name is kept as
            // the source column.
            Parameter = new SqlParameter("@" + fieldName, type, size, fieldName);

            FieldName = fieldName;
        }

        #region Properties

        public string FieldName { get; private set; }

        private SqlParameter Parameter { get; set; }

        #endregion

        #region Statics

        /// <summary>
        /// Generate a database column that is an identifier field in the database
        /// </summary>
        /// <param name="fieldName">Name of the field</param>
        /// <returns>The new database column</returns>
        public static SEDatabaseColumn NewIDField(string fieldName)
        {
            // Int is a four-byte SQL type, hence the size of 4.
            return new SEDatabaseColumn(fieldName, SqlDbType.Int, 4);
        }

        #endregion

        /// <summary>
        /// Make a new parameter that would go with a command
        /// </summary>
        /// <returns>A copy of the column's parameter</returns>
        public SqlParameter NewParameter()
        {
            // Clone gives each command its own parameter; one SqlParameter object can belong to
            // only one command's parameter collection at a time, so handing out the shared
            // instance would fail on its second use.
            return (SqlParameter)((ICloneable)Parameter).Clone();
        }
    }
}
