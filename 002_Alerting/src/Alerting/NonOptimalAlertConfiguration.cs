using System.Collections.Generic;
using System.Data.SqlClient;
using Alerting.Alerting.DataSource;
using Alerting.Entity;
using Alerting.Resources;
using Alerting.StorageSystem;

namespace Alerting.Alerting
{
    /// <summary>
    /// Alerts on storage objects that are not optimal, for one host database: the volumes that
    /// hold its files, their pools, drives and arrays.
    /// </summary>
    public class NonOptimalAlertConfiguration : PerDatabaseConfiguration
    {
        private ServerOperator _DefaultOperator;
        private List<AlertHistoryItem> _InitialActiveAlerts;

        public NonOptimalAlertConfiguration(int databaseID) : base(databaseID)
        {
        }

        // Copy Constructor
        public NonOptimalAlertConfiguration(NonOptimalAlertConfiguration copy) : base(copy)
        {
        }

        private NonOptimalAlertConfiguration(AlertConfigurationItem alertConfigItem) : base(alertConfigItem)
        {
        }

        public override string AlertTitle
        {
            get { return string.Format(PublicStrings.ALERT_NAME, AlertDatabaseName); }
        }

        public override ServerOperator DefaultOperator
        {
            get
            {
                if (_DefaultOperator == null)
                {
                    _DefaultOperator = new ServerOperator(Server.JobServer, string.Format(PublicStrings.OPERATOR_NAME, AlertDatabaseName));
                    _DefaultOperator.UpdateEmail(AlertConfigurationItem.EmailAddress);
                }
                return _DefaultOperator;
            }
        }

        public override AlertTypeManager Manager
        {
            get { return AlertManager.get().StandardAlertManager; }
        }

        /// <summary>
        /// What the last Process found to send; empty when the configuration neither mails nor
        /// shows alerts.
        /// </summary>
        public List<StandardAlertNotification> NotificationsToDeliver { get; private set; }

        /// <summary>
        /// The alerts of this configuration still active in the history, as read by the last
        /// Process.
        /// </summary>
        internal List<AlertHistoryItem> InitialActiveAlerts
        {
            get
            {
                if (_InitialActiveAlerts == null)
                {
                    _InitialActiveAlerts = AlertManager.get().UsingSQLConnection(
                        sqlConn => AlertHistoryItem.CurrentActiveAlerts(sqlConn, AlertConfigurationItem));
                }
                return _InitialActiveAlerts;
            }
        }

        /// <summary>
        /// The message text; its one argument is the storage object's alert text.
        /// </summary>
        protected override string AlertSpecificText
        {
            get { return AlertTitle + ": %s"; }
        }

        /// <summary>
        /// The stored configurations of host databases (DatabaseID above 0), each with the volumes
        /// its files lie on.
        /// </summary>
        public static List<NonOptimalAlertConfiguration> RetrieveAlertConfigurations(SqlConnection sqlConnection, ArraysManager arraysManager)
        {
            var returnedList = new List<NonOptimalAlertConfiguration>();
            var configItems = AlertConfigurationItem.RetrieveAlertConfigurationItems(sqlConnection).FindAll(
                configItem => configItem.DatabaseID > 0);
            foreach (var configItem in configItems)
            {
                var configuration = new NonOptimalAlertConfiguration(configItem);
                configuration.AssociatedVolumes.AddRange(
                    VolumeReference.RetrieveVolumeReferences(sqlConnection, configItem.DatabaseID, arraysManager));
                returnedList.Add(configuration);
            }
            return returnedList;
        }

        public bool IsArrayObjectEnabled(OptimalArrayObject arrayObject)
        {
            return AlertConfigurationItem.EnabledArrayObjects.Contains(arrayObject);
        }

        /// <summary>
        /// Checks the storage objects against the active alerts read anew from the history.
        /// </summary>
        public void Process(SqlConnection sqlConnection)
        {
            _InitialActiveAlerts = AlertHistoryItem.CurrentActiveAlerts(sqlConnection, AlertConfigurationItem);
            List<StandardAlertNotification> notifications = new NonOptimalAlertProcessor(this).Process(sqlConnection);
            NotificationsToDeliver = NotificationsToServerEnabled ? notifications : new List<StandardAlertNotification>();
        }

        protected override int GetDatabaseID()
        {
            return AlertConfigurationItem.DatabaseID;
        }
    }
}
