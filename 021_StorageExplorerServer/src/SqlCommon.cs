using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alerting.Alerting;
using Logger;
using Storage.Terms.Resources;
using StorageExplorerServer.Types;
using System.Globalization;
using Licensing;

namespace StorageExplorerServer
{
    #region Database Constaints
    /// <summary>
    /// Static class that contains all the Storage Explorer database constants.
    /// </summary>
    public static class SE_DB_CONSTS
    {
        #region Database Deletion Order

        /// <summary>
        /// Child tables come before the tables they reference: host file and database rows go
        /// before host volumes and drives, and stats rows before the objects they describe.
        /// Deleting in this order avoids foreign-key failures, and a new table must be placed
        /// before anything it references.
        /// </summary>
        public static List<string> GetTableDeletionOrder()
        {
            return new List<string>()
                       {
                           DatabaseStrings.TABLE_HOSTDBMSFILE,
                           DatabaseStrings.TABLE_HOST_DATABASE,
                           DatabaseStrings.TABLE_HOSTVOLPHYSDRVJUNCTION,
                           DatabaseStrings.TABLE_HOSTVOLUME,
                           DatabaseStrings.TABLE_HOSTPHYSDRIVE,
                           DatabaseStrings.TABLE_HOSTSQLINSTANCE,
                           DatabaseStrings.TABLE_DRIVESTATS,
                           DatabaseStrings.TABLE_DRIVE,
                           DatabaseStrings.TABLE_TRAY,
                           DatabaseStrings.TABLE_IMPLSTATS,
                           DatabaseStrings.TABLE_VOLUMESTATS,
                           DatabaseStrings.TABLE_VOLUME,
                           DatabaseStrings.TABLE_VOLGRPSTATS,
                           DatabaseStrings.TABLE_VOLGRP,
                           DatabaseStrings.TABLE_CNTLRSTATS,
                           DatabaseStrings.TABLE_CONTROLLER,
                           DatabaseStrings.TABLE_STORAGEDEVICE,
                           DatabaseStrings.TABLE_HOST,
                           DatabaseStrings.TABLE_LICENSEKEY
                       };
        }
        #endregion Database Deletion Order

        #region SQL Database Constants

        // 
        // Host Database Table
        // 

        /// <summary>
        /// Column field for the host database identifier
        /// </summary>
        public readonly static SEDatabaseColumn DB_PARAM_ID = SEDatabaseColumn.NewIDField(DatabaseStrings.FIELD_DATABASEIDTFR);

        // 
        // Host Database Files Table
        // 

        /// <summary>
        /// Column field for the host database file identifier
        /// </summary>
        public readonly static SEDatabaseColumn HOSTDBMS_PARAM_ID = SEDatabaseColumn.NewIDField(DatabaseStrings.FIELD_FILEID);

        /// <summary>
        /// Column field for the host database physical file name
        /// </summary>
        public readonly static SEDatabaseColumn HOSTDBMS_PARAM_PHYSNAME = new SEDatabaseColumn(DatabaseStrings.FIELD_PHYSICAL_NAME, SqlDbType.NVarChar, 100);

        /// <summary>
        /// Column field for which database file the host database file is in the host database
        /// </summary>
        public readonly static SEDatabaseColumn HOSTDBMS_PARAM_DBFILENAME = new SEDatabaseColumn(DatabaseStrings.FIELD_DATABASE_FILENAME, SqlDbType.NVarChar, 100);

        /// <summary>
        /// Column field for the host database identifier used in the host database files table
        /// </summary>
        public readonly static SEDatabaseColumn HOSTDBMS_PARAM_DB_IDTFR = SEDatabaseColumn.NewIDField(DatabaseStrings.FIELD_DATABASEIDTFR);

        /// <summary>
        /// Column field for the host volume identifier used in the host database files table
        /// </summary>
        public readonly static SEDatabaseColumn HOSTDBMS_PARAM_HOSTVOLID = SEDatabaseColumn.NewIDField(DatabaseStrings.FIELD_HOSTVOLID);

        // 
        // Host Volumes Table
        // 

        /// <summary>
        /// Column field for the host volume identifier
        /// </summary>
        public readonly static SEDatabaseColumn HOSTVOL_PARAM_ID = SEDatabaseColumn.NewIDField(DatabaseStrings.FIELD_HOSTVOLID);

