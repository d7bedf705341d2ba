/*
 * Brings a SQL Server inventory database in line with configuration gathered from hosts and
 * storage arrays. InsertData stores the calling cmdlet in a static field and then runs
 * ProcessConfigData. That method opens one connection, checks the schema version, snapshots the
 * row ids of thirteen tables and matches each host record to array data by volume WWN. For each
 * licensed match it walks a find-or-insert chain from host through storage device, controller,
 * volume group, volume, trays, drives and the SQL Server instance, database and file rows,
 * collecting the ids it gets back. CompareTableLists then deletes rows whose ids were in the
 * snapshot but were not returned in this pass.
 */
using StorageTypeLibrary.Type;
using Storage.Terms.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using StorageTypeLibrary.Units;
using StorageExplorerServer.DatabaseMigration;
using static StorageExplorerServer.ServerTypes;
using StorageExplorerServer.Diagnostics;
using Alerting.Alerting;
using Microsoft.SqlServer.Management.Smo;
using StorageExplorerServer.ArrayProcessors;
using Licensing;
using StorageExplorerServer.Resources;

namespace StorageExplorerServer
{
    public static class InsertConfigData
    {
        /// <summary>
        /// Static readonly, so the default general event logger is resolved once, when the class is
        /// first initialized.
        /// </summary>
        private static readonly Logger.ILogger Logger = global::Logger.GeneralEventLogger.getDefaultLogger();

        /*****************************/
        /**  Public member fields.  **/
        /*****************************/

        public static ServerInstanceCmdletBase ParentCmdlet = null;

        /*****************************/
        /**  Public member methods  **/
        /*****************************/

        public static bool InsertData(Hashtable osData, List<ControllerConfigData> arrayData, string instanceName, ServerInstanceCmdletBase parent)
        {
            // ParentCmdlet is static, so this assignment replaces the cmdlet seen by every method
            // in the class. It has to happen before ProcessConfigData runs. The verbose, warning
            // and error-report paths call ParentCmdlet without a null check, while only the
            // debug-flag reads tolerate null.
            InsertConfigData.ParentCmdlet = parent;

            // An exception from processing is written as a verbose message with its text and then
            // rethrown with a bare throw, which keeps the original stack trace. Expected failures
            // such as empty input or an unlicensed array come back as false instead.
            try
            {
                return ProcessConfigData(osData, arrayData, instanceName);
            }
            catch (Exception e)
            {
                ParentCmdlet.WriteVerbose(string.Format(Resources.PublicStrings.ERROR_INSERTING_DATA, e.Message));
                throw;
            }
        }

        /// <summary>
        /// Finds a controller by its pair of IP addresses, or inserts one, and returns its id. It
        /// returns -1 when the inserted row cannot be read back. If an existing controller is
        /// stored under a different storage device than storagedeviceID, it is moved to the new
        /// device by an update, so the controller keeps its id across a storage system change.
        /// </summary>
        public static int ProcessController(SqlConnection myConnection, string ip1, string ip2, int storagedeviceID)
        {
            int controllerId = -1;
            List<string> fields = new List<string>();
            bool debug = ParentCmdlet != null && ParentCmdlet.DEBUG_SCRIPT;
            // Both addresses go into the SQL text with single quotes doubled by EscapeQuotes. The
            // same query string is run again after an insert to read back the generated id.
            string selectControllerByIp = string.Format(DatabaseStrings.SELECT_CONTROLLERID_IN_CNTRLR_BY_IPADDRS, EscapeQuotes(ip1), EscapeQuotes(ip2));

            fields.Add(DatabaseStrings.FIELD_CONTROLLERID);
            List<string> selectResult = SqlCommon.GetSqlQuery(myConnection, selectControllerByIp, fields, debug);

            if (selectResult.Count > 0)
            {
                controllerId = Convert.ToInt32(selectResult[0]);

                // Clear out the fields and now search for the storagedeviceID that is associated
                // with this controller. If it is not the same as the input, then
                // we have to UPDATE it, a storage system change has occurred.

                string selectSDeviceidByController = string.Format(DatabaseStrings.SELECT_STGDVCID_IN_CONTROLLER_BY_CNTRLID, controllerId);
                fields.Clear();
                fields.Add(DatabaseStrings.FIELD_STGDVCID);
                selectResult = SqlCommon.GetSqlQuery(myConnection, selectSDeviceidByController, fields, debug);
                // The first result is read without a count check, so this relies on the controller
                // row found just above still being there.
                int storagedeviceIDFromDB = Convert.ToInt32(selectResult[0]);
                if (storagedeviceIDFromDB != storagedeviceID)
                {
                    Debug(string.Format("Storage System change:  {0} <> {1}", storagedeviceIDFromDB, storagedeviceID));
                    string updateStoragedeviceid = string.Format(DatabaseStrings.UPDATE_STGDEVICEID_IN_CONTROLLER_BY_CNTRLRID, controllerId, storagedeviceID);
                    SqlCommon.RunNonQuery(myConnection, updateStoragedeviceid, debug);
                }
            }
            else
            {
                Debug("controller_ip_x " + ip1 + " not found.  Adding...");
                string insertController = string.Format(DatabaseStrings.INSERT_CONTROLLER, EscapeQuotes(ip1), EscapeQuotes(ip2), storagedeviceID);
                SqlCommon.RunNonQuery(myConnection, insertController, debug);

                // fields still holds only the controller-id field at this point, because it is
                // cleared only in the found branch. The re-query therefore returns the id of the
                // row just inserted.
                selectResult = SqlCommon.GetSqlQuery(myConnection, selectControllerByIp, fields, debug);
                if (selectResult.Count > 0)
                {
                    controllerId = Convert.ToInt32(selectResult[0]);
                }
                else
                {
                    // This only reports the failure; controllerId stays -1, and ProcessConfigData
                    // treats that as a failure through its < 1 check.
                    ProcessConfigInsertError(Resources.PublicStrings.DB_TABLE_NAME_CONTROLLER, DatabaseStrings.TABLE_CONTROLLER);
                }
            }

            Debug("For ProcessController() index is " + controllerId);

            return controllerId;
        }

        /// <summary>
        /// Hands the storage device find-or-insert to a StorageArrayProcessor bound to the storage
        /// device table. The caller checks the returned id with &lt; 1.
        /// </summary>
        public static int ProcessStorageDevice(SqlConnection myConnection, string desiredCtlrIP, string password, int licensekeyID, int hostid, IStorageSystem storageSystem)
        {
            StorageArrayProcessor arrayProcessor = new StorageArrayProcessor(
                new StorageObjectDBInterface(myConnection, DatabaseStrings.TABLE_STORAGEDEVICE),
                storageSystem);

            return arrayProcessor.ProcessStorageDevice(desiredCtlrIP, password, licensekeyID, hostid);
        }

