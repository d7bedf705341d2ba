/*
 * Binds a SQL connection to one table name and gives processors two ways to update a row of that
 * table: a pass-through to SqlCommon's generic entry update, and a compare-then-write helper that
 * reads the current value first.
 */
using System.Data.SqlClient;
using Logger;
using System.Collections.Generic;

namespace StorageExplorerServer.ArrayProcessors
{
    internal class StorageObjectDBInterface
    {
        protected static ILogger Logger = EnvironmentSettings.ServerLogger;

        public StorageObjectDBInterface(SqlConnection connection, string tableName)
        {
            TableName = tableName;
            SQLConnection = connection;
        }

        internal SqlConnection SQLConnection { get; set; }

        internal string TableName
        {
            get;
            private set;
        }

        /// <summary>
        /// It is left up to the caller to validate that the param id matches the table's id.
        /// </summary>
        internal void UpdateStoredEntry(int rowID, SqlParameter idField, SqlParameter field, object oldVal, object newVal)
        {
            SqlCommon.UpdateTableEntry(rowID, TableName, idField, field, oldVal, newVal, SQLConnection);
        }

        internal void UpdateIfChanged(string componentIDField, int componentId, string field, string updatedValue)
        {
            List<string> columns = new List<string>();
            // Table, ID column, ID and field names are formatted into the text; e.g. table drive,
            // ID column drive_id, ID 7 and field slot_num give SELECT slot_num FROM drive WHERE
            // drive_id=7.
            string sql = string.Format("SELECT {3} FROM {0} WHERE {1}={2}", TableName, componentIDField, componentId, field);
            columns.Add(field);
            List<string> results = SqlCommon.GetSqlQuery(SQLConnection, sql, columns, false);
            string oldValue = results[0];
            // Values compare as strings, so only a textual change is written and logged; the new
            // value goes in as a command parameter while the names stay formatted into the SQL.
            if (!oldValue.Equals(updatedValue))
            {
                Logger.Debug("A value changed in the {0} table, the field {1} was changed from {2} to {3}.", TableName, field, oldValue, updatedValue);
                string new_sql = string.Format("UPDATE {0} SET {3}=@updatedValue WHERE {1}={2}", TableName, componentIDField, componentId, field);
                using (SqlCommand cmd = new SqlCommand(new_sql, SQLConnection))
                {
                    cmd.Parameters.AddWithValue("@updatedValue", updatedValue);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
