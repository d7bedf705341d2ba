using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

using Alerting.Alerting;
using Alerting.Entity;

namespace AlertConfigurationUI.Model
{
    /// <summary>
    /// Holds the alert configuration of a single database.
    /// </summary>
    public class DatabaseConfigurationModel : AlertConfigurationModel, IDatabaseConfigurationModel
    {
        /// <summary>
        /// Initializes a new DatabaseConfigurationModel instance.
        /// </summary>
        /// <param name="databaseID">the unique id of the database in which configurations will be stored</param>
        /// <param name="databaseName">the unique name of the database in which configurations will be stored</param>
        /// <param name="connectionString">the connectionString to the database to store configurations in</param>
        public DatabaseConfigurationModel(int databaseID, string databaseName, string connectionString)
            : base(connectionString)
        {
            this.DatabaseID = databaseID;
            this.DatabaseName = databaseName;

            // Points the shared AlertManager at the server behind this connection string.
            // AlertConfiguration looks up configurations through that AlertManager.
            AlertManager.ReInitialize(new Microsoft.SqlServer.Management.Smo.Server(
                new Microsoft.SqlServer.Management.Common.ServerConnection(
                    new SqlConnection(connectionString))));
        }

        #region New IDatabaseConfigurationModel-specific assets

        /// <summary>
        /// Gets the name of the database configurations are stored in.
        /// </summary>
        public string DatabaseName { get; private set; }


        #endregion

        public override string EmailAddress
        {
            get { return this.AlertConfigurationEntity.EmailAddress; }
        }

        public override bool EmailAlerts
        {
            get { return this.AlertConfigurationEntity.EmailAlerting; }
        }

        public List<OptimalArrayObject> EnabledStorageObjectAlerts
        {
            get { return this.AlertConfigurationEntity.EnabledArrayObjects; }
        }

        public bool JobFailures
        {
            get { return this.AlertConfigurationEntity.JobFailAlerts; }
        }

        public bool LongRunningJobAlerting
        {
            get { return this.AlertConfigurationEntity.JobTimeoutAlerts; }
        }

        public TimeSpan LongRunningJobTimeoutValue
        {
            get { return this.AlertConfigurationEntity.JobTimeoutValue; }
        }

        public override bool NoAlertsSelected
        {
            // Only enabled storage-object alerts count here. The job and visual settings do not
            // affect this value.
            get { return (this.EnabledStorageObjectAlerts.Count == 0); }
        }

        public bool NonOptimalAlerts
        {
            // True when every OptimalArrayObject value but one is enabled. For an enum with 5
            // values, 4 must be enabled.
            get { return (this.AlertConfigurationEntity.EnabledArrayObjects.Count == (Enum.GetValues(typeof (OptimalArrayObject)).Length - 1)); }
        }

        public override bool NoNotificationMethodsSelected
        {
            // True only when both email and visual alerting are off.
            get { return (!EmailAlerts && !VisualAlerts); }
        }

        public override bool SaveAlerts
        {
            get { return this.AlertConfigurationEntity.SaveAlertHistory; }
        }

        public override TimeSpan TimeBetweenAlerts
        {
            get { return this.AlertConfigurationEntity.TimeBetweenAlerts; }
        }

        public bool VisualAlerts
        {
            get { return this.AlertConfigurationEntity.VisualAlerting; }
        }

        private int DatabaseID { get; set; }

        #region Implementation of IDatabaseConfigurationModel

        public static readonly TimeSpan TIME_BTWN_ALERTS_DEFAULT = AlertConfigurationItem.TIME_BTWN_ALERTS_DEFAULT;

        public static readonly TimeSpan TIME_BTWN_ALERTS_MAX = AlertConfigurationItem.TIME_BTWN_ALERTS_MAX;

        public static readonly TimeSpan TIME_BTWN_ALERTS_MIN = AlertConfigurationItem.TIME_BTWN_ALERTS_MIN;

        /// <summary>
        /// The pattern only matches lowercase letters, so input is lowercased before matching.
        /// </summary>
        private static readonly Regex EMAIL_REGEX = new Regex(@"^(?(\"")(\""[^\""]+?\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" + @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,24}))$");

        /// <summary>
        /// Takes a string and determines whether or not the string is a valid email address.
        /// </summary>
        /// <param name="text">the string to check for email-ness.</param>
        /// <returns>true when the specified text is a valid email address; false otherwise.</returns>
        public static bool IsTextAnEmailAddress(string text)
        {
            // This regular expression doesn't support non-ASCII characters (like those in foreign languages.
            return EMAIL_REGEX.IsMatch(text.ToLower());
        }

