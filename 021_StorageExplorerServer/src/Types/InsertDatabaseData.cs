/*
 * Base class for types that write rows into the database and then confirm them, sharing one
 * SqlConnection and one parent cmdlet across every call. Inserts and updates go through SqlCommon;
 * verifyInsert then reruns a select and returns the id column of its first row. If that select is
 * empty, verifyInsert finds the table by its id column in TABLE_ID_MAP, gets a display name from
 * TABLE_NAME_MAP, sends a verbose message through the parent cmdlet, and throws. Debug text goes
 * only to the server logger; verbose text goes to both the cmdlet and the logger.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;

using Storage.Terms.Properties;
using Storage.Terms.Resources;

using StorageExplorerServer.Exceptions;
using StorageExplorerServer.Resources;

namespace StorageExplorerServer.Types
{

    /// <summary>
    /// InsertDatabaseData instances contain the information and methods necessary to insert
    /// data into the StorageExplorer database.
    /// </summary>
    public abstract class InsertDatabaseData : QueryExecutable
    {
        /// <summary>
        /// Set only by the constructor and used by every query and command below, so subclasses all
        /// share one connection.
        /// </summary>
        protected SqlConnection Connection { get; private set; }
        /// <summary>
        /// Provides the DEBUG_SCRIPT flag passed to non-query commands and receives the output of
        /// Verbose.
        /// </summary>
        protected ServerInstanceCmdletBase ParentCmdlet { get; private set; }

        public InsertDatabaseData(SqlConnection connection, ServerInstanceCmdletBase parentCmdlet)
        {
            Connection = connection;
            ParentCmdlet = parentCmdlet;
        }

        #region Debug Methods

        /// <summary>
        /// Evaluates to false when there is no parent cmdlet, so insert and update commands still
        /// get a flag without one.
        /// </summary>
        private bool ParentDebug 
        {
            get 
            {
                if (null == ParentCmdlet) return false;
                return ParentCmdlet.DEBUG_SCRIPT; 
            }
        }

        protected void DebugMethod(string methodName, string mainStr, params object[] args)
        {
            // A non-null method name adds a prefix, e.g. ("Load", "done") gives "From Load: done";
            // args are passed on to the logger unformatted.
            string message = (null != methodName) ? 
                string.Format("From {0}: {1}", methodName, mainStr) : mainStr;
            EnvironmentSettings.ServerLogger.Debug(message, args);
        }

        protected void Debug(string mainStr, params object[] args)
        {
            // Passing null means debug messages from this class never carry the "From ...:"
            // prefix.
            string methodName = null;
            DebugMethod(methodName, mainStr, args);
        }

        protected void Verbose(string mainStr, params object[] args)
        {
            // Formatting happens here, once, so the cmdlet and the logger get the same text, e.g.
            // ("Failed {0}", "Tray") gives "Failed Tray".
            string formatted = string.Format(mainStr, args);
            ParentCmdlet.WriteVerbose(formatted);
            string methodName = null;
            // Called without args because the text is already formatted.
            DebugMethod(methodName, formatted);
        }

        #endregion

        /// <summary>
        /// Run the specified query and return its results.
        /// </summary>
        /// <param name="queryCommandStr">The String representation of the query to be executed.</param>
        public DataTable RunDataTableQuery(String queryCommandStr)
        {
            Debug("Quering SQL Query >  \"{0}\"", queryCommandStr);
            DataTable table = SqlCommon.GetDataTable(queryCommandStr, Connection);
            Debug("Finsihed Query, result count : {0}", table.Rows.Count);
            return table;
        }

        /// <summary>
        /// Run the specified insert command.
        /// </summary>
        /// <param name="insertCommandStr">The String representation of the command to be executed.</param>
        public void RunInsertCmd(String insertCommandStr)
        {
            Debug("Running Insert SQL Query >  \"{0}\"", insertCommandStr);
            // The parent's debug flag, or false when there is no parent, is passed along with the
            // command text.
            SqlCommon.RunNonQuery(Connection, insertCommandStr, ParentDebug);
            Debug("Finished Insert");
        }

        /// <summary>
        /// Runs by the same path as RunInsertCmd; only the log text differs.
        /// </summary>
        public void RunUpdateCmd(String updateCommandStr)
        {
            Debug("Running Update SQL Query >  \"{0}\"", updateCommandStr);
            SqlCommon.RunNonQuery(Connection, updateCommandStr, ParentDebug);
            Debug("Finished Update");
        }

        /// <summary>
        /// Verify that the query's results set is not zero length.
        /// </summary>
        /// <param name="queryCommandStr">Query to execute</param>
        /// <param name="idField">ID of the Row that should be inserted by successfully executing <paramref name="queryCommandStr"/></param>
        /// <returns><paramref name="idField"/>'s value in the result set of <paramref name="queryCommandStr"/>.</returns>
        /// <remarks>
        /// Throws if the result set is empty.</remarks>
        protected int verifyInsert(string queryCommandStr, string idField)
        {
            // Reruns a select after an insert; any rows at all count as success.
            DataTable queryResults = RunDataTableQuery(queryCommandStr);

            if (queryResults.Rows.Count > 0)
            {
                // Only the first row is read, and the id column must hold an int for the cast to
                // work.
                return (int)queryResults.Rows[0][idField];
            }

            // Fallback name if no table in TABLE_ID_MAP uses this id column.
            string tableName = Storage.Terms.Properties.Resources.VAL_UNKNOWN;
            // Reverse lookup over the map's values; if several tables used the same id column the
            // last match in enumeration would win.
            foreach(var key in TABLE_ID_MAP.Keys)
            {
                if(TABLE_ID_MAP[key].Equals(idField))
                {
                    tableName = key;
                }
            }
            // The user-facing verbose message is written before the exception, so it is shown even
            // if a caller catches the throw.
            ProcessInsertError(tableName);

            throw new StorageExplorerServerException("Error Inserting Data");
        }

        protected int verifyInsert(QueryData queryTable, string idField)
        {
            // Same check, with the select text built by the QueryData object.
            return verifyInsert(queryTable.QueryString(), idField);
        }

        protected void ProcessInsertError(string rawTableName)
        {
            // Unmapped names come back unchanged, so the raw name or the fallback name still
            // appears in the message.
            string cleanTableName = GetUserNameForTableName(rawTableName);

            string formattedErrorString =
                string.Format(
                    PublicStrings.ERROR_PROCESS_CONFIG_INSERT_FAILED,
                    cleanTableName);

            Verbose(formattedErrorString);
        }

        #region Static Member Data

        /// <summary>
        /// Returns string.Empty for a table not in TABLE_ID_MAP.
        /// </summary>
        internal static string GetIdFieldForTableName(string tableName)
        {
            string res = string.Empty;
            if (TABLE_ID_MAP.ContainsKey(tableName))
            {
                res = TABLE_ID_MAP[tableName];
            }
            return res;
        }

        internal static string GetUserNameForTableName(string tableName)
        {
            // Maps a database table name to its display name for error text; used by
            // ProcessInsertError.
            if (TABLE_NAME_MAP.ContainsKey(tableName))
            {
                return TABLE_NAME_MAP[tableName];
            }
            else
            {
                return tableName;
            }
        }

        protected List<int> GatherDatabaseIndicesForTable(string tablename)
        {
            // An unmapped table yields an empty field name here, which then goes into the query
            // text as is.
            string fieldName = GetIdFieldForTableName(tablename);
            // The format gets the id field as argument 0 and the table as argument 1.
            string queryCommand = string.Format(DatabaseStrings.SELECT_A_FIELD_IN_A_TABLE, fieldName, tablename);
            DataTable queryResults = SqlCommon.GetDataTable(queryCommand, Connection);
            List<int> resultIndices = new List<int>();

            int index;
            foreach (DataRow row in queryResults.Rows)
            {
                // Each id value is cast to int and added in the order the rows came back; an empty
                // table gives an empty list.
                index = (int)row[fieldName];
                resultIndices.Add(index);
            }

            return resultIndices;
        }

        /// <summary>
        /// Maps each table to its id column; read forward by GetIdFieldForTableName and in reverse
        /// by verifyInsert. A duplicate key in this initializer would throw while the type is first
        /// initialized.
        /// </summary>
        protected static readonly Dictionary<string, string> TABLE_ID_MAP = new Dictionary<string, string>
        {
            { DatabaseStrings.TABLE_CONTROLLER, DatabaseStrings.FIELD_CONTROLLERID },
            { DatabaseStrings.TABLE_DRIVE, DatabaseStrings.FIELD_DRIVEID },
            { DatabaseStrings.TABLE_HOST, DatabaseStrings.FIELD_HOSTID },
            { DatabaseStrings.TABLE_HOST_DATABASE, DatabaseStrings.FIELD_DATABASEIDTFR },
            { DatabaseStrings.TABLE_HOSTDBMSFILE, DatabaseStrings.FIELD_FILEID },
            { DatabaseStrings.TABLE_HOSTPHYSDRIVE, DatabaseStrings.FIELD_PHYSDRIVEID },
            { DatabaseStrings.TABLE_HOSTSQLINSTANCE, DatabaseStrings.FIELD_INSTANCEID },
            { DatabaseStrings.TABLE_HOSTVOLUME, DatabaseStrings.FIELD_HOSTVOLID },
            { DatabaseStrings.TABLE_HOSTVOLPHYSDRVJUNCTION, DatabaseStrings.FIELD_HOSTVOLPHYSDRVJNCTNID },
            { DatabaseStrings.TABLE_STORAGEDEVICE, DatabaseStrings.FIELD_STGDVCID },
            { DatabaseStrings.TABLE_TRAY, DatabaseStrings.FIELD_TRAYID },
            { DatabaseStrings.TABLE_VOLUME, DatabaseStrings.FIELD_VOLUMEID },
            { DatabaseStrings.TABLE_VOLGRP, DatabaseStrings.FIELD_VOLGRPID },
            { DatabaseStrings.TABLE_IMPLSTATS, DatabaseStrings.FIELD_IMPLSTATSID },
            { DatabaseStrings.TABLE_DRIVESTATS, DatabaseStrings.FIELD_DRIVESTATSID },
            { DatabaseStrings.TABLE_CNTLRSTATS, DatabaseStrings.FIELD_CNTLRSTATSID },
            { DatabaseStrings.TABLE_VOLGRPSTATS, DatabaseStrings.FIELD_VOLGRPSTATSID },
            { DatabaseStrings.TABLE_VOLUMESTATS, DatabaseStrings.FIELD_VOLSTATSID }
        };

        /// <summary>
        /// Has the same 18 keys as TABLE_ID_MAP, each mapped to the name shown to users in insert
        /// error messages.
        /// </summary>
        protected static readonly Dictionary<string, string> TABLE_NAME_MAP = new Dictionary<string, string>
        {
            { DatabaseStrings.TABLE_CONTROLLER, PublicStrings.DB_TABLE_NAME_CONTROLLER },
            { DatabaseStrings.TABLE_DRIVE,                  PublicStrings.DB_TABLE_NAME_DRIVE },
            { DatabaseStrings.TABLE_HOST,                   PublicStrings.DB_TABLE_NAME_HOST },
            { DatabaseStrings.TABLE_HOST_DATABASE,          PublicStrings.DB_TABLE_NAME_HOSTDB },
            { DatabaseStrings.TABLE_HOSTDBMSFILE,           PublicStrings.DB_TABLE_NAME_HOSTDBMSFILE },
            { DatabaseStrings.TABLE_HOSTPHYSDRIVE,          PublicStrings.DB_TABLE_NAME_HOSTPHYSDRIVE },
            { DatabaseStrings.TABLE_HOSTSQLINSTANCE,        PublicStrings.DB_TABLE_NAME_HOSTSQLINSTNCE },
            { DatabaseStrings.TABLE_HOSTVOLUME,             PublicStrings.DB_TABLE_NAME_HOSTVOLUME },
            { DatabaseStrings.TABLE_HOSTVOLPHYSDRVJUNCTION, PublicStrings.DB_TABLE_NAME_HOSTVOLPHYSDRVJUNCTION },
            { DatabaseStrings.TABLE_STORAGEDEVICE,          PublicStrings.DB_TABLE_NAME_STGDVCE },
            { DatabaseStrings.TABLE_TRAY,                   PublicStrings.DB_TABLE_NAME_TRAY },
            { DatabaseStrings.TABLE_VOLUME,                 PublicStrings.DB_TABLE_NAME_VOLUME },
            { DatabaseStrings.TABLE_VOLGRP,                 PublicStrings.DB_TABLE_NAME_VOLGRP },
            { DatabaseStrings.TABLE_IMPLSTATS,              PublicStrings.DB_TABLE_NAME_IMPL_STATS },
            { DatabaseStrings.TABLE_DRIVESTATS,             PublicStrings.DB_TABLE_NAME_DRIVESTATS },
            { DatabaseStrings.TABLE_CNTLRSTATS,             PublicStrings.DB_TABLE_NAME_CNTLR_STATS },
            { DatabaseStrings.TABLE_VOLGRPSTATS,              PublicStrings.DB_TABLE_NAME_VOLGRP_STATS },
            { DatabaseStrings.TABLE_VOLUMESTATS,            PublicStrings.DB_TABLE_NAME_VOL_STATS }
        };
        #endregion

        #region Queries

        /// <summary>
        /// Query for a single value in a table.
        /// </summary>
        /// <param name="tableName">Table to query</param>
        /// <param name="field">Field to match.</param>
        /// <param name="fieldValue">Value the field must equal.</param>
        /// <param name="fields">Value or list of values to return in the query.</param>
        /// <returns>Query results.</returns>
        protected DataTable QueryFor(string tableName, string field, int fieldValue, params string[] fields)
        {
            // The int overload sends the value through QueryForImpl, which writes it into the SQL
            // text, e.g. ("T", "Id", 5, "A", "B") gives "SELECT A, B FROM T WHERE Id = 5".
            return QueryForImpl(tableName, field, fieldValue.ToString(), fields);
        }

        protected DataTable QueryFor(string tableName, string field, string fieldValue, params string[] fields)
        {
            // Only the compared value is bound as a parameter; the field list, table and column
            // names are formatted straight into the text.
            string queryCmdStr = string.Join(", ", fields);
            string queryString = string.Format("SELECT {0} FROM {1} WHERE {2} = @fieldValue", queryCmdStr, tableName, field);

            using (SqlCommand command = new SqlCommand(queryString, Connection))
            {
                // A null value is sent as DBNull.Value, so the parameter is still supplied to the
                // command.
                command.Parameters.AddWithValue("@fieldValue", (object)fieldValue ?? DBNull.Value);
                DataTable table = new DataTable();
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    // Fill opens the connection if it is closed and returns it to its prior state
                    // afterward, so callers need not open it first.
                    adapter.Fill(table);
                }
                return table;
            }
        }

        private DataTable QueryForImpl(string tableName, string field, string fieldValue, params string[] fields)
        {
            string queryCmdStr = string.Join(", ", fields);
            // Unlike the string overload, the value here is part of the SQL text, and the query
            // runs through SqlCommon, not a local adapter.
            string queryString = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", queryCmdStr, tableName, field, fieldValue);

            return SqlCommon.GetDataTable(queryString, Connection);
        }

        #endregion

    }
}
