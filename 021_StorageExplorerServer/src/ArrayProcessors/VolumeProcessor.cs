/*
 * Reconciles one volume reported by an array with its row in the volume table, linking it to the
 * volume group and controller IDs the caller passes. An existing row is read whole and its label,
 * controller and volume group are each handed to the stored-entry update with old and new values;
 * a missing volume is inserted and re-read for its ID, which is returned and kept in ID.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Storage.Terms.Resources;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;

using Utilities.Database;

using StorageExplorerServer.Resources;
using Utility;

namespace StorageExplorerServer.ArrayProcessors
{
    internal class VolumeProcessor : Processor
    {
        protected override IStatus StorageObjectStatus
        {
            get { return Volume.Status; }
        }

        private IVolume Volume { get; set; }

        internal VolumeProcessor(StorageObjectDBInterface dbInterface, IVolume volume): base(dbInterface)
        {
            Volume = volume;
        }

        internal int ProcessVolume(int volumegroup_id, int controller_id)
        {
            string thinLunLabel = Volume.UserLabel;
            int ret_val = -1;
            List<string> results = new List<string>();
            var volumeType = (int)Volume.VolumeType;
            string sql = string.Format(DatabaseStrings.SELECT_VOLUMEID_IN_VOLUME_BY_VOLUMEWWN, Volume.WWN.ToString());

            // The lookup reads a DataTable rather than strings, so stored IDs are cast straight to
            // int without conversion.
            DataTable table = SqlCommon.GetDataTable(sql, SQLConnection);
            if (table.Rows.Count > 0)
            {
                ret_val = (int)table.Rows[0][DatabaseStrings.FIELD_VOLUMEID];
                sql = string.Format(DatabaseStrings.SELECT_IN_VOLUME_BY_VOLUMEID, ret_val);
                DataTable storedVolume = SqlCommon.GetDataTable(sql, SQLConnection);
                var row = storedVolume.Rows[0];

                string volumeLabel = (string)row[DatabaseStrings.FIELD_VOLUME_LABEL];

                // Old values come from the stored row and new ones from the array or the caller;
                // whether anything is written is left to the stored-entry update.
                UpdateStoredEntry(ret_val, SE_DB_CONSTS.VOL_PARAM_ID.NewParameter(), SE_DB_CONSTS.VOL_PARAM_LABEL.NewParameter(), volumeLabel, thinLunLabel);
                int db_ctlr_id = (int)row[DatabaseStrings.FIELD_CONTROLLERID];
                UpdateStoredEntry(ret_val, SE_DB_CONSTS.VOL_PARAM_ID.NewParameter(), SE_DB_CONSTS.VOL_PARAM_CTLR_ID.NewParameter(), db_ctlr_id, controller_id);
                int db_volumegroup_id = (int)row[DatabaseStrings.FIELD_VOLGRPID];
                UpdateStoredEntry(ret_val, SE_DB_CONSTS.VOL_PARAM_ID.NewParameter(), SE_DB_CONSTS.VOL_PARAM_VOLGRP_ID.NewParameter(), db_volumegroup_id, volumegroup_id);
            }

            else
            {
                Debug("volume_wwn {0} not found.  Adding...", Volume.WWN);
                // WWN and label are added as strings and the group ID, controller ID and numeric
                // volume type as plain values before the builder emits an insert for this table.
                string thinLunEntrySql = new KeyValuePairBuilder()
                    .addString(DatabaseStrings.FIELD_VOLUME_WWN, Volume.WWN.ToString())
                    .addString(DatabaseStrings.FIELD_VOLUME_LABEL, thinLunLabel)
                    .add(DatabaseStrings.FIELD_VOLGRPID, volumegroup_id)
                    .add(DatabaseStrings.FIELD_CONTROLLERID, controller_id)
                    .add(DatabaseStrings.FIELD_VOLUME_TYPE, volumeType)
                    .BuildInsertString(TableName);
                SqlCommon.RunNonQuery(SQLConnection, thinLunEntrySql, false);
                List<string> columns = new List<string>();
                columns.Add(DatabaseStrings.FIELD_VOLUMEID);
                // sql still holds the WWN lookup, so this re-read returns the new row's volume ID;
                // no row is logged as an insert error and leaves -1.
                results = SqlCommon.GetSqlQuery(SQLConnection, sql, columns, false);
                if (results.Count > 0)
                    ret_val = System.Convert.ToInt32(results[0]);
                else
                    ProcessConfigInsertError(PublicStrings.DB_TABLE_NAME_VOLUME);
            }
            Debug("For ProcessVolume() index is {0}", ret_val);
            ID = ret_val;
            return ret_val;
        }
    }
}
