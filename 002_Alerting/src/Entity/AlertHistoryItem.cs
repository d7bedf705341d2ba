/*
 * Maps rows of the alert history table to objects and writes them back. Items come from the two
 * factories, marked New with a start time of now, or from the active-alert queries, marked
 * Current. The Update methods move a Current item to Update, while a New item stays New.
 * CreateImpl then builds an insert and UpdateImpl an update, keyed by ID.
 */
using Storage.Terms.Resources;
using StorageTypeLibrary.Units;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Utilities.Database;


namespace Alerting.Entity
{
    public class AlertHistoryItem:EntityItem
    {
        /// <summary>
        /// Column list in table order; the constants it uses are compile-time values, so declaring
        /// it above them is fine.
        /// </summary>
        public static readonly string[] ALL_FIELDS = { FIELD_ID, FIELD_ALERT_ID, FIELD_OBJECTWWN, FIELD_STATUS, FIELD_BEGIN_TIME, FIELD_END_TIME, FIELD_LASTSENT,FIELD_ALERT_TYPE };

        public const string FIELD_ALERT_ID = "alerts_id";
        public const string FIELD_ALERT_TYPE = "alert_type";
        public const string FIELD_BEGIN_TIME = "begin_ts";
        public const string FIELD_END_TIME = "end_ts";
        public const string FIELD_ID = "alerts_history_id";
        public const string FIELD_LASTSENT = "last_ts";
        public const string FIELD_OBJECTWWN = "object_wwn";
        public const string FIELD_STATUS = "object_status";
        public const string TABLE_NAME = "talerts_history";
        /// <summary>
        /// Filled on first read of FieldNames as a copy of ALL_FIELDS, so changes to the returned
        /// list never alter the shared static array.
        /// </summary>
        private List<string> _FieldNames;

        public AlertConfigurationItem AlertConfigurationItem { get; private set; }
        public DateTime AlertEnd { get; private set; }
        public DateTime AlertStart { get; private set; }
        public AlertTypes AlertType { get; private set; }
        public override DatabaseItemStatus DatabaseStatus { get; protected set; }
        
        public override List<string> FieldNames
        {
            get
            {
                if (_FieldNames == null)
                {
                    _FieldNames = new List<string>(ALL_FIELDS);
                }
                return _FieldNames;
            }
        }

        public override int ID { get; protected set; }
        public override string IDFieldName
        {
            get
            {
                return FIELD_ID;
            }
        }

        public DateTime LastSent { get; private set; }
        public ObjectIdentifier ObjectIdentifier { get; set; }
        public WWN ObjectWWN
        {
            get
            {
                // Throws NullReferenceException if ObjectIdentifier is null; both factories and
                // the loader set it.
                return ObjectIdentifier.WWN;
            }
        }
       
        public string Status { get; private set; }
        public override string TableName
        {
            get
            {
                return TABLE_NAME;
            }
        }
        public int TPVUtilization { get; private set; }


        /// <summary>
        /// Creates an unsaved alert about one object's status; its type is always NON_OPTIMAL.
        /// </summary>
        public static AlertHistoryItem CreateAlertHistoryItem(WWN objectWWN, string newStatus, AlertConfigurationItem dbAlertConfig)
        {
            AlertHistoryItem ahi = CreateBase(dbAlertConfig);
            ahi.ObjectIdentifier = new ObjectIdentifier(objectWWN);
            ahi.Status = newStatus;
            ahi.AlertType = AlertTypes.NON_OPTIMAL;
            return ahi;
        }

        /// <summary>
        /// Creates an unsaved alert not tied to an object: status is empty and the identifier wraps
        /// a WWN built from a zero-length byte array.
        /// </summary>
        public static AlertHistoryItem CreateJobItem(AlertConfigurationItem dbAlertConfig, AlertTypes jobAlertType)
        {
            AlertHistoryItem ahi = CreateBase(dbAlertConfig);
            ahi.AlertType = jobAlertType;
            ahi.Status = string.Empty;
            ahi.ObjectIdentifier = new ObjectIdentifier(new WWN(new byte[0]));
            return ahi;
        }