        /// <summary>
        /// Save current alert configuration to the database.
        /// </summary>
        public override void Persist()
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                AlertConfiguration.StoreAlertConfigurations(conn);
            }
        }

        /// <summary>
        /// Restores the alert settings in the Alerting classes.
        /// </summary>
        public override void RollBackChanges()
        {
            // Runs the restore on AlertManager's connection rather than on a new one from
            // ConnectionString.
            AlertManager.get().UsingSQLConnection(delegate(SqlConnection conn)
                                                      {
                                                          RestoreConfiguration(this.OriginalAlertConfiguration, AlertConfiguration, conn);                                                      
                                                      });
        }

        public override void UpdateEmailAddress(string newValue)
        {
            this.AlertConfigurationEntity.UpdateEmailAddress(newValue);
        }

        public override void UpdateEmailAlerts(bool newValue)
        {
            this.AlertConfigurationEntity.UpdateEmailAlerting(newValue);
        }

        public void UpdateJobFailuresValue(bool newValue)
        {
            this.AlertConfigurationEntity.UpdateJobFailAlerts(newValue);
        }

        public void UpdateJobLongRunningValue(bool newValue)
        {
            this.AlertConfigurationEntity.UpdateJobTimeoutAlerts(newValue);
        }

        public void UpdateJobTimeoutValue(TimeSpan newValue)
        {
            this.AlertConfigurationEntity.UpdateJobTimeoutValue(newValue);
        }

        public void UpdateNonOptimal(bool newValue)
        {
            this.AlertConfigurationEntity.UpdateAllOptimalAlerting(newValue);
        }

        public override void UpdateNotificationWaitPeriod(TimeSpan newWaitPeriod)
        {
            this.AlertConfigurationEntity.UpdateTimeBetweenAlerts(newWaitPeriod);
        }

        /// <summary>
        /// Sets the desired behavior for saving alerts to the alert history table.
        /// </summary>
        /// <param name="newValue">true to save alerts to alert history; false to not save them</param>
        public override void UpdateSaveAlerts(bool newValue)
        {
            this.AlertConfigurationEntity.UpdateSaveAlertHistory(newValue);
        }

        public void UpdateStorageObject(OptimalArrayObject storageObject, bool toSet)
        {
            this.AlertConfigurationEntity.UpdateNonOptimalAlertingObject(storageObject, toSet);
        }

        public void UpdateVisualAlertsValue(bool newValue)
        {
            this.AlertConfigurationEntity.UpdateVisualAlerting(newValue);
        }
        #endregion

        protected override StandardAlertConfiguration GetAlertConfigurationForTestEmail()
        {
            return AlertConfiguration;
        }

        #region Implementation of PrivateAssets

        /// <summary>
        /// Loaded lazily on first access. Every getter and Update method goes through here, so the
        /// original snapshot is taken before the first change.
        /// </summary>
        private NonOptimalAlertConfiguration AlertConfiguration
        {
            get
            {
                if (_AlertConfiguration == null)
                {
                    // Matches on DatabaseID only. Find returns null when this database has no
                    // configuration yet.
                    _AlertConfiguration = AlertManager.get().StandardAlertManager.AlertConfigurations.Find(config => config.AlertConfigurationItem.DatabaseID == this.DatabaseID);

                    if (_AlertConfiguration != null)
                    {
                        // A separate copy is kept so that later edits to _AlertConfiguration do
                        // not change the rollback target.
                        this.OriginalAlertConfiguration = new NonOptimalAlertConfiguration(_AlertConfiguration);
                    }
                    else
                    {
                        // For a new configuration, OriginalAlertConfiguration stays null.
                        // RestoreConfiguration then deletes the configuration instead of restoring
                        // it.
                        _AlertConfiguration = new NonOptimalAlertConfiguration(this.DatabaseID);
                    }
                
                    // Runs for both the found and the new configuration, but only once per model,
                    // because the result is cached.
                    _AlertConfiguration.EnsureOnServer();
                }

                return _AlertConfiguration;
            }

        }

        // This is being cached. When the alert configuration is retrieved from the server, the AlertConfiguration
        // object creates an entity, and the server info is not accessible from there. 
        private NonOptimalAlertConfiguration OriginalAlertConfiguration { get; set; }
        internal AlertConfigurationItem AlertConfigurationEntity
        {
            // The cast reaches AlertConfigurationItem through the StandardAlertConfiguration type.
            // All entity reads and updates go through the same cached configuration.
            get { return ((StandardAlertConfiguration)AlertConfiguration).AlertConfigurationItem; }
        }
        #endregion
        private NonOptimalAlertConfiguration _AlertConfiguration;
    }

}
