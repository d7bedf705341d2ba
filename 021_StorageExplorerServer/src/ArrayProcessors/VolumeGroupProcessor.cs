/*
 * Reconciles one storage pool reported by an array with its row in the volume group table.
 * ProcessVolumeGroup looks the pool up by WWN and rewrites the stored label when it differs, or
 * inserts a row with WWN, label and pool type and re-reads it for the new ID; that ID is returned
 * and kept in ID.
 */
namespace StorageExplorerServer.ArrayProcessors
{
    using System.Collections.Generic;

    using Storage.Terms.Resources;

    using StorageTypeLibrary.Type;
    using StorageTypeLibrary.Units;
    using Utilities.Database;

    using StorageExplorerServer.Resources;

    internal class VolumeGroupProcessor : Processor
    {
        protected override IStatus StorageObjectStatus
        {
            get { return VolumeGroup.Status; }
        }

        private IStoragePool VolumeGroup { get; set; }

        internal VolumeGroupProcessor(StorageObjectDBInterface dbInterface, IStoragePool volumeGroup) : base(dbInterface)
        {
            VolumeGroup = volumeGroup;
        }

        internal int ProcessVolumeGroup()
        {
            int ret_val = -1;
            List<string> results = new List<string>();
            List<string> columns = new List<string>();
            string sql = string.Empty;
            string rg_wwn = VolumeGroup.WWN.ToString();
            // The pool type is stored as the integer value of its enum.
            int volgrp_type = (int)VolumeGroup.StoragePoolType;
           

            #region Determine whether the array already exists, updating if necessary
            sql = string.Format(DatabaseStrings.SELECT_VOLGRPID_IN_VOLGRP_BY_VOLGRPWWN, rg_wwn);
            columns.Add(DatabaseStrings.FIELD_VOLGRPID);
            results = SqlCommon.GetSqlQuery(SQLConnection, sql, columns, false);
            #endregion

            #region If array exists, update its array_label if necessary.
            if (results.Count > 0)
            {
                // Stored values come back as strings, so the ID is converted and the label
                // compared by exact, case-sensitive equality.
                ret_val = System.Convert.ToInt32(results[0]);
                sql = string.Format(DatabaseStrings.SELECT_VOLGRPLABEL_IN_VOLGRP_BY_VOLGRPID, ret_val);
                columns.Clear();
                columns.Add(DatabaseStrings.FIELD_VOLGRP_LABEL);
                results = SqlCommon.GetSqlQuery(SQLConnection, sql, columns, false);
                string old_rg_label = results[0];
                if (!old_rg_label.Equals(VolumeGroup.UserLabel))
                {
                    Debug(string.Format("Volume Group label change:  {0} <> {1}", old_rg_label, VolumeGroup.UserLabel));
                    string new_rg_label = VolumeGroup.UserLabel;
                    // The new label is quote-escaped before being formatted into the update.
                    string new_rg_sql = string.Format(DatabaseStrings.UPDATE_VOLGRPLABEL_IN_VOLGRP_BY_VOLGRPID, ret_val, EscapeSqlString(new_rg_label));
                    SqlCommon.RunNonQuery(SQLConnection, new_rg_sql, false);
                }
            }
            #endregion

            else
            {
                Debug("volumegroup_wwn " + rg_wwn + " not found.  Adding...");

                string new_entry_sql = string.Empty;
                // The insert is assembled from field/value pairs, all added with addString
                // including the numeric pool type, and turned into a statement for this
                // processor's table.
                IList<KeyValuePair<string, string>> kvp = new KeyValuePairBuilder()
                    .addString(DatabaseStrings.FIELD_VOLGRP_WWN, rg_wwn)
                    .addString(DatabaseStrings.FIELD_VOLGRP_LABEL, VolumeGroup.UserLabel)
                    .addString(DatabaseStrings.FIELD_VOLGRP_TYPE, volgrp_type)
                    .Build();
                new_entry_sql = KeyValuePairBuilder.InsertIntoTableQuery(TableName, kvp);
                SqlCommon.RunNonQuery(SQLConnection, new_entry_sql, false);

                #region Verify that the insert worked
                // sql and columns still hold the WWN lookup from the first query, so re-running
                // them returns the new row's ID; an empty result means the insert failed, which is
                // only logged and leaves -1.
                results = SqlCommon.GetSqlQuery(SQLConnection, sql, columns, false);
                if (results.Count > 0)
                    ret_val = System.Convert.ToInt32(results[0]);
                else
                    ProcessConfigInsertError(PublicStrings.DB_TABLE_NAME_VOLGRP);
                #endregion
            }
            Debug("For ProcessVolumeGroup() index is {0}", ret_val);
            ID = ret_val;
            return ret_val;
        }
    }
}