        /// <summary>
        /// Gets the current active alerts
        /// </summary>
        /// <returns>Current Active Alerts</returns>
        public static List<AlertHistoryItem> CurrentActiveAlerts(SqlConnection sqlConnection, List<AlertConfigurationItem> alertConfigs)
        {
            List<AlertHistoryItem> returnAlerts = new List<AlertHistoryItem>();

            // Reads all active alerts in one query and pairs each row with the caller's
            // configurations in memory.
            DataTable dt = SQLUtilities.GetDataTable(Resources.DatabaseStrings.SELECT_ALERTS_ACTIVE, sqlConnection);

            foreach (DataRow currentAlert in dt.Rows)
            {
                // Matches the row's alerts_id against the list; for example, with configs 3 and 5
                // loaded, a row with alerts_id 7 gets null and is skipped, so alerts of unknown
                // configurations are dropped.
                AlertConfigurationItem alertConfig = alertConfigs.Find(cfg => cfg.ID == Convert.ToInt32(currentAlert[FIELD_ALERT_ID]));
                if (alertConfig == null)
                {
                    continue;
                }

                returnAlerts.Add(AlertHistoryItemFromDB(currentAlert, alertConfig));
            }

            return returnAlerts;
        }

        public static List<AlertHistoryItem> CurrentActiveAlerts(SqlConnection sqlConnection, AlertConfigurationItem alertConfig)
        {
            List<AlertHistoryItem> returnAlerts = new List<AlertHistoryItem>();

            // The configuration ID is formatted straight into the query text, so each row is known
            // to belong to alertConfig and needs no lookup.
            var query = string.Format(Resources.DatabaseStrings.SELECT_ALERTS_ACTIVE_FOR_CONFIG, alertConfig.ID);
            DataTable dt = SQLUtilities.GetDataTable(query, sqlConnection);

            foreach (DataRow currentAlert in dt.Rows)
            {
                returnAlerts.Add(AlertHistoryItemFromDB(currentAlert, alertConfig));
            }

            return returnAlerts;
        }

        public void UpdateAlertEnd(DateTime alertEnd)
        {
            // A New item must keep New so it is still inserted; only loaded items become Update.
            // The end time is set even if unchanged.
            if (DatabaseStatus != DatabaseItemStatus.New)
            {
                this.DatabaseStatus = DatabaseItemStatus.Update;
            }
            AlertEnd = alertEnd;
        }

        public void UpdateLastSent(DateTime lastSent)
        {
            if (DatabaseStatus != DatabaseItemStatus.New)
            {
                this.DatabaseStatus = DatabaseItemStatus.Update;
            }
            LastSent = lastSent;
        }

        public void UpdateStatus(string newStatus)
        {
            // Uses ordinal string comparison; setting the same status leaves the item's state
            // untouched, so no needless update is issued.
            if (newStatus != Status)
            {
                if (DatabaseStatus != DatabaseItemStatus.New)
                {
                    this.DatabaseStatus = DatabaseItemStatus.Update;
                }

                Status = newStatus;
            }
        }

        public void UpdateTPVUtilization(int newUtilization)
        {
            // Same rule as UpdateStatus, for the utilization value.
            if (newUtilization != TPVUtilization)
            {
                if (DatabaseStatus != DatabaseItemStatus.New)
                {
                    this.DatabaseStatus = DatabaseItemStatus.Update;
                }

                TPVUtilization = newUtilization;
            }
        }

