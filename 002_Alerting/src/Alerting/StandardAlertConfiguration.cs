using System;
using System.Data.SqlClient;
using Alerting.Alerting.DataSource;
using Alerting.Entity;

namespace Alerting.Alerting
{
    /// <summary>
    /// An alert configuration kept in one AlertConfigurationItem row: its message on the server
    /// carries the configuration's text, and its settings come from the row.
    /// </summary>
    public abstract class StandardAlertConfiguration : AlertConfiguration
    {
        private AlertConfigurationItem _AlertConfigurationItem;
        private AlertMessage _AlertMessage;

        protected StandardAlertConfiguration()
        {
        }

        protected StandardAlertConfiguration(AlertConfigurationItem alertConfigItem)
        {
            _AlertConfigurationItem = alertConfigItem;
        }

        // Copy Constructor
        protected StandardAlertConfiguration(StandardAlertConfiguration copy)
        {
            _AlertConfigurationItem = new AlertConfigurationItem(copy.AlertConfigurationItem);
        }

        /// <summary>
        /// A configuration made for a database or job with no row yet starts from the defaults.
        /// </summary>
        public AlertConfigurationItem AlertConfigurationItem
        {
            get
            {
                if (_AlertConfigurationItem == null)
                {
                    _AlertConfigurationItem = AlertConfigurationItem.NewDefault(DatabaseID);
                }
                return _AlertConfigurationItem;
            }
        }

        public override AlertMessage AlertMessage
        {
            get
            {
                if (_AlertMessage == null)
                {
                    _AlertMessage = new AlertMessage(new UDMOpenSlotSearcher(BASE_MESSAGE_ID, AlertText, IsLogged, Language, Severity, Server));
                }
                return _AlertMessage;
            }
        }

        public string EmailAddress { get { return AlertConfigurationItem.EmailAddress; } }
        public bool EmailAlerting { get { return AlertConfigurationItem.EmailAlerting; } }
        public bool ExistsOnServer { get { return AlertMessage.ExistsOnServer; } }

        /// <summary>
        /// Raising the message on the server is wanted when it mails or shows the alert.
        /// </summary>
        public bool NotificationsToServerEnabled
        {
            get { return AlertConfigurationItem.EmailAlerting || AlertConfigurationItem.VisualAlerting; }
        }

        public bool SaveAlertHistory { get { return AlertConfigurationItem.SaveAlertHistory; } }
        public override TimeSpan TimeBetweenAlerts { get { return AlertConfigurationItem.TimeBetweenAlerts; } }

        protected abstract int DatabaseID { get; }

        public void DeleteAlertConfiguration(SqlConnection sqlConnection)
        {
            AlertConfigurationItem.DoDelete(sqlConnection);
        }

        /// <summary>
        /// Removes the message, alert and operator from the server, then the configuration row.
        /// </summary>
        public virtual void DeleteConfiguration(SqlConnection sqlConnection)
        {
            RemoveFromServer();
            DeleteAlertConfiguration(sqlConnection);
        }

        /// <summary>
        /// Sends one notification now, whatever the time since the last one.
        /// </summary>
        public void NotifyOne(SqlConnection sqlConnection, StandardAlertNotification notification)
        {
            AlertTypeManager.Deliver(sqlConnection, notification);
        }

        /// <summary>
        /// Writes the row: inserted when new, else rewritten with its current settings; the
        /// operator on the server then carries the stored e-mail address.
        /// </summary>
        public void StoreAlertConfigurations(SqlConnection sqlConnection)
        {
            if (AlertConfigurationItem.StoredInDatabase)
            {
                AlertConfigurationItem.DoUpdate(sqlConnection);
            }
            else
            {
                AlertConfigurationItem.DoCreate(sqlConnection);
            }
            DefaultOperator.UpdateEmail(EmailAddress);
            DefaultOperator.CreateOnServer();
        }

        public void UpdateEmailAddress(string emailAddress)
        {
            AlertConfigurationItem.UpdateEmailAddress(emailAddress);
        }

        public void UpdateEmailAlerting(bool on)
        {
            AlertConfigurationItem.UpdateEmailAlerting(on);
        }

        public void UpdateJobTimeoutValue(TimeSpan timeout)
        {
            AlertConfigurationItem.UpdateJobTimeoutValue(timeout);
        }

        public void UpdateTimeBetweenAlerts(TimeSpan timeBetweenAlerts)
        {
            AlertConfigurationItem.UpdateTimeBetweenAlerts(timeBetweenAlerts);
        }
    }
}