        /// <summary>
        /// Column field for the host volume mount path
        /// </summary>
        public readonly static SEDatabaseColumn HOSTVOL_PARAM_MNT_PNT = new SEDatabaseColumn(DatabaseStrings.FIELD_HOSTMOUNTPOINT, SqlDbType.NVarChar, 100);

        /// <summary>
        /// Column field for the host volume label
        /// </summary>
        public readonly static SEDatabaseColumn HOSTVOL_PARAM_LABEL = new SEDatabaseColumn(DatabaseStrings.FIELD_HOSTVOLLABEL, SqlDbType.NVarChar, 100);

        /// <summary>
        /// Column field for the host volume physical drive identifier
        /// </summary>
        public readonly static SEDatabaseColumn HOSTVOL_PARAM_PHYS_DRV_ID = SEDatabaseColumn.NewIDField(DatabaseStrings.FIELD_PHYSDRIVEID);

        // 
        // Host Volume Physical Drive Junction Table
        // 

        /// <summary>
        /// Column field for the physical drive identifier in the host volume physical drive junction table
        /// </summary>
        public readonly static SEDatabaseColumn JUNCTION_PARAM_PHYDRVID = SEDatabaseColumn.NewIDField(DatabaseStrings.FIELD_PHYSDRIVEID);

        /// <summary>
        /// Column field for the host volume identifier in the host volume physical drive junction table
        /// </summary>
        public readonly static SEDatabaseColumn JUNCTION_PARAM_HOSTVOLID = SEDatabaseColumn.NewIDField(DatabaseStrings.FIELD_HOSTVOLID);

        // 
        // Storage Volumes Table
        // 

        /// <summary>
        /// Column field for the storage volume identifier
        /// </summary>
        public readonly static SEDatabaseColumn VOL_PARAM_ID = SEDatabaseColumn.NewIDField(DatabaseStrings.FIELD_VOLUMEID);

        /// <summary>
        /// Column field for the storage volume label
        /// </summary>
        public readonly static SEDatabaseColumn VOL_PARAM_LABEL = new SEDatabaseColumn(DatabaseStrings.FIELD_VOLUME_LABEL, SqlDbType.NVarChar, 100);

        /// <summary>
        /// Column field for the storage volume controller identifier
        /// </summary>
        public readonly static SEDatabaseColumn VOL_PARAM_CTLR_ID = SEDatabaseColumn.NewIDField(DatabaseStrings.FIELD_CONTROLLERID);

        /// <summary>
        /// Column field for the storage volume group identifier
        /// </summary>
        public readonly static SEDatabaseColumn VOL_PARAM_VOLGRP_ID = SEDatabaseColumn.NewIDField(DatabaseStrings.FIELD_VOLGRPID);

        // 
        // Alerts Table
        // 

        /// <summary>
        /// Column field for the alert identifier
        /// </summary>
        public readonly static SEDatabaseColumn ALERTS_PARAM_ID = SEDatabaseColumn.NewIDField("alerts_id");
        #endregion SQL Database Constants
    }
    #endregion Database Constaints

    #region SqlCommon
    /// <summary>
    /// Static class holding common methods for accessing database information.
    /// </summary>
    public static class SqlCommon
    {
        #region CommonDefinations
        /// <summary>
        /// Timeout in seconds (10 minutes) for DataTable queries, to allow for long-running reads.
        /// </summary>
        private static readonly Logger.ILogger Logger = EnvironmentSettings.ServerLogger;
        private const int SQL_CMD_TIMEOUT = 600;
        /// <summary>
        /// Tried in order as string, Int32, Int64. The first cast that does not throw gives the
        /// column's text, so any other column type ends up empty.
        /// </summary>
        private static readonly Func<SqlDataReader, string, string>[] SearchersFunc =
            new[]{
                    new Func<SqlDataReader, string, string>((reader, key) => { return (string)reader[key]; }),
                    new Func<SqlDataReader, string, string>((reader, key) => { return    ((Int32)reader[key]).ToString(); }),
                    new Func<SqlDataReader, string, string>((reader, key) => { return    ((Int64)reader[key]).ToString(); })
                 };
        #endregion CommonDefinations