        protected override void CreateImpl(SqlConnection sqlConnection)
        {
            // The alert ID comes from the attached configuration, so an item without one throws
            // here; dates are written with the current culture's ToString format.
            KeyValuePairBuilder kvpBuilder = new KeyValuePairBuilder()
               .add(FIELD_ALERT_ID, AlertConfigurationItem.ID)
               .addString(FIELD_OBJECTWWN, ObjectIdentifier.Identifier)
               .addString(FIELD_STATUS, Status)
               .addString(FIELD_BEGIN_TIME, AlertStart.ToString());

            // DateTime.MinValue means not set, so the column is left out of the insert rather than
            // written as that value.
            if (LastSent != DateTime.MinValue)
            {
                kvpBuilder.addString(FIELD_LASTSENT, LastSent.ToString());
            }

            if (AlertEnd != DateTime.MinValue)
            {
                kvpBuilder.addString(FIELD_END_TIME, AlertEnd.ToString());
            }
            // Stores the enum member's name, which the loader turns back with Enum.Parse.
            kvpBuilder.addString(FIELD_ALERT_TYPE, Enum.GetName(typeof(AlertTypes), AlertType));
            var query = kvpBuilder.BuildInsertString(TABLE_NAME);
            // The key produced by the insert becomes the item's ID, which UpdateImpl later uses as
            // its key.
            ID = SQLUtilities.RunInsert(sqlConnection, query);
        }

        protected override void UpdateImpl(SqlConnection sqlConnection)
        {
            // Only status, type, last-sent and end time are rewritten; alert ID, object and begin
            // time stay as first inserted.
            KeyValuePairBuilder kvpBuilder = new KeyValuePairBuilder()
                .addString(FIELD_STATUS, Status)
                .addString(FIELD_ALERT_TYPE, Enum.GetName(typeof(AlertTypes), AlertType));
            // An unset date is omitted, so the stored value is kept instead of being cleared.
            if (LastSent != DateTime.MinValue)
            {
                kvpBuilder.addString(FIELD_LASTSENT, LastSent.ToString());
            }

            if (AlertEnd != DateTime.MinValue)
            {
                kvpBuilder.addString(FIELD_END_TIME, AlertEnd.ToString());
            }
            var query = kvpBuilder.BuildUpdateString(TABLE_NAME, FIELD_ID, ID);
            SQLUtilities.RunNonQuery(sqlConnection, query);
        }

        private static AlertHistoryItem AlertHistoryItemFromDB(DataRow currentAlert, AlertConfigurationItem alertConfig)
        {
            AlertHistoryItem returnAlert = new AlertHistoryItem();
            returnAlert.ID = Convert.ToInt32(currentAlert[FIELD_ID]);
            // The object column holds the text written from ObjectIdentifier.Identifier on insert
            // and is parsed back here.
            returnAlert.ObjectIdentifier = ObjectIdentifier.CreateObjectIdentifier(currentAlert[FIELD_OBJECTWWN].ToString());
            returnAlert.Status = currentAlert[FIELD_STATUS].ToString();
            // Begin time is always written on insert, so it is converted directly; the other two
            // may be absent and go through ToDateTime.
            returnAlert.AlertStart = Convert.ToDateTime(currentAlert[FIELD_BEGIN_TIME]);
            returnAlert.LastSent = ToDateTime(currentAlert, FIELD_LASTSENT);
            returnAlert.AlertEnd = ToDateTime(currentAlert, FIELD_END_TIME);
            returnAlert.AlertConfigurationItem = alertConfig;

            // Marked Current so that later Update calls switch it to Update rather than insert it
            // again.
            returnAlert.DatabaseStatus = DatabaseItemStatus.Current;
            string alertType = Convert.ToString(currentAlert[FIELD_ALERT_TYPE]);
            // An empty type column leaves AlertType at the enum's zero value; an unknown name
            // makes Enum.Parse throw.
            if (!string.IsNullOrEmpty(alertType))
            {
                returnAlert.AlertType = (AlertTypes)Enum.Parse(typeof(AlertTypes), alertType);
            }
            return returnAlert;
        }

        private static AlertHistoryItem CreateBase(AlertConfigurationItem dbAlertConfig)
        {
            // ID stays 0 until CreateImpl stores the inserted key; AlertStart is local time from
            // DateTime.Now.
            AlertHistoryItem returnItem = new AlertHistoryItem();
            returnItem.DatabaseStatus = DatabaseItemStatus.New;
            returnItem.AlertStart = DateTime.Now;
            returnItem.AlertConfigurationItem = dbAlertConfig;

            return returnItem;
        }
    }
}