        /// <summary>
        /// Find-or-insert for a host, keyed on hostname and IP address together, so the same name
        /// with a new address gets a separate row. Returns the host id, or -1 when the inserted row
        /// cannot be selected again.
        /// </summary>
        internal static int ProcessHost(SqlConnection myConnection, string hostname, string ipAddress)
        {
            int hostId = -1;
            List<string> fields = new List<string>();
            bool debug = ParentCmdlet != null && ParentCmdlet.DEBUG_SCRIPT;
            // The lookup string is built once and run twice: once before the insert, and again
            // after it to read back the generated id.
            string selectHostId = string.Format(PrivateStrings.QUERY_HOSTID_FROM_NAME_AND_IP, EscapeQuotes(hostname), EscapeQuotes(ipAddress));

            fields.Add(DatabaseStrings.FIELD_HOSTID);
            Debug("Query = {0}", selectHostId);
            List<string> selectResult = SqlCommon.GetSqlQuery(myConnection, selectHostId, fields, debug);
            Debug("result.Count = {0}", selectResult != null ? selectResult.Count.ToString() : "null");

            if (selectResult.Count > 0)
            {
                hostId = Convert.ToInt32(selectResult[0]);
            }
            else
            {
                Debug("hostname {0} not found.  Adding...", hostname);
                string insertHost = string.Format(DatabaseStrings.INSERT_HOST, EscapeQuotes(hostname), EscapeQuotes(ipAddress));
                SqlCommon.RunNonQuery(myConnection, insertHost, debug);

                selectResult = SqlCommon.GetSqlQuery(myConnection, selectHostId, fields, debug);
                if (selectResult.Count > 0)
                {
                    hostId = Convert.ToInt32(selectResult[0]);
                }
                else
                {
                    ProcessConfigInsertError(Resources.PublicStrings.DB_TABLE_NAME_HOST, DatabaseStrings.TABLE_HOST);
                }
            }
            Debug("For ProcessHost() index is " + hostId);

            return hostId;
        }

