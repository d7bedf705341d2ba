/*
 * Reconciles one disk drive reported by an array with its row in the drive table. ProcessDrive
 * looks the drive up by WWN; an existing row has its volume group, tray, slot and drawer brought
 * in line with the array, while a missing one is inserted and then re-read to get its new ID. The
 * resulting ID, or -1 when the insert cannot be confirmed, is both returned and stored in ID.
 */
namespace StorageExplorerServer.ArrayProcessors
{
    using System;
    using System.Collections.Generic;

    using Storage.Terms.Resources;
    using StorageTypeLibrary.Type;
    using StorageTypeLibrary.Units;

    using Utilities.Database;

    using StorageExplorerServer.Resources;

	internal class DriveProcessor : Processor
	{
        protected override IStatus StorageObjectStatus
        {
            get { return Drive.Status; }
        }

        private IDiskDrive Drive { get; set; }

        internal DriveProcessor(StorageObjectDBInterface dbInterface, IDiskDrive drive) : base(dbInterface)
        {
            Drive = drive;
        }

        internal int ProcessDrive(int volumegroup_id, int tray_id)
        {
            string drive_wwn = Drive.WWN.ToString();
            string serial_num = ((IManufactured)Drive).SerialNumber;
            int slotNum = Drive.Location.SlotNumber;
            // A drive without a drawer records -1 as its drawer number; otherwise the drawer's own
            // slot number is used, e.g. a drive in the drawer at slot 2 stores 2.
            int drawerNum = Drive.Location.Drawer != null ? ((ILocatable)Drive.Location.Drawer).Location.SlotNumber : -1;

            int ret_val = -1;
            List<string> results = new List<string>();
            List<string> columns = new List<string>();
            string sql = string.Empty;

            #region Determine whether the referenced Drive already exists, updating if necessary
            sql = string.Format(DatabaseStrings.SELECT_DRIVEID_IN_DRIVE_BY_DRIVEWWN, drive_wwn);
            columns.Add(DatabaseStrings.FIELD_DRIVEID);
            results = SqlCommon.GetSqlQuery(SQLConnection, sql, columns, false);
            #endregion

            #region If the referenced Drive exists, update its relationships to tray and group if necessary.
            if (results.Count > 0)
            {
                // Stored values come back as strings, so IDs are converted before comparing with
                // the ints from the caller.
                ret_val = System.Convert.ToInt32(results[0]);
                sql = string.Format(DatabaseStrings.SELECT_VOLGRPID_IN_DRIVE_BY_DRIVEID, ret_val);
                columns.Clear();
                columns.Add(DatabaseStrings.FIELD_VOLGRPID);
                results = SqlCommon.GetSqlQuery(SQLConnection, sql, columns, false);
                int old_volumegroup_id = System.Convert.ToInt32(results[0]);
                // Group and tray links are each rewritten only when they differ, so an unchanged
                // drive costs reads but no writes.
                if (old_volumegroup_id != volumegroup_id)
                {
                    Debug(@"Volume Group ID change:  " + old_volumegroup_id + @" <> " + volumegroup_id);
                    string new_sql = string.Format(DatabaseStrings.UPDATE_VOLGRPID_IN_DRIVE_BY_DRIVEID, TableName, volumegroup_id, ret_val);
                    SqlCommon.RunNonQuery(SQLConnection, new_sql, false);
                }
                sql = string.Format(DatabaseStrings.SELECT_TRAYID_IN_DRIVE_BY_DRIVEID, ret_val);
                columns.Clear();
                columns.Add(DatabaseStrings.FIELD_TRAYID);
                results = SqlCommon.GetSqlQuery(SQLConnection, sql, columns, false);
                int old_tray_id = System.Convert.ToInt32(results[0]);
                if (old_tray_id != tray_id)
                {
                    Debug(@" tray id change:  " + old_tray_id + @" <> " + tray_id);
                    string new_sql = string.Empty;
                    new_sql = string.Format(DatabaseStrings.UPDATE_TRAYID_IN_DRIVE_BY_DRIVEID, ret_val, tray_id);
                    SqlCommon.RunNonQuery(SQLConnection, new_sql, false);
                }
                // Slot and drawer go through the generic compare-and-update helper, which compares
                // as text, so slotNum 4 against a stored "4" writes nothing.
                UpdateIfChanged(DatabaseStrings.FIELD_DRIVEID, ret_val, DatabaseStrings.FIELD_SLOTNUM, slotNum.ToString());
                UpdateIfChanged(DatabaseStrings.FIELD_DRIVEID, ret_val, DatabaseStrings.FIELD_DRWRNUM, drawerNum.ToString());
            }
            #endregion

            else
            {
                Debug("drive_wwn {0} not found.  Adding...", drive_wwn);

                // Only the serial number is quote-escaped before being formatted into the insert;
                // the WWN and numeric IDs go in as they are.
                string new_entry_sql = string.Format(DatabaseStrings.INSERT_DRIVE, drive_wwn, EscapeSqlString(serial_num), slotNum, volumegroup_id, tray_id, drawerNum);
                SqlCommon.RunNonQuery(SQLConnection, new_entry_sql, false);

                #region Verify that the insert worked
                // sql and columns still hold the WWN lookup and drive ID column from the first
                // query, so re-running them fetches the ID the insert just created; no row means
                // the insert failed, which is logged and leaves -1.
                results = SqlCommon.GetSqlQuery(SQLConnection, sql, columns, false);
                if (results.Count > 0)
                    ret_val = System.Convert.ToInt32(results[0]);
                else
                    ProcessConfigInsertError(PublicStrings.DB_TABLE_NAME_DRIVE);
                #endregion
            }
            Debug("For ProcessDrive() index is {0}", ret_val);
            ID = ret_val;
            return ret_val;
        }
	}
}
