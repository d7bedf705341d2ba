/*
 * Represents one job alert occurrence, failure or timeout, together with its row in the alert
 * history. A notification is built either for an alert type, whose history item is found or
 * created on first access to Entity, or around an existing history item. Sending stamps LastSent
 * and saves the row, and clearing stamps the end time and then deletes the row unless the parent
 * configuration keeps alert history.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alerting.Entity;
using Alerting.Resources;

namespace Alerting.Alerting.Jobs
{
    public class JobAlertNotification : AlertNotification
    {
        private AlertConfiguration _AlertConfigParent;
		private AlertHistoryItem _Entity;

	    /// <summary>
	    /// Entity stays unset until first read, when it is looked up or created.
	    /// </summary>
	    public JobAlertNotification(JobAlertConfiguration parent, AlertTypes jobAlertType)
	    {
		    _AlertConfigParent = parent;
		    JobAlertType = jobAlertType;
	    }

	    public JobAlertNotification(JobAlertConfiguration parent, AlertHistoryItem entity)
	    {
		    _AlertConfigParent = parent;
		    _Entity = entity;
		    JobAlertType = entity.AlertType;
	    }

	    public override AlertConfiguration AlertConfigurationParent
	    {
		    get { return _AlertConfigParent; }
	    }

		public AlertHistoryItem Entity
		{
			get
			{
				// Active alerts for the parent's configuration item are read fresh, and the first
				// one of this alert type is reused.
				if (_Entity == null)
				{
					var configItem = ((JobAlertConfiguration)AlertConfigurationParent).AlertConfigurationItem;
					var allAlerts = AlertManager.get().UsingSQLConnection(sqlConn => AlertHistoryItem.CurrentActiveAlerts(sqlConn, configItem));
					var configSpecificAlerts = allAlerts.FindAll(alertItem => alertItem.AlertType == JobAlertType);
					if (configSpecificAlerts.Count > 0)
					{
						_Entity = configSpecificAlerts[0];
					}
					else
					{
						// No active alert of this type exists, so a new history item is built;
						// Save creates it in the database because its status is NotExists.
						_Entity = AlertHistoryItem.CreateJobItem(configItem, JobAlertType);
					}
				}
				return _Entity;
			}
		}


		public override DateTime LastAlertTime
		{
			// DoJobAlert adds TimeBetweenAlerts to this value to decide whether a repeat alert may
			// be delivered.
			get { return Entity.LastSent; }
		}

        public override List<string> Params
        {
            get { return new List<string> { AlertTypeString }; }
        }

        private string AlertTypeString
        {
            get
            {
                switch (JobAlertType)
                {
                    case AlertTypes.JOB_ERROR:
                        return PublicStrings.STATUS_JOB_FAILED;
                    case AlertTypes.JOB_TIMEOUT:
                        // Minutes are truncated by the int cast: a 90.5 minute timeout reads as
                        // 90.
                        return string.Format(PublicStrings.STATUS_JOB_TIMEDOUT, (int) Entity.AlertConfigurationItem.JobTimeoutValue.TotalMinutes);
                    default:
                        // worst case, something is misconfigured.
                        return PublicStrings.STATUS_GENERAL_UNKNOWN;
                }
            }
        }

        private AlertTypes JobAlertType { get; set; }

        private JobType JobType
        {
            get { return ((JobAlertConfiguration)AlertConfigurationParent).JobType; }
        }

        internal override void ClearAlert(SqlConnection sqlConnection)
        {
            Entity.UpdateAlertEnd(DateTime.Now);
	        Entity.DoUpdate(sqlConnection);

            // The end time is written first; without saved history the row is then removed.
            if (!((JobAlertConfiguration) AlertConfigurationParent).SaveAlertHistory)
            {
                Entity.DoDelete(sqlConnection);
            }
        }

        internal override void NotificationSent(SqlConnection sqlConnection)
		{
			Entity.UpdateLastSent(DateTime.Now);
            Save(sqlConnection);
		}

        internal void Save(SqlConnection sqlConnection)
        {
            // A row not yet in the database is inserted, any other is updated, so repeated saves
            // of the same alert keep one row.
            if (Entity.DatabaseStatus == Utilities.Database.DatabaseItemStatus.NotExists)
            {
                Entity.DoCreate(sqlConnection);
            }
            else
            {
                Entity.DoUpdate(sqlConnection);
            }
        }
    }
}