        #region Server Connection
        /// <summary>
        /// Generates the connection string to the Storage Explorer database.
        /// </summary>
        /// <param name="instanceName">Name of the SQL instance.</param>
        /// <returns></returns>
        public static string GetConnectionString(string instanceName)
        {
            var databaseName = EnvironmentSettings.GetDatabaseName();
            return string.Format(DatabaseStrings.DB_CONNECTION_STRING, instanceName, databaseName);
        }

        /// <summary>
        /// Executes a SQL query and returns the result as a data table. 
        /// </summary>
        /// <param name="command">SQL query to execute.</param>
        /// <param name="conn">SQL connection to the Storage Explorer database.</param>
        /// <returns>A data table containing the query result; empty if the query failed.</returns>
        public static DataTable GetDataTable(string command, SqlConnection conn)
        {
            Logger.Debug("Getting Data Table for Query: \"{0}\"", command);

            var dt = new DataTable { Locale = CultureInfo.InvariantCulture };
            var cmd = new SqlCommand
            {
                CommandTimeout = SQL_CMD_TIMEOUT,
                CommandType = CommandType.Text,
                CommandText = command,
                Connection = conn
            };
            // The adapter is not disposed; ownership of conn stays with the caller, which has to
            // open and close it.
            var sda = new SqlDataAdapter(cmd) {SelectCommand = cmd};

            try
            {
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                Logger.Info("Error when getting a datatable: {0}", ex);
            }

            return dt;
        }

        /// <summary>
        /// Executes a SQL query to the Storage Explorer database to retrieve a data table.
        /// </summary>
        /// <param name="command">SQL query to execute.</param>
        /// <param name="tableName">Name to use for the data table.</param>
        /// <param name="commandType">Type of SQL command to use.</param>
        /// <param name="parameters">Parameters to pass to the SQL command with the query.</param>
        /// <param name="conn">SQL connection to the Storage Explorer database.</param>
        /// <returns>A data table representing the queried information.</returns>
        public static DataTable GetDataTable(string command, string tableName, CommandType commandType, SqlParameter[] parameters, SqlConnection conn)
        {
            Logger.Debug(string.Format("Executing the command {0}", command));
            var dt = new DataTable { Locale = CultureInfo.InvariantCulture };
            using (var cmd = new SqlCommand(command, conn))
            {
                cmd.CommandType = commandType;
                foreach (var parameter in parameters)
                {
                    cmd.Parameters.Add(parameter);
                }
                var adapter = new SqlDataAdapter(cmd);
                try
                {
                    adapter.Fill(dt);
                }
                catch (Exception ex)
                {
                    Logger.Info("Error when getting a datatable: {0}", ex);
                    // Unlike the overload above, this one rethrows after logging.
                    throw;
                }
                dt.TableName = tableName;
                return dt;
            }
        }

        /// <summary>
        /// Executes a Sql query to the Storage Explorer database.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="conn"></param>
        /// <returns>The first row from the table, or null if there is none; if the table does not hold exactly one row, a warning is logged.</returns>
        public static DataRow GetFirstRow(string command, SqlConnection conn)
        {
            var dt = GetDataTable(command, conn);
            // Only warns on a count other than one. With zero rows null is returned, and with
            // several rows the extra ones are dropped.
            if (dt.Rows.Count != 1)
            {
                Logger.Warning("Expected a single row from the query '{0}', got {1} rows", command, dt.Rows.Count);
            }

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            return dt.Rows[0];
        }

        private static string _MasterDbCxn = string.Empty;

        /// <summary>
        /// Returns the connection string for the Master database.
        /// </summary>
        /// <returns>Returns the connection string for the Master database. </returns>
        public static string GetMasterDatabaseConnectionString()
        {
            if (string.IsNullOrEmpty(_MasterDbCxn))
            {
                // Built once and cached in a static field for the local default instance (".").
                _MasterDbCxn = string.Format(DatabaseStrings.SQL_CONNECT_MASTER, ".");
            }

            return _MasterDbCxn;
        }
        #endregion Server Connection

        #region SQL Queries

