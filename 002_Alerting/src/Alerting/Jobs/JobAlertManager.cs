/*
 * Keeps the job alert configurations read from the database and routes each job event to the
 * configuration for its JobType. The list is loaded on first use of AlertConfigurations through
 * AlertManager's shared connection, and each public alert operation looks up a configuration by
 * JobType and delegates to it through DoJobAlert. When no configuration exists for that job the
 * call does nothing and returns null.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Alerting.Alerting.Jobs
{
    public class JobAlertManager : AlertTypeManager
    {
        /// <summary>
        /// Filled once on first access and not reloaded by any member here.
        /// </summary>
        private List<JobAlertConfiguration> _Configurations;

        internal JobAlertManager()
            : base()
        {
        }

        public List<JobAlertConfiguration> AlertConfigurations
        {
            get
            {
                if (_Configurations == null)
                {
                    // Uses AlertManager's SQLConnection property directly rather than
                    // UsingSQLConnection.
                    List<JobAlertConfiguration> alertConfigs = JobAlertConfiguration.RetrieveAlertConfigurations(
                            AlertManager.get().SQLConnection);
                    _Configurations = alertConfigs;
                }
                return _Configurations;
            }
        }

        public JobAlertNotification ClearJobTimeoutValueExceeded(global::Alerting.Entity.JobType jobType)
        {
            return DoJobAlert(jobType, alertConfig => alertConfig.ClearJobTimeoutValueExceeded());
        }

        public JobAlertNotification ClearJobFailed(global::Alerting.Entity.JobType jobType)
        {
            return DoJobAlert(jobType, alertConfig => alertConfig.ClearJobFailed());
        }

        public JobAlertNotification DoJobFailed(global::Alerting.Entity.JobType jobType)
        {
            return DoJobAlert(jobType, alertConfig => alertConfig.DoJobFailed());
        }

        public JobAlertNotification DoJobTimeoutValueExceeded(global::Alerting.Entity.JobType jobType)
        {
            return DoJobAlert(jobType, alertConfig => alertConfig.DoJobTimeoutValueExceeded());
        }

        public JobAlertConfiguration GetJobAlertConfiguration(global::Alerting.Entity.JobType jobType)
        {
            // Returns the first configuration with that JobType, or null when none is loaded.
            return AlertConfigurations.Find(jobAlertConfig => jobAlertConfig.JobType == jobType);
        }

        public List<AlertNotification> ProcessUpdates()
        {
            var rc = new List<AlertNotification>();

            return rc;
        }

        public JobAlertConfiguration RemoveFromServer(global::Alerting.Entity.JobType jobType)
        {
            var jobAlertConfigToBeRemoved = GetJobAlertConfiguration(jobType);
            if (jobAlertConfigToBeRemoved != null)
            {
                // Active alerts are stamped and the configuration deleted through a lent
                // connection; the configuration, or null if none matched, is returned.
                AlertManager.get().UsingSQLConnection(sqlConn => jobAlertConfigToBeRemoved.DeleteConfiguration(sqlConn));
            }
            return jobAlertConfigToBeRemoved;            
        }

        /// <summary>
        /// Shared lookup for the four public alert methods: the action runs only when a
        /// configuration exists, so callers get null both for a missing job and for an action that
        /// itself returns null.
        /// </summary>
        private JobAlertNotification DoJobAlert(global::Alerting.Entity.JobType jobType, Func<JobAlertConfiguration, JobAlertNotification> doCreateAction)
        {
            var notification = default(JobAlertNotification);
            var jobAlertConfig = GetJobAlertConfiguration(jobType);
            if (jobAlertConfig != null)
            {
                notification = doCreateAction(jobAlertConfig);
            }
            return notification;
        }
    }
}
