using System.Collections.Generic;
using System.Data.SqlClient;
using Storage.Terms.Resources;

namespace StorageExplorerServer
{
    /// <summary>
    /// The files of the databases of one SQL Server instance, one '|'-separated record each:
    /// server name | database id | file GUID | database name | logical file name | physical file name.
    /// </summary>
    public class DatabaseFilenames
    {
        private readonly string _InstanceName;

        public DatabaseFilenames(string instanceName)
        {
            _InstanceName = instanceName;
        }

        public List<string> GetDatabaseFilenames()
        {
            var fields = new List<string>
            {
                DatabaseStrings.FIELD_SQL_HOST, DatabaseStrings.FIELD_DATABASEID, DatabaseStrings.FIELD_FILEGUID,
                DatabaseStrings.FIELD_SQL_DB_NAME, DatabaseStrings.FIELD_SQL_DB_LOGCLFILENAME, DatabaseStrings.FIELD_SQL_DB_PHYSCLFILENAME
            };
            using (var connection = new SqlConnection(string.Format(DatabaseStrings.DB_CONNECTION_STRING, _InstanceName, DatabaseStrings.DB_MASTER_NAME)))
            {
                connection.Open();
                return SqlCommon.GetSqlQuery(connection, DatabaseStrings.SELECT_SQL_FILES, fields, false);
            }
        }
    }
}
