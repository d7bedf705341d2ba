/*
 * Abstract base for alert configuration models. Subclasses supply the settings, persistence,
 * rollback and the configuration to test. The base keeps the connection string and sends test
 * emails. It also offers RestoreConfiguration, which DatabaseConfigurationModel's RollBackChanges
 * uses to undo stored changes.
 */
using System;
using System.Data.SqlClient;

using Alerting.Alerting;

namespace AlertConfigurationUI.Model
{
    public abstract class AlertConfigurationModel : IAlertConfigurationModel
    {
        #region IAlertConfigurationModel Members

        public abstract string EmailAddress { get; }

        public abstract bool EmailAlerts { get; }

        public abstract bool NoAlertsSelected { get; }

        public abstract bool NoNotificationMethodsSelected { get; }

        public abstract bool SaveAlerts { get; }

        public abstract TimeSpan TimeBetweenAlerts { get; }

        public abstract void Persist();

        public abstract void RollBackChanges();

        public abstract void UpdateEmailAddress(string newValue);

        public abstract void UpdateEmailAlerts(bool newValue);

        public abstract void UpdateNotificationWaitPeriod(TimeSpan newWaitPeriod);

        public abstract void UpdateSaveAlerts(bool newValue);

        #endregion

        /// <summary>
        /// The connection string is stored without checks, and each SendTestEmail opens a fresh
        /// connection from it.
        /// </summary>
        public AlertConfigurationModel(string connectionString) { this.ConnectionString = connectionString; }

        public string ConnectionString { get; private set; }

        /// <summary>
        /// Sends a test email using the configured email address(es).
        /// </summary>
        public void SendTestEmail()
        {
            // Pending edits are written to the database before the test, so a later cancel needs
            // RollBackChanges to undo them.
            Persist();
            StandardAlertConfiguration alertConfig = GetAlertConfigurationForTestEmail();
            NonOptimalTestNotification notification = new NonOptimalTestNotification(alertConfig);
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                // The using block disposes the connection even when NotifyOne throws.
                conn.Open();
                alertConfig.NotifyOne(conn, notification);
            }
        }

        protected void RestoreConfiguration(StandardAlertConfiguration originalConfig, 
                                            StandardAlertConfiguration newConfig, 
                                            SqlConnection conn)
        { 
            // If we get no configuration from the database (User dialog was canceled), 
            // remove our changes from the database by deleting our changes.  
            // Otherwise, insert the original configuration based on what we got from the database. 
            if (originalConfig == null)
            {
                // Deletes only when the new item is not already marked DeletedFromDatabase, so a
                // repeated rollback issues no second delete.
                if (newConfig.AlertConfigurationItem.DatabaseStatus != Utilities.Database.DatabaseItemStatus.DeletedFromDatabase)
                {
                    newConfig.DeleteAlertConfiguration(conn);
                }
            }
            else
            {
                // Writing the saved snapshot back overwrites whatever was persisted during the
                // dialog.
                originalConfig.StoreAlertConfigurations(conn);
            }
        }

        /// <summary>
        /// DatabaseConfigurationModel returns its live, possibly unsaved configuration here.
        /// </summary>
        protected abstract StandardAlertConfiguration GetAlertConfigurationForTestEmail();
    }
}
