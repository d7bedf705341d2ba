/*
 * Records when a storage object's alert is sent and when it ends, in the object's active rows of
 * the alert history. Delivery calls NotificationSent after the message is raised, and ClearAlert
 * closes those rows. Both methods re-read the rows through ActiveAlerts on each call, so each acts
 * on the history as it stands at that moment. The parent configuration supplies the
 * AlertConfigurationItem that scopes the query and the SaveAlertHistory flag.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alerting.Entity;
using StorageTypeLibrary.Units;

namespace Alerting.Alerting
{
    /// <summary>
    /// A notification about one storage object of a standard alert configuration; the object's
    /// active rows in the alert history carry its send and end times.
    /// </summary>
    public abstract class StandardAlertNotification : AlertNotification
    {
        private readonly StandardAlertConfiguration _AlertConfigParent;

        protected StandardAlertNotification(WWN objectWWN, string newStatus, string objectName, StandardAlertConfiguration dbAlertConfig)
        {
            ObjectWWN = objectWWN;
            NewStatus = newStatus;
            ObjectName = objectName;
            _AlertConfigParent = dbAlertConfig;
        }

        public override AlertConfiguration AlertConfigurationParent
        {
            get { return _AlertConfigParent; }
        }

        /// <summary>
        /// Holds DateTime.MinValue until NotificationSent runs on this instance, because the
        /// backing field is never set anywhere else.
        /// </summary>
        public override DateTime LastAlertTime
        {
            get { return _LastAlertTime; }
        }

        public string NewStatus { get; private set; }
        public string ObjectName { get; private set; }
        public WWN ObjectWWN { get; private set; }
        public NotificationUpdateType UpdateType { get; set; }

        internal override void ClearAlert(SqlConnection sqlConnection)
        {
            foreach (AlertHistoryItem alert in ActiveAlerts(sqlConnection))
            {
                alert.UpdateAlertEnd(DateTime.Now);
                alert.DoUpdate(sqlConnection);
                // The row is closed and written before any delete, so a closed end time is stored
                // even when the row is then removed because history is not kept.
                if (!_AlertConfigParent.SaveAlertHistory)
                {
                    alert.DoDelete(sqlConnection);
                }
            }
        }

        internal override void NotificationSent(SqlConnection sqlConnection)
        {
            // One timestamp is taken first, so every matching row gets the same last-sent time as
            // this instance.
            _LastAlertTime = DateTime.Now;
            foreach (AlertHistoryItem alert in ActiveAlerts(sqlConnection))
            {
                alert.UpdateLastSent(_LastAlertTime);
                alert.DoUpdate(sqlConnection);
            }
        }

        private List<AlertHistoryItem> ActiveAlerts(SqlConnection sqlConnection)
        {
            // Rows are matched to this object by comparing identifier strings built from WWNs.
            // Active rows of the same configuration that belong to other objects are left alone.
            string identifier = new ObjectIdentifier(ObjectWWN).Identifier;
            return AlertHistoryItem.CurrentActiveAlerts(sqlConnection, _AlertConfigParent.AlertConfigurationItem)
                .FindAll(alert => alert.ObjectIdentifier.Identifier == identifier);
        }

        private DateTime _LastAlertTime;
    }
}
