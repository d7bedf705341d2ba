/*
 * Reads one row of a SQL data reader into a read-only record of a database file: server, database
 * id, file GUID, logical names and physical path, plus a mount point derived from that path.
 */
using System;
using System.Data.SqlClient;
using Logger;
using Storage.Terms.Resources;

namespace StorageExplorerServer.Types
{
    public class DatabaseFile
    {
        public string ServerName { get; private set; }
        public int DatabaseID { get; private set; }
        public string FileGUID { get; private set; }
        public string LogicalDBName { get; private set; }
        public string LogicalDBfName { get; private set; }
        public string PhysFileName { get; private set; }
        /// <summary>
        /// Upper-cased text before the first backslash, so "d:\Data\x.mdf" gives "D:"; a path with
        /// no backslash makes Substring throw.
        /// </summary>
        public string FileMountPoint { get { return PhysFileName.Substring(0, PhysFileName.IndexOf('\\')).ToUpper(); } }

        public DatabaseFile(SqlDataReader r)
        {
            ServerName = (string)r[DatabaseStrings.FIELD_SQL_HOST];
            DatabaseID = (int)r[DatabaseStrings.FIELD_DATABASEID];

            // A GUID column that fails the cast becomes an empty string; the other columns are
            // cast unguarded.
            try
            {
                FileGUID = ((Guid)r[DatabaseStrings.FIELD_FILEGUID]).ToString();
            }
            catch
            {
                FileGUID = string.Empty;
            }

            LogicalDBName = (string)r[DatabaseStrings.FIELD_SQL_DB_NAME];
            LogicalDBfName = (string)r[DatabaseStrings.FIELD_SQL_DB_LOGCLFILENAME];
            PhysFileName = (string)r[DatabaseStrings.FIELD_SQL_DB_PHYSCLFILENAME];
        }
    }
}
