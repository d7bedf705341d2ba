/*
 * Maps one talerts row onto an object and keeps DatabaseStatus so that the base EntityItem can
 * choose between insert and update. Retrieval marks rows Current and NewDefault marks items New.
 * Each Update method calls MarkUpdated before it changes a value, so a stored row becomes Update
 * and an unsaved one stays New. CreateImpl and UpdateImpl share Fields for the column values, so
 * the two write the same settings. Time spans are stored as seconds, and the enabled storage
 * object types are stored as one comma-separated list of enum names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alerting.Alerting;
using Utilities.Database;

namespace Alerting.Entity
{
    /// <summary>
    /// Row of the talerts table: the alert settings of one host database (DatabaseID above 0) or of
    /// one job (DatabaseID is its negative JobType).
    /// </summary>
    public class AlertConfigurationItem : EntityItem
    {
        /// <summary>
        /// The default is one hour, and the bounds below are one minute and 24 hours.
        /// </summary>
        public static readonly TimeSpan TIME_BTWN_ALERTS_DEFAULT = new TimeSpan(1, 0, 0);
        public static readonly TimeSpan TIME_BTWN_ALERTS_MIN = new TimeSpan(0, 1, 0);
        public static readonly TimeSpan TIME_BTWN_ALERTS_MAX = new TimeSpan(24, 0, 0);
        public static readonly TimeSpan JOB_TIMEOUT_VAL_DEFAULT = new TimeSpan(0, 30, 0);

        public const string FIELD_ID = "alerts_id";
        public const string FIELD_DATABASE_ID = "database_id";
        public const string FIELD_EMAIL_ADDRESS = "email_address";
        public const string FIELD_EMAIL_ALERTING = "email_alerting";
        public const string FIELD_VISUAL_ALERTING = "visual_alerting";
        public const string FIELD_SAVE_ALERT_HISTORY = "save_alert_history";
        public const string FIELD_JOB_FAIL_ALERTS = "job_fail_alerts";
        public const string FIELD_JOB_TIMEOUT_ALERTS = "job_timeout_alerts";
        public const string FIELD_JOB_TIMEOUT_VALUE = "job_timeout_value";
        public const string FIELD_TIME_BETWEEN_ALERTS = "time_between_alerts";
        public const string FIELD_ENABLED_ARRAY_OBJECTS = "enabled_array_objects";
        public const string TABLE_NAME = "talerts";

        /// <summary>
        /// This column order is passed to SelectStar, and FieldNames starts from a copy of it.
        /// </summary>
        public static readonly string[] ALL_FIELDS = { FIELD_ID, FIELD_DATABASE_ID, FIELD_EMAIL_ADDRESS, FIELD_EMAIL_ALERTING, FIELD_VISUAL_ALERTING,
            FIELD_SAVE_ALERT_HISTORY, FIELD_JOB_FAIL_ALERTS, FIELD_JOB_TIMEOUT_ALERTS, FIELD_JOB_TIMEOUT_VALUE, FIELD_TIME_BETWEEN_ALERTS,
            FIELD_ENABLED_ARRAY_OBJECTS };

        private List<string> _FieldNames;

        /// <summary>
        /// Starts with an empty type list, so that the parsing in RetrieveAlertConfigurationItems
        /// can add to it.
        /// </summary>
        private AlertConfigurationItem()
        {
            EnabledArrayObjects = new List<OptimalArrayObject>();
        }

        /// <summary>
        /// A copy to be written back: an item stored in the database is rewritten by its next
        /// update, any other is inserted.
        /// </summary>
        public AlertConfigurationItem(AlertConfigurationItem copy)
        {
            ID = copy.ID;
            // The copy keeps the source's ID. A stored source therefore yields an Update that
            // rewrites the same row, and an unsaved one yields New, which gets a fresh ID on
            // insert.
            DatabaseStatus = copy.StoredInDatabase ? DatabaseItemStatus.Update : DatabaseItemStatus.New;
            DatabaseID = copy.DatabaseID;
            EmailAddress = copy.EmailAddress;
            EmailAlerting = copy.EmailAlerting;
            VisualAlerting = copy.VisualAlerting;
            SaveAlertHistory = copy.SaveAlertHistory;
            JobFailAlerts = copy.JobFailAlerts;
            JobTimeoutAlerts = copy.JobTimeoutAlerts;
            JobTimeoutValue = copy.JobTimeoutValue;
            TimeBetweenAlerts = copy.TimeBetweenAlerts;
            // Uses a new list, so enabling or disabling types on the copy leaves the source's list
            // unchanged.
            EnabledArrayObjects = new List<OptimalArrayObject>(copy.EnabledArrayObjects);
        }

        public int DatabaseID { get; private set; }
        public override DatabaseItemStatus DatabaseStatus { get; protected set; }
        public string EmailAddress { get; private set; }
        public bool EmailAlerting { get; private set; }
        public List<OptimalArrayObject> EnabledArrayObjects { get; private set; }

        public override List<string> FieldNames
        {
            get
            {
                if (_FieldNames == null)
                {
                    // Built once and then returned as the same instance, so a change a caller
                    // makes to it persists for this item.
                    _FieldNames = new List<string>(ALL_FIELDS);
                }
                return _FieldNames;
            }
        }

        public override int ID { get; protected set; }
        public override string IDFieldName { get { return FIELD_ID; } }
        public bool JobFailAlerts { get; private set; }
        public bool JobTimeoutAlerts { get; private set; }
        public TimeSpan JobTimeoutValue { get; private set; }
        public bool SaveAlertHistory { get; private set; }
        public override string TableName { get { return TABLE_NAME; } }
        public TimeSpan TimeBetweenAlerts { get; private set; }
        public bool VisualAlerting { get; private set; }

        /// <summary>
        /// Unsaved defaults: every storage object type alerted, history kept, job failures and
        /// timeouts alerted, no e-mail.
        /// </summary>
        public static AlertConfigurationItem NewDefault(int databaseID)
        {
            var item = new AlertConfigurationItem
            {
                DatabaseStatus = DatabaseItemStatus.New,
                DatabaseID = databaseID,
                EmailAddress = string.Empty,
                SaveAlertHistory = true,
                JobFailAlerts = true,
                JobTimeoutAlerts = true,
                JobTimeoutValue = JOB_TIMEOUT_VAL_DEFAULT,
                TimeBetweenAlerts = TIME_BTWN_ALERTS_DEFAULT
            };
            // This call goes through MarkUpdated, which leaves a New item as New, so the defaults
            // are still inserted rather than updated. E-mail and visual alerting stay false.
            item.UpdateAllOptimalAlerting(true);
            return item;
        }

        public static List<AlertConfigurationItem> RetrieveAlertConfigurationItems(SqlConnection sqlConnection)
        {
            var items = new List<AlertConfigurationItem>();
            foreach (DataRow row in SelectStar(sqlConnection, TABLE_NAME, ALL_FIELDS).Rows)
            {
                var item = new AlertConfigurationItem
                {
                    ID = Convert.ToInt32(row[FIELD_ID]),
                    DatabaseStatus = DatabaseItemStatus.Current,
                    DatabaseID = Convert.ToInt32(row[FIELD_DATABASE_ID]),
                    EmailAddress = Convert.ToString(row[FIELD_EMAIL_ADDRESS]),
                    EmailAlerting = Convert.ToBoolean(row[FIELD_EMAIL_ALERTING]),
                    VisualAlerting = Convert.ToBoolean(row[FIELD_VISUAL_ALERTING]),
                    SaveAlertHistory = Convert.ToBoolean(row[FIELD_SAVE_ALERT_HISTORY]),
                    JobFailAlerts = Convert.ToBoolean(row[FIELD_JOB_FAIL_ALERTS]),
                    JobTimeoutAlerts = Convert.ToBoolean(row[FIELD_JOB_TIMEOUT_ALERTS]),
                    JobTimeoutValue = SecondsToTimeSpan(row[FIELD_JOB_TIMEOUT_VALUE]),
                    TimeBetweenAlerts = SecondsToTimeSpan(row[FIELD_TIME_BETWEEN_ALERTS])
                };
                // RemoveEmptyEntries makes an empty column an empty list, and the text "A,,B"
                // gives two entries. Each name must match an OptimalArrayObject member exactly, or
                // Enum.Parse throws ArgumentException and no items are returned.
                foreach (string name in Convert.ToString(row[FIELD_ENABLED_ARRAY_OBJECTS]).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    item.EnabledArrayObjects.Add((OptimalArrayObject)Enum.Parse(typeof(OptimalArrayObject), name));
                }
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// On: every storage object type but UNKNOWN; off: none.
        /// </summary>
        public void UpdateAllOptimalAlerting(bool on)
        {
            MarkUpdated();
            EnabledArrayObjects.Clear();
            if (on)
            {
                // Adds the members in the order Enum.GetValues gives them, which is ascending by
                // value. UNKNOWN is left out so that it is never stored as an enabled type.
                EnabledArrayObjects.AddRange(((OptimalArrayObject[])Enum.GetValues(typeof(OptimalArrayObject))).Where(o => o != OptimalArrayObject.UNKNOWN));
            }
        }

        public void UpdateEmailAddress(string emailAddress)
        {
            MarkUpdated();
            EmailAddress = emailAddress;
        }

        public void UpdateEmailAlerting(bool on)
        {
            MarkUpdated();
            EmailAlerting = on;
        }

        public void UpdateJobFailAlerts(bool on)
        {
            MarkUpdated();
            JobFailAlerts = on;
        }

        public void UpdateJobTimeoutAlerts(bool on)
        {
            MarkUpdated();
            JobTimeoutAlerts = on;
        }

        public void UpdateJobTimeoutValue(TimeSpan timeout)
        {
            MarkUpdated();
            JobTimeoutValue = timeout;
        }

        public void UpdateNonOptimalAlertingObject(OptimalArrayObject arrayObject, bool on)
        {
            MarkUpdated();
            // Removing first keeps a type from being added twice when it is switched on again. If
            // the type is switched on, it moves to the end of the list, and if it is switched off,
            // it is gone.
            EnabledArrayObjects.Remove(arrayObject);
            if (on)
            {
                EnabledArrayObjects.Add(arrayObject);
            }
        }

        public void UpdateSaveAlertHistory(bool on)
        {
            MarkUpdated();
            SaveAlertHistory = on;
        }

        public void UpdateTimeBetweenAlerts(TimeSpan timeBetweenAlerts)
        {
            MarkUpdated();
            TimeBetweenAlerts = timeBetweenAlerts;
        }

        public void UpdateVisualAlerting(bool on)
        {
            MarkUpdated();
            VisualAlerting = on;
        }

        protected override void CreateImpl(SqlConnection sqlConnection)
        {
            // Only the insert writes database_id, so after creation the row's database_id stays as
            // created. The value that RunInsert returns becomes ID, and UpdateImpl uses it as the
            // row key.
            var query = Fields(new KeyValuePairBuilder().add(FIELD_DATABASE_ID, DatabaseID)).BuildInsertString(TABLE_NAME);
            ID = SQLUtilities.RunInsert(sqlConnection, query);
        }

        protected override void UpdateImpl(SqlConnection sqlConnection)
        {
            // Writes every settings column except database_id, in the row whose alerts_id equals
            // ID.
            var query = Fields(new KeyValuePairBuilder()).BuildUpdateString(TABLE_NAME, FIELD_ID, ID);
            SQLUtilities.RunNonQuery(sqlConnection, query);
        }

        private KeyValuePairBuilder Fields(KeyValuePairBuilder kvpBuilder)
        {
            return kvpBuilder
                .addString(FIELD_EMAIL_ADDRESS, EmailAddress)
                .addBit(FIELD_EMAIL_ALERTING, EmailAlerting)
                .addBit(FIELD_VISUAL_ALERTING, VisualAlerting)
                .addBit(FIELD_SAVE_ALERT_HISTORY, SaveAlertHistory)
                .addBit(FIELD_JOB_FAIL_ALERTS, JobFailAlerts)
                .addBit(FIELD_JOB_TIMEOUT_ALERTS, JobTimeoutAlerts)
                .add(FIELD_JOB_TIMEOUT_VALUE, TimeSpanToSeconds(JobTimeoutValue))
                .add(FIELD_TIME_BETWEEN_ALERTS, TimeSpanToSeconds(TimeBetweenAlerts))
                .addString(FIELD_ENABLED_ARRAY_OBJECTS, string.Join(",", EnabledArrayObjects));
        }

        /// <summary>
        /// An item not yet inserted stays New, so that it is inserted rather than updated.
        /// </summary>
        private void MarkUpdated()
        {
            // A Current item becomes Update, and one already marked Update stays Update.
            if (DatabaseStatus != DatabaseItemStatus.New)
            {
                DatabaseStatus = DatabaseItemStatus.Update;
            }
        }
    }
}