        /// <summary>
        /// Returns one '|'-joined string per row, with the fields in the order of columns. columns
        /// and debugScript are not validated; debugScript is not read at all. Any error is logged
        /// and the rows collected so far are returned.
        /// </summary>
        public static List<string> GetSqlQuery(SqlConnection myConnection, string sqlCommandStr, List<string> columns, bool debugScript)
        {
            
            var result = new List<string>();

            Logger.Debug("Result of: {0} is:", sqlCommandStr);

            using (SqlCommand cmd = new SqlCommand(sqlCommandStr, myConnection))
            {
                try
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var line = string.Empty;

                            for (int i = 0; i < columns.Count; i++)
                            {
                                var item = columns[i];
                                var strVal = string.Empty;

                                // The separator goes in before every field except the first, so n
                                // columns give n-1 '|' characters, even when a value itself is
                                // empty.
                                if (i > 0)
                                {
                                    line += "|";
                                }

                                var found = false;
                                foreach (var searcher in SearchersFunc)
                                {
                                    try
                                    {
                                        strVal = searcher(reader, item);
                                        found = true;
                                        break;
                                    }
                                    catch
                                    {
                                    }
                                }

                                if (!found)
                                {
                                    Logger.Verbose("For SQL Query: " + sqlCommandStr);
                                    Logger.Verbose("String, Int, & Long didn't work");
                                }


                                line += strVal;
                            }
                            
                            result.Add(line);
                        }
                        reader.Close();
                        Logger.Debug(() => { return string.Join(",", result.ToArray()); });
                    }
                }
                catch (Exception ex)
                {
                    Logger.Info ("ERROR:  Caught exception in SqlCommon::GetSqlQuery():  " + ex);
                    Logger.Verbose("SQL Query was: > {0} <", sqlCommandStr);
                }
            }

            return result;
        }

        /// <summary>
        /// Failures are only logged, so the caller never learns whether the command ran.
        /// </summary>
        public static void RunNonQuery(SqlConnection myConnection, string sqlCommandStr, bool debugScript)
        {
            Logger.Debug("RunNonQuery() sqlCommandStr => {0} <", sqlCommandStr);

            using (SqlCommand cmd = new SqlCommand(sqlCommandStr, myConnection))
            {
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.Info("ERROR:  Caught exception in SqlCommon::RunNonQuery(), trying to call ExecuteNonQuery():  " + ex);
                    Logger.Verbose("SQL Command was: > {0} <", sqlCommandStr);
                }
            }
        }

        /// <summary>
        /// Updates the database if the value has changed in the given table where the RowID column matches the passed in RowId.
        /// </summary>
        /// <param name="rowID">ID of the row in the table.</param>
        /// <param name="tableName">Name of the table to use.</param>
        /// <param name="idField">ID field in the table.</param>
        /// <param name="field">Field to update in the table.</param>
        /// <param name="oldVal">Old value to test.</param>
        /// <param name="newVal">New value to replace the old value with.</param>
        /// <param name="myConnection">Connection to the database.</param>
        /// <returns></returns>
        public static bool UpdateTableEntry(int rowID, string tableName, SqlParameter idField, SqlParameter field, object oldVal, object newVal, SqlConnection myConnection)
        {
            // oldVal must not be null, or this throws NullReferenceException. When it is
            // unchanged, no SQL is sent and the method returns false.
            if (oldVal.Equals(newVal))
            {
                // if no change, no need to perform any database operations
                return false;
            }

            // The table and column names are formatted straight into the SQL text, while the
            // values travel as parameters.
            var sql = string.Format(DatabaseStrings.UPDATE_GENERIC, tableName, field.SourceColumn, field.ParameterName, idField.SourceColumn, idField.ParameterName);


            using (var cmd = new SqlCommand(sql, myConnection))
            {
                // The same SqlParameter objects are added to this command, so they cannot be
                // attached to another live command at the same time.
                cmd.Parameters.Add(idField);
                cmd.Parameters.Add(field);

                idField.Value = rowID;
                field.Value = newVal;

                var updated = cmd.ExecuteNonQuery();

                // True when at least one row matched rowID and was written.
                return updated != 0;
            }
        }
        #endregion SQL Queries
    }

    #endregion SqlCommon

}
