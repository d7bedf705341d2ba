using Alerting.Entity;
using Alerting.StorageSystem;
using Logger;
using System.Collections.Generic;

namespace Alerting.Alerting
{
    /// <summary>
    /// StandardAlertManager - manages the standard alert processing; detects that a new standard alert should be delivered.
    /// </summary>
    public class StandardAlertManager : AlertTypeManager
    {
        /// <summary>
        /// Manages a collection of arrays; currently utilized by non-optimal alert processing.
        /// </summary>
        private ArraysManager _ArraysManager;

        /// <summary>
        /// Collection of non-optimal alert configurations.
        /// </summary>
        private List<NonOptimalAlertConfiguration> _Configurations;

        /// <summary>
        /// collection of notifications to deliver.
        /// </summary>
        private List<StandardAlertNotification> _NotificationsToDeliver;

        /// <summary>
        /// Constructor; makes sure that AlertManager has an instance of this class.
        /// </summary>
        internal StandardAlertManager()
        {
            // Registering in the constructor means every instance is known to the alert manager as
            // soon as it exists.
            AlertManager.get().RegisterAlertTypeManager(this);
        }

        /// <summary>
        /// Returns a list of non-optimal alert configuration objects; alert configurations retrieved from the database.
        /// </summary>
        public List<NonOptimalAlertConfiguration> AlertConfigurations
        {
            get
            {
                if (_Configurations == null)
                {
                    // Configurations are loaded from the database once and then reused on every
                    // pass. Changes made to the database afterward are not seen by this instance.
                    _Configurations = NonOptimalAlertConfiguration.RetrieveAlertConfigurations(AlertManager.get().SQLConnection, ArraysManager);
                }
                return _Configurations;
            }
        }

        /// <summary>
        /// Provides access to the ArraysManager class; used by non-optimal alert processing.
        /// </summary>
        private ArraysManager ArraysManager
        {
            get
            {
                if (_ArraysManager == null)
                {
                    // One arrays manager is shared by all configurations, so an array reached by
                    // several databases is contacted only once.
                    _ArraysManager = new ArraysManager();
                }
                return _ArraysManager;
            }
        }

        /// <summary>
        /// Provides access to the NotificationsToDeliver collection, creates a new collection if one does not already exist.
        /// </summary>
        private List<StandardAlertNotification> NotificationsToDeliver
        {
            get
            {
                if (_NotificationsToDeliver == null)
                {
                    _NotificationsToDeliver = new List<StandardAlertNotification>();
                }
                return _NotificationsToDeliver;
            }
        }

        /// <summary>
        /// Processes the alert configurations found in the database.  This will result in checking the storage systems
        /// against the stored alert configuration properties to determine if there are any standard alerts that need
        /// to be delivered.
        /// </summary>
        /// <returns>a collection of standard alert notifications which need to be delivered.</returns>
        public List<StandardAlertNotification> ProcessUpdates()
        {
            // The same connection is used for every configuration in the pass.
            var sqlConnection = AlertManager.get().SQLConnection;
            // The list is reused between passes and cleared first, so notifications from an
            // earlier pass are not delivered again.
            NotificationsToDeliver.Clear();
            foreach (NonOptimalAlertConfiguration nonOptConfig in AlertConfigurations)
            {
                nonOptConfig.Process(sqlConnection);
                NotificationsToDeliver.AddRange(nonOptConfig.NotificationsToDeliver);
            }
            // Called after all configurations have added their notifications, so it sees the whole
            // pass at once.
            NotificationsForAlerts(NotificationsToDeliver);
            // The returned list is the manager's own instance and is cleared on the next call.
            return NotificationsToDeliver;
        }
    }
}
