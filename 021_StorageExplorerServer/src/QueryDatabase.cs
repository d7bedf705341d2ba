/*
 * Runs a fixed sequence of SQL queries against the configured SQL Server instance and writes each
 * result to the PowerShell pipeline. RunProcessRecord opens one connection and hands it to
 * RunQueries, which reuses it for every query in turn. For each query, RunQueries rebuilds a
 * shared list of field names, calls SqlCommon.GetSqlQuery, and writes the returned list followed
 * by a single-space string as a separator. If the connection cannot be opened, the error is logged
 * and rethrown wrapped in StorageExplorerServerException, and no query runs.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

using StorageExplorerServer.Exceptions;
using StorageExplorerServer.Cmdlets;

namespace StorageExplorerServer
{
    /// <summary>
    /// VerbsCommon.Get supplies the verb, so PowerShell exposes this cmdlet as Get-QueryDatabase.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "QueryDatabase")]
    public class QueryDatabase : ServerInstanceCmdletBase
    {
        /// <summary>
        /// The using block disposes the connection whether the queries finish or throw partway
        /// through.
        /// </summary>
        protected override void RunProcessRecord()
        {
            // dbName appears only in the log line and the error message; the connection string is
            // built from the instance name alone.
            string dbName = EnvironmentSettings.GetDatabaseName();
            string instanceName = SQLInstanceName;
            // Open a connection to the database
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(SqlCommon.GetConnectionString(instanceName)))
            {
                try
                {
                    // Only Open is inside the try, so an exception thrown later by a query is not
                    // wrapped or logged here.
                    connection.Open();
                }
                catch (Exception e)
                {
                    // e.ToString() writes the full exception text, including the stack trace, to
                    // the verbose log before it is rethrown.
                    CmdletBase.Logger.Verbose("Cannot establish connection to database " + dbName + ".  Exception is " + e.ToString());
                    // The original exception is kept as the inner exception, and the database name
                    // is formatted into the resource message.
                    throw new StorageExplorerServerException(string.Format(Storage.Terms.Properties.Resources.ERROR_DB_CONNECTION, dbName), e);
                }

                // Reached only after Open has succeeded, so every query in RunQueries runs on this
                // already open connection.
                RunQueries(connection);
            }
        }

        /// <summary>
        /// All queries share one fieldList, so each block must call Clear before adding names, or
        /// the previous query's names would carry into the next call.
        /// </summary>
        private void RunQueries(System.Data.SqlClient.SqlConnection myConnection)
        {
            // This initial list is replaced by the return value of each GetSqlQuery call.
            List<string> outputList = new List<string>();
            List<string> fieldList = new List<string>();

            string queryString = "SELECT * FROM thost";
            fieldList.Clear();
            fieldList.Add("hostname");
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_HOSTID);
            outputList = SqlCommon.GetSqlQuery(myConnection, queryString, fieldList, DEBUG_SCRIPT);

            // WriteObject with a single argument sends the whole list down the pipeline as one
            // object rather than one item per string.
            WriteObject(outputList);
            // Without this, the output of the queries meld together.
            WriteObject(" ");

            queryString = "SELECT tvolume.* FROM tvolume";
            fieldList.Clear();
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_VOLUME_WWN);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_VOLUME_LABEL);
            outputList = SqlCommon.GetSqlQuery(myConnection, queryString, fieldList, DEBUG_SCRIPT);

            WriteObject(outputList);
            WriteObject(" ");

            queryString = "SELECT tvolumegroup.* FROM tvolumegroup";
            fieldList.Clear();
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_VOLGRP_WWN);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_VOLGRP_LABEL);
            outputList = SqlCommon.GetSqlQuery(myConnection, queryString, fieldList, DEBUG_SCRIPT);

            WriteObject(outputList);
            WriteObject(" ");

            // With an inner join, a drive whose tray_id has no matching row in ttray does not
            // appear in this result.
            queryString = "SELECT tdrive.drive_wwn, tdrive.slot_number, ttray.tray_number, ttray.tray_sn FROM tdrive INNER JOIN ttray ON tdrive.tray_id = ttray.tray_id";
            fieldList.Clear();
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_DRIVE_WWN);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_SLOTNUM);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_TRAY_NUMBER);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_TRAY_SERIALNUMBER);
            outputList = SqlCommon.GetSqlQuery(myConnection, queryString, fieldList, DEBUG_SCRIPT);

            WriteObject(outputList);
            WriteObject(" ");

            // All tdrive columns are selected, but only three field names are passed for this
            // query.
            queryString = "SELECT tdrive.* FROM tdrive";
            fieldList.Clear();
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_DRIVE_WWN);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_SLOTNUM);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_VOLGRPID);
            outputList = SqlCommon.GetSqlQuery(myConnection, queryString, fieldList, DEBUG_SCRIPT);

            WriteObject(outputList);
            WriteObject(" ");

            queryString = "SELECT tray_number, tray_sn FROM ttray";
            fieldList.Clear();
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_TRAY_NUMBER);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_TRAY_SERIALNUMBER);
            outputList = SqlCommon.GetSqlQuery(myConnection, queryString, fieldList, DEBUG_SCRIPT);

            WriteObject(outputList);
            WriteObject(" ");

            // Controllers whose storagedevice_id has no matching tstoragedevice row are left out
            // by the inner join.
            queryString = "SELECT tcontroller.controller_ip_1, tcontroller.controller_ip_2, tstoragedevice.array_wwn FROM tcontroller INNER JOIN tstoragedevice ON tcontroller.storagedevice_id = tstoragedevice.storagedevice_id";
            fieldList.Clear();
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_CONTROLLERIP1);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_CONTROLLERIP2);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_ARRAYWWN);
            outputList = SqlCommon.GetSqlQuery(myConnection, queryString, fieldList, DEBUG_SCRIPT);

            WriteObject(outputList);
            WriteObject(" ");
            //joining multiple tables
            queryString = "SELECT thostsqlinstance.instance_id, thostsqlinstance.server_name, thostdatabase.database_identifier, thostdatabase.database_id, thostdatabase.database_name, thostdbmsfile.file_id, thostdbmsfile.physical_name, thostdbmsfile.database_filename, thostdbmsfile.hostvolume_id FROM thostsqlinstance INNER JOIN thostdatabase ON thostsqlinstance.instance_id = thostdatabase.instance_id INNER JOIN thostdbmsfile ON thostdatabase.database_identifier = thostdbmsfile.database_identifier";
            // The chain runs from instance to database to file, so a row appears only when all
            // three tables match. The nine names follow the column order of the select.
            fieldList.Clear();
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_INSTANCEID);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_SERVERNAME);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_DATABASEIDTFR);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_DATABASEID);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_DATABASE_NAME);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_FILEID);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_PHYSICAL_NAME);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_DATABASE_FILENAME);
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_HOSTVOLID);
            outputList = SqlCommon.GetSqlQuery(myConnection, queryString, fieldList, DEBUG_SCRIPT);

            WriteObject(outputList);
            WriteObject(" ");

            // This query reads the SQL Server system views sys.master_files and sys.databases
            // instead of the application tables, and sorts the rows by database name.
            queryString = "select serverproperty ('servername') as 'host server', d.database_id, f.file_guid, d.name as logical_database_name, f.name as logical_database_file_name, f.physical_name as physical_file_path_name  from sys.master_files f  inner join sys.databases d on f.database_id = d.database_id  order by d.name asc";
            fieldList.Clear();
            // "host server" and the other literal names below match the AS aliases in the query
            // text, so renaming an alias means changing the matching name here too.
            fieldList.Add("host server");
            fieldList.Add(Storage.Terms.Resources.DatabaseStrings.FIELD_DATABASEID);
            fieldList.Add("logical_database_name");
            fieldList.Add("logical_database_file_name");
            fieldList.Add("physical_file_path_name");
            outputList = SqlCommon.GetSqlQuery(myConnection, queryString, fieldList, DEBUG_SCRIPT);

            WriteObject(outputList);
            // A separator is also written after the last result, so the output always ends with a
            // single-space string.
            WriteObject(" ");

        }

    }
}