        /// <summary>
        /// Deletes stale rows. For each table, any id in the old snapshot that is missing from the
        /// new list is deleted, one statement per id. Example: old [1, 2, 3] and new [2, 2, 5]
        /// leave [1, 3], so rows 1 and 3 are deleted. The 5 is ignored and the second 2 removes
        /// nothing. The old lists are changed in place.
        /// </summary>
        private static void CompareTableLists(SqlConnection myConnection, Hashtable oldHashTable, Hashtable newHashTable)
        {
            // The loop follows the fixed order returned by SE_DB_CONSTS.GetTableDeletionOrder, not
            // the hashtable keys. A table that is not named in that order is never cleaned.
            List<string> sortedKeyList = SE_DB_CONSTS.GetTableDeletionOrder();

            foreach (var tableName in sortedKeyList)
            {
                // A table missing from either hashtable is skipped rather than treated as empty.
                if (!oldHashTable.ContainsKey(tableName) || !newHashTable.ContainsKey(tableName))
                {
                    Debug("Key " + tableName + " not in oldHashTable or newHashTable ");
                    continue;
                }

                List<int> tableidsNotFiltered = (List<int>)oldHashTable[tableName];
                List<int> tableids = (List<int>)newHashTable[tableName];

                // If either side is empty, the table is skipped. So a pass that returned no ids
                // for a table deletes nothing from it, even though every stored row there was left
                // unmatched.
                if (tableidsNotFiltered.Count < 1 || tableids.Count < 1)
                {
                    continue;
                }

                foreach (int id in tableids)
                {
                    tableidsNotFiltered.Remove(id);
                }

                foreach (int id in tableidsNotFiltered)
                {
                    // The id column is looked up from the table name. A table unknown to
                    // GetIdStringFromTableName yields an empty column name in the delete text.
                    string icName = GetIdStringFromTableName(tableName);
                    string deleteFromTable = string.Format(DatabaseStrings.DELETE_IN_A_TABLE_BY_A_ID, tableName, tableName, icName, id);

                    Debug("SQL CMD: " + deleteFromTable);
                    SqlCommand cmd = new SqlCommand(deleteFromTable, myConnection);
            
                    using (cmd)
                    {
                        // Each delete must affect exactly one row. Zero or several rows throws,
                        // and the exception ends the remaining deletions along with the rest of
                        // the pass.
                        int updatedRows = cmd.ExecuteNonQuery();

                        if(updatedRows != 1)
                        {
                            throw new Exception(String.Format(Storage.Terms.Properties.Resources.ERROR_DBQRY_UPDATE_RESULT_NEQ_ONE, updatedRows));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every method here logs through EnvironmentSettings.ServerLogger using a format string
        /// and arguments. Calls that build their text by concatenation simply pass no arguments.
        /// </summary>
        private static void Debug(string mainStr, params Object[] args)
        {
            EnvironmentSettings.ServerLogger.Debug(mainStr, args);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// it's becomes it''s. Null comes back as null, which string.Format then renders as an
        /// empty string.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Snapshots the current ids of the thirteen tables that CompareTableLists may clean, keyed
        /// by table name. It runs before any insert, so rows added in this pass are never in the
        /// old lists. The keys here must match those of the hashtable built at the end of
        /// ProcessConfigData, or the table is skipped.
        /// </summary>
        private static Hashtable GatherDatabaseIndices(SqlConnection myConnection)
        {
            Hashtable ret = new Hashtable();

            string tablename = DatabaseStrings.TABLE_CONTROLLER;
            List<int> controllers = GatherDatabaseIndicesForTable(myConnection, tablename, DatabaseStrings.FIELD_CONTROLLERID);
            ret.Add(tablename, controllers);

            tablename = DatabaseStrings.TABLE_DRIVE;
            List<int> drives = GatherDatabaseIndicesForTable(myConnection, tablename, DatabaseStrings.FIELD_DRIVEID);
            ret.Add(tablename, drives);

            tablename = DatabaseStrings.TABLE_HOST;
            List<int> hosts = GatherDatabaseIndicesForTable(myConnection, tablename, DatabaseStrings.FIELD_HOSTID);
            ret.Add(tablename, hosts);

            tablename = DatabaseStrings.TABLE_HOST_DATABASE;
            List<int> hostDatabase = GatherDatabaseIndicesForTable(myConnection, tablename, DatabaseStrings.FIELD_DATABASEIDTFR);
            ret.Add(tablename, hostDatabase);

            tablename = DatabaseStrings.TABLE_HOSTDBMSFILE;
            List<int> hostdbmsfiles = GatherDatabaseIndicesForTable(myConnection, tablename, DatabaseStrings.FIELD_FILEID);
            ret.Add(tablename, hostdbmsfiles);

            tablename = DatabaseStrings.TABLE_HOSTPHYSDRIVE;
            List<int> hostphysdrives = GatherDatabaseIndicesForTable(myConnection, tablename, DatabaseStrings.FIELD_PHYSDRIVEID);
            ret.Add(tablename, hostphysdrives);

            tablename = DatabaseStrings.TABLE_HOSTSQLINSTANCE;
            List<int> hostinstances = GatherDatabaseIndicesForTable(myConnection, tablename, DatabaseStrings.FIELD_INSTANCEID);
            ret.Add(tablename, hostinstances);

            tablename = DatabaseStrings.TABLE_HOSTVOLUME;
            List<int> hostvolumes = GatherDatabaseIndicesForTable(myConnection, tablename, DatabaseStrings.FIELD_HOSTVOLID);
            ret.Add(tablename, hostvolumes);

            tablename = DatabaseStrings.TABLE_HOSTVOLPHYSDRVJUNCTION;
            List<int> junctionTable = GatherDatabaseIndicesForTable(myConnection, tablename, DatabaseStrings.FIELD_HOSTVOLPHYSDRVJNCTNID);
            ret.Add(tablename, junctionTable);

            tablename = DatabaseStrings.TABLE_STORAGEDEVICE;
            List<int> storageDevices = GatherDatabaseIndicesForTable(myConnection, tablename, DatabaseStrings.FIELD_STGDVCID);
            ret.Add(tablename, storageDevices);

            tablename = DatabaseStrings.TABLE_TRAY;
            List<int> trays = GatherDatabaseIndicesForTable(myConnection, tablename, DatabaseStrings.FIELD_TRAYID);
            ret.Add(tablename, trays);

            tablename = DatabaseStrings.TABLE_VOLUME;
            List<int> volumes = GatherDatabaseIndicesForTable(myConnection, tablename, DatabaseStrings.FIELD_VOLUMEID);
            ret.Add(tablename, volumes);

            tablename = DatabaseStrings.TABLE_VOLGRP;
            List<int> volGroups = GatherDatabaseIndicesForTable(myConnection, tablename, DatabaseStrings.FIELD_VOLGRPID);
            ret.Add(tablename, volGroups);

            return ret;
        }

        /// <summary>
        /// Selects one id column from the table and collects its values. Each value is unboxed
        /// straight to int, so a non-int or NULL value throws InvalidCastException. A table with no
        /// rows gives an empty list.
        /// </summary>
        private static List<int> GatherDatabaseIndicesForTable(SqlConnection myConnection, string tablename, string idfield)
        {
            string sqlquery = String.Format(DatabaseStrings.SELECT_A_FIELD_IN_A_TABLE, idfield, tablename);
            DataTable dtable = SqlCommon.GetDataTable(sqlquery, myConnection);

            List<int> ret = new List<int>();

            foreach(DataRow row in dtable.Rows)
            {
                int fieldval = (int) row[idfield];
                ret.Add(fieldval);
            }

            return ret;
        }

        /// <summary>
        /// Maps a table name to its id column using case-sensitive ordinal comparison; the pairs
        /// mirror those in GatherDatabaseIndices. Any other name returns the empty string.
        /// </summary>
        private static string GetIdStringFromTableName(string tableName) {
            string ret = String.Empty;

            if (tableName.Equals(DatabaseStrings.TABLE_CONTROLLER))
            {
                ret = DatabaseStrings.FIELD_CONTROLLERID;
            }
            else if (tableName.Equals(DatabaseStrings.TABLE_DRIVE))
            {
                ret = DatabaseStrings.FIELD_DRIVEID;
            }
            else if (tableName.Equals(DatabaseStrings.TABLE_HOST))
            {
                ret = DatabaseStrings.FIELD_HOSTID;
            }
            else if (tableName.Equals(DatabaseStrings.TABLE_HOST_DATABASE))
            {
                ret = DatabaseStrings.FIELD_DATABASEIDTFR;
            }
            else if (tableName.Equals(DatabaseStrings.TABLE_HOSTDBMSFILE))
            {
                ret = DatabaseStrings.FIELD_FILEID;
            }
            else if (tableName.Equals(DatabaseStrings.TABLE_HOSTPHYSDRIVE))
            {
                ret = DatabaseStrings.FIELD_PHYSDRIVEID;
            }
            else if (tableName.Equals(DatabaseStrings.TABLE_HOSTSQLINSTANCE))
            {
                ret = DatabaseStrings.FIELD_INSTANCEID;
            }
            else if (tableName.Equals(DatabaseStrings.TABLE_HOSTVOLUME))
            {
                ret = DatabaseStrings.FIELD_HOSTVOLID;
            }
            else if (tableName.Equals(DatabaseStrings.TABLE_HOSTVOLPHYSDRVJUNCTION))
            {
                ret = DatabaseStrings.FIELD_HOSTVOLPHYSDRVJNCTNID;
            }
            else if (tableName.Equals(DatabaseStrings.TABLE_STORAGEDEVICE))
            {
                ret = DatabaseStrings.FIELD_STGDVCID;
            }
            else if (tableName.Equals(DatabaseStrings.TABLE_TRAY))
            {
                ret = DatabaseStrings.FIELD_TRAYID;
            }
            else if (tableName.Equals(DatabaseStrings.TABLE_VOLUME))
            {
                ret = DatabaseStrings.FIELD_VOLUMEID;
            }
            else if (tableName.Equals(DatabaseStrings.TABLE_VOLGRP))
            {
                ret = DatabaseStrings.FIELD_VOLGRPID;
            }

            return ret;
        }

        /// <summary>
        /// The main pass. It returns false without touching the database when either input is
        /// empty, and also when the connection fails to open. Otherwise it returns false when any
        /// matched record was unlicensed or any step in its chain failed. Records that match no
        /// array data do not change the result. Exceptions from the schema check, SQL or parsing
        /// propagate to InsertData.
        /// </summary>
        private static bool ProcessConfigData(Hashtable osData, List<ControllerConfigData> listArrayData, string instanceName)
        {
            bool ret = true;

            Debug("Size of listarraydata is " + listArrayData.Count);
            Debug("Size of hashtable is " + osData.Count);

            // These early returns already dereference ParentCmdlet, so InsertData must have set it
            // before this method is called.
            if (osData.Count == 0)
            {
                ParentCmdlet.WriteVerbose("Hashtable with all the data in it is empty.");
                return false;
            }

            if (listArrayData.Count == 0)
            {
                ParentCmdlet.WriteVerbose("List of ArrayData is empty.");
                return false;
            }

            ParentCmdlet.WriteVerbose(Resources.PublicStrings.VERBOSE_PROCESSCONFIGDATA_START);

            // Writes each array entry's printed configuration as verbose output before any
            // database work starts.
            foreach (ControllerConfigData configData in listArrayData)
            {
                ParentCmdlet.WriteVerbose(configData.PrintConfigData());
            }

            // The single connection opened here is shared by every helper called below. It is
            // disposed when the using block ends, including when an exception leaves the block.
            using (SqlConnection myConnection = new SqlConnection(SqlCommon.GetConnectionString(instanceName)))
            {
                try
                {
                    // A failure to open is reported with its message and turned into false rather
                    // than thrown.
                    myConnection.Open();
                }
                catch (Exception e)
                {
                    ParentCmdlet.WriteVerbose(String.Format(Storage.Terms.Properties.Resources.ERROR_DB_CONNECTION_DETAIL, e.Message));
                    return false;
                }

                // Make sure the schema is at the right version
                SchemaAuditor.EnsureProperDatabaseVersion(myConnection);

                // Initialize Alert Manager to ensure that it is ready for the upcoming system.
                try
                {
                    // The Alert Manager gets an SMO Server built over this same connection. If
                    // that fails, only a warning is written and processing goes on.
                    AlertManager.Initialize(new Microsoft.SqlServer.Management.Smo.Server(new Microsoft.SqlServer.Management.Common.ServerConnection(myConnection)));
                }
                catch (Exception ex)
                {
                    ParentCmdlet.WriteWarning("Error occurred when initializing the Alert Manager : " + ex.Message);
                }

                // get the initial hashtable setup..
                Hashtable prevHashTable = GatherDatabaseIndices(myConnection);

                // There is one list per table, filled with the ids returned by the chain below.
                // Together they form the new side of the comparison in CompareTableLists. The same
                // id can be added more than once when several records share a host, device or
                // controller, and CompareTableLists tolerates that.
                List<int> controllerIds = new List<int>();
                List<int> driveIds = new List<int>();
                List<int> hostIds = new List<int>();
                List<int> hostVolIds = new List<int>();
                List<int> hostDatabaseIds = new List<int>();
                List<int> hostSqlInstanceIds = new List<int>();
                List<int> hostPhysDriveIds = new List<int>();
                List<int> hostDbmsFileIds = new List<int>();
                List<int> hostVolPhysjunctionIds = new List<int>();
                List<int> storageDeviceIds = new List<int>();
                List<int> trayIds = new List<int>();
                List<int> volumeIds = new List<int>();
                List<int> volGrpIds = new List<int>();

                // Loop over every parameter in the $osdata hash table
                foreach (HashConfigData hcd in osData.Values)
                {
                    // See if we have the data that was gathered on the storage system.
                    ControllerConfigData raidData = default(ControllerConfigData);
                    // wwnFound records that some array entry matched this host record, and
                    // mountPoint holds the mount point of the chosen match. With no match, the
                    // record is skipped, and its stored rows are not refreshed in this pass.
                    bool wwnFound = false;
                    String mountPoint = "";

                    foreach (var cd in listArrayData)
                    {
                        // Only the array-side WWN goes through ServerConstants.RemoveSpaces. Both
                        // sides are lower-cased before the ordinal comparison, so the host
                        // record's WWN must already be in the same form to match.
                        String unixWWN = ServerConstants.RemoveSpaces(cd.VolumeWWN.ToLower());
                        if (unixWWN.Equals(hcd.VolumeWWN.ToLower()))
                        {
                            if (wwnFound)
                            {
                                // wwn found twice or more.  Pick larger mount point.
                                if (hcd.MountPoint.Length > mountPoint.Length)
                                {
                                    raidData = cd;
                                    mountPoint = hcd.MountPoint;
                                }
                            }
                            else
                            {
                                raidData = cd;
                                mountPoint = hcd.MountPoint;
                                wwnFound = true;
                            }
                        }
                    }

                    if (wwnFound)
                    {
                        // The license check is keyed on the storage array WWN from the host
                        // record, wrapped as a WWN, together with the array's short safe id and
                        // its first controller IP.
                        WWN wwnTmp = new WWN(hcd.SaWWN);

                        //  Check license
                        if (!LicenseProcessing.IsLicensed(myConnection, wwnTmp.ToString(), raidData.Volume.StorageSystem.SafeID.ToShortString(), raidData.IP1))
                        {
                            ParentCmdlet.WriteVerbose(String.Format(Resources.PublicStrings.WARNING_NO_LICENSE_FOR_ARRAY, raidData.VolumeWWN, raidData.ArrayWwn));
                            // An unlicensed array only sets the result to false. This record is
                            // skipped and the loop moves on to the next one.
                            ret = false;
                        }
                        else
                        {
                            // The license key id is fetched by the same short safe id and is
                            // stored with the storage device further down.
                            int licensekeyID = LicenseProcessing.GetLicenseKeyIdFromDB(myConnection, raidData.Volume.StorageSystem.SafeID.ToShortString());

                            // Create host/instance/database/file entries..
                            int hostId = ProcessHost(myConnection, hcd.Hostname, hcd.HostIpAddress);
                            // Each step below runs only when the previous one returned an id of at
                            // least 1. A failure reports the table, sets the result to false and
                            // drops the rest of this record's chain. The outer loop then continues
                            // with the next record.
                            if (hostId < 1)
                            {
                                ProcessConfigDataError(Resources.PublicStrings.DB_TABLE_NAME_HOST, DatabaseStrings.TABLE_HOST);
                                ret = false;
                            }
                            else
                            {
                                hostIds.Add(hostId);

                                // The text "0x0" is passed as the password argument, and the first
                                // controller IP identifies the device.
                                int deviceId = ProcessStorageDevice(myConnection, raidData.IP1, "0x0", licensekeyID, hostId, raidData.Volume.StorageSystem);
                                if (deviceId < 1)
                                {
                                    ProcessConfigDataError(Resources.PublicStrings.DB_TABLE_NAME_STGDVCE, null);
                                    ret = false;
                                }
                                else
                                {
                                    storageDeviceIds.Add(deviceId);
                                    // The controller is tied to the device id just obtained. A
                                    // stored controller that points at another device is
                                    // reassigned to this one.
                                    int controllerId = ProcessController(myConnection, raidData.IP1, raidData.IP2, deviceId);
                                    if (controllerId < 1)
                                    {
                                        ProcessConfigDataError(Resources.PublicStrings.DB_TABLE_NAME_CONTROLLER, null);
                                        ret = false;
                                    }
                                    else
                                    {
                                        controllerIds.Add(controllerId);

                                        // The volume group comes from the parent storage pool of
                                        // the matched volume.
                                        int volumeGroupId = ProcessVolumeGroup(myConnection, raidData.Volume.ParentStoragePool);
                                        if (volumeGroupId < 1)
                                        {
                                            ProcessConfigDataError(Resources.PublicStrings.DB_TABLE_NAME_VOLGRP, null);
                                            ret = false;
                                        }
                                        else
                                        {
                                            volGrpIds.Add(volumeGroupId);

                                            // ProcessVolume returns the processor itself. Its ID
                                            // serves as the volume id here and again as the
                                            // storage volume link for the host physical drive
                                            // below.
                                            VolumeProcessor volProcessor = ProcessVolume(myConnection, volumeGroupId, controllerId, raidData.Volume);
                                            int volumeId = volProcessor.ID;
                                            if (volumeId < 1)
                                            {
                                                ProcessConfigDataError(Resources.PublicStrings.DB_TABLE_NAME_VOLUME, null);
                                                ret = false;
                                            }
                                            else
                                            {
                                                volumeIds.Add(volumeId);

                                                // Each drive first needs its tray, which is found by
                                                // serial number. A failed tray or drive marks the
                                                // pass as failed, but the loop still continues with
                                                // the next drive.
                                                for (int i = 0; i < raidData.Drives.Count; i++)
                                                {
                                                    int trayId = ProcessTray(myConnection, raidData.Drives[i].DriveTray, raidData.Drives[i].DriveTraySn);
                                                    if (trayId < 1)
                                                    {
                                                        ProcessConfigDataError(Resources.PublicStrings.DB_TABLE_NAME_TRAY, null);
                                                        ret = false;
                                                    }
                                                    else
                                                    {
                                                        trayIds.Add(trayId);
                                                        int driveId = ProcessDrive(myConnection, volumeGroupId, trayId, raidData.Drives[i].Drive);

                                                        if (driveId < 1)
                                                        {
                                                            ProcessConfigDataError(Resources.PublicStrings.DB_TABLE_NAME_DRIVE, null);
                                                            ret = false;
                                                        }
                                                        else
                                                        {
                                                            driveIds.Add(driveId);
                                                        }
                                                    }
                                                }

                                                // Holds the host volume id obtained with the first
                                                // file, so that every later file of this record
                                                // links its DBMS file row to the same host volume.
                                                // It stays -1 if the first file never reached that
                                                // step.
                                                int volIdForLaterUse = -1;

                                                for (int j = 0; j < hcd.DatabaseFileInfo.Count; j++)
                                                {
                                                    // Each entry is pipe-delimited with six fields:
                                                    // server name, database id, file GUID, database
                                                    // name, file name and physical name. For
                                                    // "SRV1|5|g|Sales|Sales_Data|D:\data\sales.mdf",
                                                    // databaseId is 5. Fewer than six fields throws
                                                    // IndexOutOfRangeException, and a non-numeric id
                                                    // throws FormatException; either one ends the whole
                                                    // pass.
                                                    string[] splitDbDataString = hcd.DatabaseFileInfo[j].Split('|');
                                                    string serverName = splitDbDataString[0];
                                                    int databaseId = Convert.ToInt32(splitDbDataString[1]);
                                                    string databaseFileGuid = splitDbDataString[2];
                                                    string databaseName = splitDbDataString[3];
                                                    string databaseFilename = splitDbDataString[4];
                                                    string physicalName = splitDbDataString[5];

                                                    // Instances are looked up by server name alone. The
                                                    // host id is only used when a new instance row is
                                                    // inserted.
                                                    int hostSqlInstanceId = ProcessHostSqlInstance(myConnection, serverName, hostId);
                                                    if (hostSqlInstanceId < 1)
                                                    {
                                                        ProcessConfigDataError(Resources.PublicStrings.DB_TABLE_NAME_HOSTSQLINSTNCE, null);
                                                        ret = false;
                                                    }
                                                    else
                                                    {
                                                        hostSqlInstanceIds.Add(hostSqlInstanceId);

                                                        // The physical drive, host volume and junction
                                                        // depend on the host record, not on the individual
                                                        // file. They are therefore processed once, with the
                                                        // first file.
                                                        if (j == 0)
                                                        {
                                                            // The physical drive is keyed on the raw disk name
                                                            // and the storage volume id, and its LUN is updated
                                                            // when it has changed.
                                                            int physdriveId = ProcessHostPhysicalDrive(myConnection, hcd.RawPhysicalDisk, hcd.LunId, hostId, volProcessor.ID);
                                                            if (physdriveId < 1)
                                                            {
                                                                ProcessConfigDataError(Resources.PublicStrings.DB_TABLE_NAME_HOSTPHYSDRIVE, null);
                                                                ret = false;
                                                                // Skips this first file's database and DBMS file
                                                                // rows. Later files still run, with volIdForLaterUse
                                                                // still at -1.
                                                                continue;
                                                            }
                                                            else
                                                            {
                                                                hostPhysDriveIds.Add(physdriveId);
                                                                // The host volume is found by drive label and its
                                                                // mount point refreshed. The junction then links
                                                                // that host volume to the physical drive just
                                                                // processed.
                                                                volIdForLaterUse = ProcessHostVolume(myConnection, hcd.DriveLabel, hcd.MountPoint);
                                                                hostVolIds.Add(volIdForLaterUse);
                                                                int junctionId = ProcessJunctionTable(myConnection, physdriveId, volIdForLaterUse);
                                                                hostVolPhysjunctionIds.Add(junctionId);
                                                            }
                                                        }

                                                        // The host database is keyed on the SQL Server
                                                        // database id and the instance id. This helper
                                                        // throws, rather than returning -1, when the lookup
                                                        // is ambiguous or an insert cannot be read back.
                                                        int hostDbId = ProcessHostDatabase(myConnection, databaseId, databaseName, hostSqlInstanceId);
                                                        if (hostDbId < 1)
                                                        {
                                                            ProcessConfigDataError(Resources.PublicStrings.DB_TABLE_NAME_HOSTDB, null);
                                                            ret = false;
                                                        }
                                                        else
                                                        {
                                                            hostDatabaseIds.Add(hostDbId);

                                                            // --------------------
                                                            // HOST DBMS FILE
                                                            // --------------------

                                                            int hostDbmsFileId = ProcessHostDbmsFile(
                                                                myConnection,
                                                                databaseFileGuid,
                                                                physicalName,
                                                                databaseFilename,
                                                                volIdForLaterUse,
                                                                hostDbId);

                                                            if (hostDbmsFileId < 1)
                                                            {
                                                                ProcessConfigDataError(Resources.PublicStrings.DB_TABLE_NAME_HOSTDBMSFILE, null);
                                                                ret = false;
                                                            }
                                                            else
                                                            {
                                                                hostDbmsFileIds.Add(hostDbmsFileId);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // If we create any new indices, put a corresponding entry in here and
                // put in a comparison below.
                Hashtable curHashTable = new Hashtable {
                    { DatabaseStrings.TABLE_CONTROLLER, controllerIds },
                    { DatabaseStrings.TABLE_DRIVE, driveIds },
                    { DatabaseStrings.TABLE_HOST, hostIds },
                    { DatabaseStrings.TABLE_HOST_DATABASE, hostDatabaseIds },
                    { DatabaseStrings.TABLE_HOSTDBMSFILE, hostDbmsFileIds },
                    { DatabaseStrings.TABLE_HOSTPHYSDRIVE, hostPhysDriveIds },
                    { DatabaseStrings.TABLE_HOSTSQLINSTANCE, hostSqlInstanceIds },
                    { DatabaseStrings.TABLE_HOSTVOLUME, hostVolIds },
                    { DatabaseStrings.TABLE_HOSTVOLPHYSDRVJUNCTION, hostVolPhysjunctionIds },
                    { DatabaseStrings.TABLE_STORAGEDEVICE, storageDeviceIds },
                    { DatabaseStrings.TABLE_TRAY, trayIds },
                    { DatabaseStrings.TABLE_VOLUME, volumeIds },
                    { DatabaseStrings.TABLE_VOLGRP, volGrpIds }
                };

                // This runs even when some records failed. Rows whose chain stopped early are not
                // in the new lists, so they are deleted whenever their table received other ids in
                // this pass.
                CompareTableLists(myConnection, prevHashTable, curHashTable);
            }

            // Still true only if no matched record hit a license or chain failure.
            return ret;
        }

        /// <summary>
        /// Reports a failed step of the main chain as a verbose message naming the user-facing
        /// table.
        /// </summary>
        private static void ProcessConfigDataError(string tableNameForUser, string rawTableName) {
            ParentCmdlet.WriteVerbose(String.Format(Resources.PublicStrings.ERROR_PROCESS_CONFIG_DATA, tableNameForUser));
        }

        /// <summary>
        /// Reports that a row inserted by a find-or-insert helper could not be selected again. The
        /// helpers that call it then return -1.
        /// </summary>
        private static void ProcessConfigInsertError(string tableNameForUser, string rawTableName) {
            ParentCmdlet.WriteVerbose(String.Format(Resources.PublicStrings.ERROR_PROCESS_CONFIG_INSERT_FAILED, tableNameForUser));
        }

        /// <summary>
        /// Hands the drive find-or-insert to a DriveProcessor bound to the drive table, passing the
        /// volume group and tray the drive belongs to.
        /// </summary>
        private static int ProcessDrive(SqlConnection myConnection, int volumegroupId, int trayId, IDiskDrive drive)
        {
            DriveProcessor driveProcessor = new DriveProcessor(
                new StorageObjectDBInterface(myConnection, DatabaseStrings.TABLE_DRIVE),
                drive);

            return driveProcessor.ProcessDrive(volumegroupId, trayId);
        }

        // return the hostdatabase Id.
        private static int ProcessHostDatabase(SqlConnection myConnection, int databaseId, string databaseName, int instanceId)
        {
            int hostDatabaseId;

            bool debug = ParentCmdlet != null && ParentCmdlet.DEBUG_SCRIPT;

            // The select is wrapped in a lambda so that the same parameterized lookup, with fresh
            // SqlParameter objects each time, can run again after the insert.
            Func<DataTable> selectFromHostDb = () => SqlCommon.GetDataTable(DatabaseStrings.SELECT_DBIDTFR_DBNAME_IN_HOSTDB_BY_DBID, DatabaseStrings.TABLE_HOST_DATABASE, CommandType.Text,
                new[] { new SqlParameter("@Database_ID", databaseId), new SqlParameter("@Host_Volume_Instance_ID", instanceId) }, myConnection);
            DataTable resultTable = selectFromHostDb();
            // More than one row for the same database id and instance counts as inconsistent data
            // and throws.
            if (resultTable.Rows.Count > 1)
            {
                throw new Exception(String.Format(Storage.Terms.Properties.Resources.ERROR_DBQRY_RESULT_NEQ_ONE, resultTable.Rows.Count));
            }
            else if (resultTable.Rows.Count == 1)
            {
                hostDatabaseId = (int)resultTable.Rows[0][DatabaseStrings.FIELD_DATABASEIDTFR];
                string databaseNameFromDB = (string)resultTable.Rows[0][DatabaseStrings.FIELD_DATABASE_NAME];
                // The comparison is ordinal and case-sensitive, so renaming Sales to sales also
                // triggers an update. The update text is built with string.Format and doubled
                // quotes, unlike the parameterized select.
                if (!databaseName.Equals(databaseNameFromDB))
                {
                    string updateDbName = string.Format(DatabaseStrings.UPDATE_DBNAME_IN_HOSTDB_BY_DBIDTFR, hostDatabaseId, EscapeQuotes(databaseName));
                    SqlCommand cmd = new SqlCommand(updateDbName, myConnection);

                    int updatedRows;
                    using (StorageExplorerServer.Diagnostics.SQLDiagnostics.Start(updateDbName))
                    {
                        updatedRows = cmd.ExecuteNonQuery();
                    }

                    // An update that touches anything other than exactly one row throws.
                    if (updatedRows != 1)
                    {
                        throw new Exception(String.Format(Storage.Terms.Properties.Resources.ERROR_DBQRY_UPDATE_RESULT_NEQ_ONE, updatedRows));
                    }
                }
            }
            else
            {
                Debug("database_name {0}  not found.  Adding...", databaseName);
                // KeyValuePairBuilder assembles the insert text from column and value pairs. The
                // name goes through addString, and the two ids go through add.
                string insertHostDb = new Utilities.Database.KeyValuePairBuilder()
                    .add(DatabaseStrings.FIELD_DATABASEID, databaseId)
                    .addString(DatabaseStrings.FIELD_DATABASE_NAME, databaseName)
                    .add(DatabaseStrings.FIELD_INSTANCEID, instanceId)
                    .BuildInsertString(DatabaseStrings.TABLE_HOST_DATABASE);

                SqlCommon.RunNonQuery(myConnection, insertHostDb, debug);

                resultTable = selectFromHostDb();
                // After the insert, exactly one row must come back; otherwise the method throws.
                if (resultTable.Rows.Count != 1)
                {
                    throw new Exception(Storage.Terms.Properties.Resources.ERROR_DBINSRT_HOST);
                }
                hostDatabaseId = (int)resultTable.Rows[0][DatabaseStrings.FIELD_DATABASEIDTFR];
            }

            Debug("For ProcessHostDatabase() index is {0}", hostDatabaseId);

            return hostDatabaseId;
        }

        /// <summary>
        /// Find-or-insert for a database file row; it returns the file id, or -1 when an insert
        /// cannot be read back. For an existing row, the physical name, file name, database
        /// identifier and host volume are each passed to SqlCommon.UpdateTableEntry together with
        /// the stored value.
        /// </summary>
        private static int ProcessHostDbmsFile(SqlConnection myConnection, string fileGuid, string physicalName, string databaseFilename, int hostvolumeId, int databaseIdentifier)
        {
            int ret = -1;

            bool debug = ParentCmdlet != null && ParentCmdlet.DEBUG_SCRIPT;

            Debug("File GUID = \"{0}\"", fileGuid ?? "--NULL--");

            string selectHostDbmsFile = DatabaseStrings.SELECT_IN_HOSTDBMSFILE_ALL;
            // The GUID is matched with braces around it, so "abc" gives WHERE file_guid = '{abc}'.
            string whereClause = String.Format(" WHERE file_guid = '{{{0}}}'", fileGuid == null ? null : fileGuid.Replace("'", "''"));

            // Without a usable GUID (null, empty or the text "null"), the file is matched by file
            // name and database identifier instead.
            if (String.IsNullOrEmpty(fileGuid) || fileGuid.Equals("null"))
            {
                whereClause = String.Format(" WHERE database_filename = '{0}' AND database_identifier = {1}", databaseFilename == null ? null : databaseFilename.Replace("'", "''"), databaseIdentifier);
            }

            selectHostDbmsFile += whereClause;

            // When several rows fit, the first one returned is used.
            DataTable resultTable = SqlCommon.GetDataTable(selectHostDbmsFile, myConnection);
            if (resultTable.Rows.Count > 0)
            {
                DataRow resultsRow = resultTable.Rows[0];

                // Get file id
                ret = (int)resultsRow[DatabaseStrings.FIELD_FILEID];

                // Get the physical name
                SEDatabaseColumn table = SE_DB_CONSTS.HOSTDBMS_PARAM_ID;
                string currPhysName = (string)resultsRow[DatabaseStrings.FIELD_PHYSICAL_NAME];
                // Each call passes the row id, the table, the id and column parameters, then the
                // stored value and the incoming value, in that order.
                SqlCommon.UpdateTableEntry(
                    ret,
                    DatabaseStrings.TABLE_HOSTDBMSFILE,
                    table.NewParameter(),
                    SE_DB_CONSTS.HOSTDBMS_PARAM_PHYSNAME.NewParameter(),
                    currPhysName,
                    physicalName,
                    myConnection);

                // Get DB filename from the search file
                string currentDatabaseFilename = (string)resultsRow[DatabaseStrings.FIELD_DATABASE_FILENAME];
                SqlCommon.UpdateTableEntry(
                    ret,
                    DatabaseStrings.TABLE_HOSTDBMSFILE,
                    table.NewParameter(),
                    SE_DB_CONSTS.HOSTDBMS_PARAM_DBFILENAME.NewParameter(),
                    currentDatabaseFilename,
                    databaseFilename,
                    myConnection);

                // Get the database id tfrom the dbms file
                int currentDatabaseIdentifier = (int)resultsRow[DatabaseStrings.FIELD_DATABASEIDTFR];
                SqlCommon.UpdateTableEntry(
                    ret,
                    DatabaseStrings.TABLE_HOSTDBMSFILE,
                    table.NewParameter(),
                    SE_DB_CONSTS.HOSTDBMS_PARAM_DB_IDTFR.NewParameter(),
                    currentDatabaseIdentifier,
                    databaseIdentifier,
                    myConnection);

                // Get the host volume
                int currentHostVol = (int)resultsRow[DatabaseStrings.FIELD_HOSTVOLID];
                SqlCommon.UpdateTableEntry(
                    ret,
                    DatabaseStrings.TABLE_HOSTDBMSFILE,
                    table.NewParameter(),
                    SE_DB_CONSTS.HOSTDBMS_PARAM_HOSTVOLID.NewParameter(),
                    currentHostVol,
                    hostvolumeId,
                    myConnection);
            }
            else
            {
                // When the GUID is null or empty, the literal text null is formatted into the
                // insert. Any other GUID goes through ServerConstants.q first.
                Debug("physical_name " + physicalName + " not found.  Adding...");

                // If GUID is null because of 2005, both nulls must exist in the insertString..
                if (String.IsNullOrEmpty(fileGuid))
                {
                    fileGuid = "null";
                }
                else
                {
                    fileGuid = ServerConstants.q(fileGuid);
                }

                string insertHostDbmsFile = String.Format(
                    DatabaseStrings.INSERT_HOSTDBMSFILE,
                    fileGuid,
                    EscapeQuotes(physicalName),
                    EscapeQuotes(databaseFilename),
                    hostvolumeId,
                    databaseIdentifier);

                SqlCommon.RunNonQuery(myConnection, insertHostDbmsFile, debug);

                // selectHostDbmsFile was built before fileGuid was rewritten above, so the
                // read-back uses the original lookup.
                resultTable = SqlCommon.GetDataTable(selectHostDbmsFile, myConnection);
                if (resultTable.Rows.Count > 0)
                {
                    ret = (int)resultTable.Rows[0][DatabaseStrings.FIELD_FILEID];
                }
                else
                {
                    ProcessConfigInsertError(Resources.PublicStrings.DB_TABLE_NAME_HOSTDBMSFILE, null);
                }
            }

            Debug("For ProcessHostDbmsFile() index is {0}", ret);

            return ret;
        }

        /// <summary>
        /// Find-or-insert for a host physical drive, keyed on the drive name and the storage volume
        /// id. For an existing row, the LUN is compared and updated if it differs. Returns the id,
        /// or -1 when an insert cannot be read back.
        /// </summary>
        private static int ProcessHostPhysicalDrive(SqlConnection myConnection, string physicalDrive, string lun, int hostid, int volumeID)
        {
            int ret = -1;
            List<String> fields = new List<string>();

            bool debug = ParentCmdlet != null && ParentCmdlet.DEBUG_SCRIPT;

            string selectHostPhysDrive = string.Format(DatabaseStrings.SELECT_PHYSDRVID_IN_PHYSDRIVE_BY_PHYSDRVE, EscapeQuotes(physicalDrive), volumeID);
            fields.Add(DatabaseStrings.FIELD_PHYSDRIVEID);
            List<string> selectResult = SqlCommon.GetSqlQuery(myConnection, selectHostPhysDrive, fields, debug);

            if (selectResult.Count > 0)
            {
                ret = Convert.ToInt32(selectResult[0]);

                // In the found branch, the query and fields are replaced so the LUN can be read.
                // The insert branch keeps the original lookup for its read-back.
                selectHostPhysDrive = string.Format(DatabaseStrings.SELECT_LUN_IN_PHYSDRIVE_BY_PHYSDRVID, ret);
                fields.Clear();
                fields.Add(DatabaseStrings.FIELD_LUN);
                selectResult = SqlCommon.GetSqlQuery(myConnection, selectHostPhysDrive, fields, debug);
                // Reads the first value without a count check, relying on the row found just
                // above.
                string lunFromDB = selectResult[0];
                // The comparison is ordinal. The new LUN goes into the update text with quotes
                // doubled.
                if (!lunFromDB.Equals(lun))
                {
                    Debug("Lun change:  " + lunFromDB + " <> " + lun);
                    string updateLun = string.Format(DatabaseStrings.UPDATE_LUN_IN_PHYSDRIVE_BY_PHYSDRVIUD, ret, EscapeQuotes(lun));
                    SqlCommon.RunNonQuery(myConnection, updateLun, debug);
                }
            }
            else
            {
                Debug("physical_drive " + physicalDrive + " not found.  Adding...");

                // The insert stores hostid and volumeID alongside the drive name and LUN, although
                // the lookup itself does not use hostid.
                string insertHostPhysDrive = new Utilities.Database.KeyValuePairBuilder().
                    addString(DatabaseStrings.FIELD_PHYSICALDRIVE, physicalDrive).
                    addString(DatabaseStrings.FIELD_LUN, lun).
                    add(DatabaseStrings.FIELD_HOSTID, hostid).
                    add(DatabaseStrings.FIELD_VOLUMEID, volumeID).
                    BuildInsertString(DatabaseStrings.TABLE_HOSTPHYSDRIVE);

                SqlCommon.RunNonQuery(myConnection, insertHostPhysDrive, debug);

                selectResult = SqlCommon.GetSqlQuery(myConnection, selectHostPhysDrive, fields, debug);
                if (selectResult.Count > 0)
                {
                    ret = Convert.ToInt32(selectResult[0]);
                }
                else
                {
                    ProcessConfigInsertError(Resources.PublicStrings.DB_TABLE_NAME_HOSTPHYSDRIVE, null);
                }
            }

            Debug("For ProcessHostPhysicalDrive() index is " + ret);

            return ret;
        }

        /// <summary>
        /// Find-or-insert for a SQL Server instance, keyed on server name only. An existing
        /// instance keeps its stored host. Returns the id, or -1.
        /// </summary>
        private static int ProcessHostSqlInstance(SqlConnection myConnection, string serverName, int hostid)
        {
            int ret = -1;
            List<String> fields = new List<string>();

            bool debug = ParentCmdlet != null && ParentCmdlet.DEBUG_SCRIPT;

            // The server name is formatted into the SQL with quotes doubled, and the same string
            // is reused for the read-back after the insert.
            string selectHostSqlInstance = string.Format(DatabaseStrings.SELECT_INSTNCEID_IN_HOSTSQLINSTANCE_BY_SERVERNAME, EscapeQuotes(serverName));
            fields.Add(DatabaseStrings.FIELD_INSTANCEID);
            List<string> selectResult = SqlCommon.GetSqlQuery(myConnection, selectHostSqlInstance, fields, debug);

            if (selectResult.Count > 0)
            {
                ret = Convert.ToInt32(selectResult[0]);
            }
            else
            {
                Debug("server_name {0} not found.  Adding...", serverName);
                string insertHostSqlInstance = new Utilities.Database.KeyValuePairBuilder()
                    .addString(DatabaseStrings.FIELD_SERVERNAME, serverName)
                    .add(DatabaseStrings.FIELD_HOSTID, hostid)
                    .BuildInsertString(DatabaseStrings.TABLE_HOSTSQLINSTANCE);

                SqlCommon.RunNonQuery(myConnection, insertHostSqlInstance, debug);

                selectResult = SqlCommon.GetSqlQuery(myConnection, selectHostSqlInstance, fields, debug);
                if (selectResult.Count > 0)
                {
                    ret = Convert.ToInt32(selectResult[0]);
                }
                else
                {
                    ProcessConfigInsertError(Resources.PublicStrings.DB_TABLE_NAME_HOSTSQLINSTNCE, null);
                }
            }

            Debug("For ProcessHostSqlInstance() index is {0}", ret);

            return ret;
        }

        /// <summary>
        /// Find-or-insert for a host volume, keyed on its label. An existing row's mount point is
        /// passed to UpdateTableEntry together with the stored value, while a new row stores both
        /// label and mount point. Returns the id, or -1.
        /// </summary>
        private static int ProcessHostVolume(SqlConnection myConnection, string hostvolumeLabel, string hostmountPoint)
        {
            int ret = -1;

            bool debug = ParentCmdlet != null && ParentCmdlet.DEBUG_SCRIPT;

            // A single select returns both the id and the stored mount point, so the found branch
            // needs no second query.
            string selectHostVolume = string.Format(DatabaseStrings.SELECT_HOSTVOLID_HOSTMTPOINT_IN_HOSTVOLUME_BY_HOSTVOLLBL, EscapeQuotes(hostvolumeLabel));
            DataTable resultTable = SqlCommon.GetDataTable(selectHostVolume, myConnection);
            if (resultTable.Rows.Count > 0)
            {
                ret = (int)resultTable.Rows[0][DatabaseStrings.FIELD_HOSTVOLID];
                string hostmountPointFromDB = (string)resultTable.Rows[0][DatabaseStrings.FIELD_HOSTMOUNTPOINT];

                SqlCommon.UpdateTableEntry(
                    ret,
                    DatabaseStrings.TABLE_HOSTVOLUME,
                    SE_DB_CONSTS.HOSTVOL_PARAM_ID.NewParameter(),
                    SE_DB_CONSTS.HOSTVOL_PARAM_MNT_PNT.NewParameter(),
                    hostmountPointFromDB,
                    hostmountPoint,
                    myConnection);
            }
            else
            {
                Debug("hostvolume_label " + hostvolumeLabel + " not found.  Adding...");
                string insertHostVolume = new Utilities.Database.KeyValuePairBuilder()
                    .addString(DatabaseStrings.FIELD_HOSTVOLLABEL, hostvolumeLabel)
                    .addString(DatabaseStrings.FIELD_HOSTMOUNTPOINT, hostmountPoint)
                    .BuildInsertString(DatabaseStrings.TABLE_HOSTVOLUME);

                SqlCommon.RunNonQuery(myConnection, insertHostVolume, debug);

                resultTable = SqlCommon.GetDataTable(selectHostVolume, myConnection);
                if (resultTable.Rows.Count > 0)
                {
                    ret = (int)resultTable.Rows[0][DatabaseStrings.FIELD_HOSTVOLID];
                }
                else
                {
                    ProcessConfigInsertError(Resources.PublicStrings.DB_TABLE_NAME_HOSTVOLUME, DatabaseStrings.TABLE_HOSTVOLUME);
                }
            }

            Debug("For ProcessHostVolume() index is " + ret);

            return ret;
        }

        /// <summary>
        /// Find-or-insert for the junction row linking a physical drive to a host volume, keyed on
        /// the pair of ids. Returns the junction id, or -1 when the insert cannot be read back.
        /// </summary>
        private static int ProcessJunctionTable(SqlConnection myConnection, int physicalDriveId, int hostvolumeId)
        {
            int ret = -1;

            bool debug = ParentCmdlet != null && ParentCmdlet.DEBUG_SCRIPT;

            // Both ids are numbers formatted directly into the lookup text, which is reused for
            // the read-back.
            string selectJunction = string.Format(DatabaseStrings.SELECT_IN_JUNCTION_BY_PHYSDRVID_HOSTVOLID, physicalDriveId, hostvolumeId);
            DataTable resultTable = SqlCommon.GetDataTable(selectJunction, myConnection);
            if (resultTable.Rows.Count > 0)
            {
                ret = (int)resultTable.Rows[0][DatabaseStrings.FIELD_HOSTVOLPHYSDRVJNCTNID];
            }
            else
            {
                Debug("physical_drive_id " + physicalDriveId + "hostvolume_id " + hostvolumeId + " not found.  Adding...");
                string insertJunction = new Utilities.Database.KeyValuePairBuilder()
                    .addString(DatabaseStrings.FIELD_PHYSDRIVEID, physicalDriveId)
                    .addString(DatabaseStrings.FIELD_HOSTVOLID, hostvolumeId)
                    .BuildInsertString(DatabaseStrings.TABLE_HOSTVOLPHYSDRVJUNCTION);
                SqlCommon.RunNonQuery(myConnection, insertJunction, debug);

                resultTable = SqlCommon.GetDataTable(selectJunction, myConnection);

                if (resultTable.Rows.Count > 0)
                {
                    ret = (int)resultTable.Rows[0][DatabaseStrings.FIELD_HOSTVOLPHYSDRVJNCTNID];
                }
                else
                {
                    ProcessConfigInsertError(Resources.PublicStrings.DB_TABLE_NAME_HOSTVOLPHYSDRVJUNCTION, DatabaseStrings.TABLE_HOSTVOLPHYSDRVJUNCTION);
                }
            }

            Debug("For ProcessJunctionTable() index is " + ret);

            return ret;
        }

        /// <summary>
        /// Find-or-insert for a drive tray, keyed on its serial number. A tray whose number has
        /// changed keeps its id, and only the number column is rewritten, through UpdateIfChanged.
        /// Returns the id, or -1.
        /// </summary>
        private static int ProcessTray(SqlConnection myConnection, string trayNumber, string traySn)
        {
            int ret = -1;
            List<String> fields = new List<string>();

            bool debug = ParentCmdlet != null && ParentCmdlet.DEBUG_SCRIPT;

            // let's see if _this_ tray sn already exists..
            string selectTray = string.Format(DatabaseStrings.SELECT_TRAYID_IN_TRAY_BY_TRAYSN, EscapeQuotes(traySn));
            fields.Add(DatabaseStrings.FIELD_TRAYID);
            List<string> selectResult = SqlCommon.GetSqlQuery(myConnection, selectTray, fields, debug);
            if (selectResult.Count > 0)
            {
                ret = Convert.ToInt32(selectResult[0]);

                // Updates the stored tray number only when it differs from trayNumber, and does so
                // through a parameterized update.
                UpdateIfChanged(myConnection, DatabaseStrings.FIELD_TRAYID, ret, DatabaseStrings.TABLE_TRAY,
                                DatabaseStrings.FIELD_TRAY_NUMBER, trayNumber);
            }
            else
            {
                Debug("tray_sn " + traySn + " not found.  Adding...");
                string insertTray = new Utilities.Database.KeyValuePairBuilder()
                    .addString(DatabaseStrings.FIELD_TRAY_NUMBER, trayNumber)
                    .addString(DatabaseStrings.FIELD_TRAY_SERIALNUMBER, traySn)
                    .BuildInsertString(DatabaseStrings.TABLE_TRAY);

                SqlCommon.RunNonQuery(myConnection, insertTray, debug);

                selectResult = SqlCommon.GetSqlQuery(myConnection, selectTray, fields, debug);
                if (selectResult.Count > 0)
                {
                    ret = Convert.ToInt32(selectResult[0]);
                }
                else
                {
                    ProcessConfigInsertError(Resources.PublicStrings.DB_TABLE_NAME_TRAY, DatabaseStrings.TABLE_TRAY);
                }
            }

            Debug("For ProcessTray() index is " + ret);

            return ret;
        }

        /// <summary>
        /// Runs the volume find-or-insert through a VolumeProcessor bound to the volume table,
        /// linking the volume to its group and controller. The processor itself is returned so the
        /// caller can read its ID.
        /// </summary>
        private static VolumeProcessor ProcessVolume(SqlConnection myConnection, int volumegroupId, int controllerId, IVolume volume)
        {
            VolumeProcessor volProcessor = new VolumeProcessor(
                new StorageObjectDBInterface(myConnection, DatabaseStrings.TABLE_VOLUME),
                volume);

            volProcessor.ProcessVolume(volumegroupId, controllerId);

            return volProcessor;
        }

        /// <summary>
        /// Runs the volume group find-or-insert through a VolumeGroupProcessor bound to the volume
        /// group table. The caller checks the returned id with &lt; 1.
        /// </summary>
        private static int ProcessVolumeGroup(SqlConnection myConnection, IStoragePool volumeGroup)
        {
            VolumeGroupProcessor volGroupProcessor = new VolumeGroupProcessor(
                new StorageObjectDBInterface(myConnection, DatabaseStrings.TABLE_VOLGRP),
                volumeGroup);

            return volGroupProcessor.ProcessVolumeGroup();
        }

        // When a value changes, generally we should update the table rather than blow it away.
        // This perserves forensic information continuity.
        private static void UpdateIfChanged(SqlConnection myConnection, string componentIDField, int componentId, string tableName, string field, string updatedValue)
        {
            // Reads one column of one row and rewrites it only when the value differs. Example:
            // table T, id field id, id 7 and field f give SELECT f FROM T WHERE id=7. Table and
            // column names are formatted into the text, and the only caller here passes
            // DatabaseStrings constants.
            bool debug = ParentCmdlet != null && ParentCmdlet.DEBUG_SCRIPT;
            List<String> fields = new List<string>();

            // Get the value currently in the table..
            string selectCurrValue = string.Format("SELECT {3} FROM {0} WHERE {1}={2}", tableName, componentIDField, componentId, field);
            fields.Add(field);
            List<string> selectResult = SqlCommon.GetSqlQuery(myConnection, selectCurrValue, fields, debug);

            // The first value is read without a count check, so the row with componentId must
            // exist.
            string currValue = selectResult[0];

            // If it has changed, update the table..
            if (!currValue.Equals(updatedValue))
            {
                // The comparison above is ordinal, so a difference in case alone counts as a
                // change. A null updatedValue never equals the stored value, so it always leads to
                // this update.
                Debug("A value changed in the {0} table, the field {1} was changed from {2} to {3}.", tableName, field, currValue, updatedValue);

                string updateValue = string.Format("UPDATE {0} SET {3}=@updatedValue WHERE {1}={2}", tableName, componentIDField, componentId, field);
                using (SqlCommand cmd = new SqlCommand(updateValue, myConnection))
                {
                    // The cast to object lets ?? fall back to DBNull.Value, since string and
                    // DBNull share no common type. A null value is therefore written as SQL NULL.
                    cmd.Parameters.AddWithValue("@updatedValue", (object)updatedValue ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
