/*
 * Records a storage array in the storage device table. ProcessStorageDevice finds the array by WWN
 * and keeps its stored label in step with the array; for a new array it first requires a license
 * key ID registered for the array's short ID, builds an encrypted timestamp nonce from either a
 * trial expiry or the key's duration, and inserts the row with that nonce, the label, password,
 * license key ID and host ID. The row ID is returned and kept in ID.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Utility;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using Storage.Terms.Resources;
using StorageExplorerServer.Resources;
using Licensing;

namespace StorageExplorerServer.ArrayProcessors
{
    internal class StorageArrayProcessor : Processor
    {
        IStorageSystem StorageSystem { get; set; }

        internal StorageArrayProcessor(StorageObjectDBInterface dbInterface, IStorageSystem storageSystem) : base(dbInterface)
        {
            StorageSystem = storageSystem;
        }

        /// <summary>
        /// This method assumes that none of the optional array parameters were modified.
        /// </summary>
        internal int ProcessStorageDevice(string desiredCtlrIP, string password, int licensekey_id, int hostid)
        {
            int ret_val = -1;
            List<string> results = new List<string>();
            List<string> columns = new List<string>();
            string sql = string.Empty;
            // notify is false throughout and is passed unchanged to every query and command.
            bool notify = false;
            // rawId is the array's short ID string, used for the license lookups and as input to
            // the nonce.
            string rawId = StorageSystem.SafeID.ToShortString();
            string array_wwn = StorageSystem.WWN.ToString();

            #region Determine whether the array already exists, updating if necessary
            sql = string.Format(DatabaseStrings.SELECT_STGDVCID_IN_STRGDVC_BY_ARRAYWWN, array_wwn);
            columns.Add(DatabaseStrings.FIELD_STGDVCID);
            results = SqlCommon.GetSqlQuery(SQLConnection, sql, columns, notify);
            #endregion

            #region If array exists, update its array_label if necessary.
            if (results.Count > 0)
            {
                ret_val = System.Convert.ToInt32(results[0]);
                sql = string.Format(DatabaseStrings.SELECT_ARRAYLBL_IN_STRGDEVICE_BY_STRGDVCID, ret_val);
                columns.Clear();
                columns.Add(DatabaseStrings.FIELD_ARRAYLABEL);
                results = SqlCommon.GetSqlQuery(SQLConnection, sql, columns, notify);
                string old_array_label = results[0];
                // Only a differing label triggers a write; the new label is quote-escaped for the
                // update.
                if (!old_array_label.Equals(StorageSystem.UserLabel))
                {
                    Processor.Logger.Debug(@"Array label change:  " + old_array_label + @" <> " + StorageSystem.UserLabel);
                    string new_array_label = StorageSystem.UserLabel;
                    string new_array_sql = string.Format(DatabaseStrings.UPDATE_ARRAYLBL_IN_STRGDVC_BY_STRDVCID, ret_val, EscapeSqlString(new_array_label));
                    SqlCommon.RunNonQuery(SQLConnection, new_array_sql, notify);
                }
            }
            #endregion

            else
            {
                Processor.Logger.Debug("array_wwn " + array_wwn + " not found.  Adding...");

                int arr_lic_key_id = LicenseProcessing.GetLicenseKeyIdFromDB(SQLConnection, rawId);
                // Without a license key ID in the database the array is not added: the method
                // returns -1 at once and, unlike the other exits, leaves ID unchanged.
                if (arr_lic_key_id <= 0) return ret_val;
                byte[] arr_lic_key = LicenseProcessing.GetLicenseKeyFromDB(SQLConnection, rawId, arr_lic_key_id);
                byte[] nonce = new byte[0];
                int arr_duration_days = 1;

                // A license key ID with no key bytes takes the trial path, where the nonce is
                // built from the formatted trial expiration time instead of a duration in days.
                if (arr_lic_key == null)
                {
                    // This is our trial version key
                    System.DateTime arr_expiration_time = TrialLicenseProcessing.getTrialExpirationTime(array_wwn, rawId, desiredCtlrIP);
                    string expires = LicenseProcessing.FormatTime(arr_expiration_time);
                    // Format our timestamp into a nonce
                    nonce = LicenseProcessing.GenerateEncryptedTimestamp(expires, rawId);
                }
                else
                {
                    arr_duration_days = LicenseProcessing.GetKeyDuration(arr_lic_key);
                    nonce = LicenseProcessing.GenerateEncryptedTimestamp(arr_duration_days, rawId);
                }

                // The nonce goes into the SQL text as a 0x-prefixed hexadecimal literal built from
                // its bytes.
                string hexNonce = @"0x" + GeneralUtilities.ConvertToHexString(nonce, string.Empty);

                // The inserted row takes the caller's licensekey_id, not the arr_lic_key_id read
                // above, which only gates the insert and selects the key.
                string new_entry_sql = string.Format(DatabaseStrings.INSERT_STGDVC, array_wwn, EscapeSqlString(StorageSystem.UserLabel), hexNonce, EscapeSqlString(password), licensekey_id, hostid);
                SqlCommon.RunNonQuery(SQLConnection, new_entry_sql, notify);

                #region Verify that the insert worked
                // sql and columns still hold the WWN lookup from above, so this re-read returns
                // the new row's ID, or logs an insert error and leaves -1.
                results = SqlCommon.GetSqlQuery(SQLConnection, sql, columns, notify);
                if (results.Count > 0)
                    ret_val = System.Convert.ToInt32(results[0]);
                else
                    ProcessConfigInsertError(PublicStrings.DB_TABLE_NAME_STGDVCE);
                #endregion
            }
            Processor.Logger.Debug(@"For ProcessStorageDevice() index is " + ret_val);
            ID = ret_val;
            return ret_val;
        }

        protected override IStatus StorageObjectStatus
        {
            get { return StorageSystem.Status; }
        }
    }
}
