/*
 * Holds the alert settings for one scheduled job and turns job failures and timeouts into stored,
 * rate-limited notifications. A JobType selects the job's name through two fixed maps and doubles
 * as the database ID of the underlying AlertConfigurationItem, so retrieval keeps only items whose
 * ID is a defined JobType. DoJobAlert saves a JobAlertNotification and passes it to the job alert
 * manager only when server notifications are on and the resend interval has passed. ClearJobAlert
 * looks up the alert among those read once into InitialActiveAlerts and asks the manager to clear
 * it, while all settings are read and written through the shared AlertConfigurationItem.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alerting.Alerting.DataSource;
using Alerting.Entity;
using Alerting.Resources;
using Alerting.StorageSystem;
using Storage.Terms.Resources;
using DatabaseStrings = Storage.Terms.Resources.DatabaseStrings;
using Utilities;

namespace Alerting.Alerting.Jobs
{
    public class JobAlertConfiguration : StandardAlertConfiguration
    {
        public static readonly TimeSpan JOB_TIMEOUT_VAL_DEFAULT = AlertConfigurationItem.JOB_TIMEOUT_VAL_DEFAULT;
        /// <summary>
        /// The bounds are one and ninety-nine minutes; TimeSpan(0, 99, 0) normalises to 1 hour 39
        /// minutes.
        /// </summary>
        public static readonly TimeSpan JOB_TIMEOUT_VAL_MIN = new TimeSpan(0, 1, 0);
        public static readonly TimeSpan JOB_TIMEOUT_VAL_MAX = new TimeSpan(0, 99, 0);
		
		/// <summary>
		/// Prepended to each base name in both maps below, so the full job name is this prefix
		/// followed by the base name from DatabaseStrings.
		/// </summary>
		private const string JOB_NAME_PREFIX = "StorageExplorer_";

        /// <summary>
        /// Inverse of JOBTYPE_TO_JOBNAME_MAP; both hold the same three job types and must change
        /// together.
        /// </summary>
        private static readonly Dictionary<string, JobType> JOBNAME_TO_JOBTYPE_MAP = new Dictionary<string, JobType>
            {
                {JOB_NAME_PREFIX + DatabaseStrings.JOB_ALERT_BASENAME, JobType.ALERT} ,
                {JOB_NAME_PREFIX + DatabaseStrings.JOB_CONFIG_BASENAME, JobType.CONFIG} ,
                {JOB_NAME_PREFIX + DatabaseStrings.JOB_PERFORMANCE_BASENAME , JobType.PERFORMANCE}
            };

        /// <summary>
        /// JobName falls back to the enum name for a type missing here, but AlertSpecificText
        /// indexes this map directly and would throw KeyNotFoundException for such a type.
        /// </summary>
        private static readonly Dictionary<JobType, string> JOBTYPE_TO_JOBNAME_MAP = new Dictionary<JobType, string>
            {
                {JobType.ALERT, JOB_NAME_PREFIX + DatabaseStrings.JOB_ALERT_BASENAME} ,
                {JobType.CONFIG, JOB_NAME_PREFIX + DatabaseStrings.JOB_CONFIG_BASENAME} ,
                {JobType.PERFORMANCE, JOB_NAME_PREFIX + DatabaseStrings.JOB_PERFORMANCE_BASENAME}
            };

        /// <summary>
        /// Lazily filled caches; each is computed on first read and kept for the life of the
        /// instance.
        /// </summary>
        private string _AlertText;
		private ServerOperator _DefaultOperator;
		private List<AlertHistoryItem> _InitialActiveAlerts;
		private string _OperatorName;

        /// <summary>
        /// JobType is set before Init runs, so any overridden member Init reaches, such as
        /// DatabaseID or JobName, already sees this job's type.
        /// </summary>
        public JobAlertConfiguration(AlertConfigurationItem configItem, JobType jobType)
			: base(configItem)
		{
			JobType = jobType;
			Init();
		}

		// Copy Constructor
		public JobAlertConfiguration(JobAlertConfiguration jobAlertConfig)
			: base(jobAlertConfig)
		{
			_AlertText = jobAlertConfig._AlertText;
			_DefaultOperator = jobAlertConfig._DefaultOperator;
			_OperatorName = jobAlertConfig._OperatorName;
			JobType = jobAlertConfig.JobType;
		}

        public override string AlertTitle
	    {
		    get { return string.Format(PublicStrings.ALERT_JOB_TITLE, JobName); }
	    }

	    public override ServerOperator DefaultOperator
		{
			get
			{
				if (_DefaultOperator == null)
				{
					// The operator is created once per instance with the e-mail address read at
					// that moment; StoreAlertConfigurations gives it each address stored later.
					_DefaultOperator = new ServerOperator(Server.JobServer, OperatorName);
					_DefaultOperator.UpdateEmail(AlertConfigurationItem.EmailAddress);
				}
				return _DefaultOperator;
			}
		}

	    public override string AlertTextPrefix
	    {
		    get { return PublicStrings.ALERT_JOB_TEXT_PREFIX; }
	    }

        public bool HandleJobErrors
        {
            // Read live from the configuration item, so a call to UpdateJobErrorAlerting shows
            // here at once.
            get { return AlertConfigurationItem.JobFailAlerts; }
        }

        public bool HandleJobTimeouts
        {
            get { return AlertConfigurationItem.JobTimeoutAlerts; }
        }

        public string JobName
        {
            get
            {
                // Types outside the map, such as JobType.UNKNOWN, yield the bare enum name, for
                // example "UNKNOWN".
                if (JOBTYPE_TO_JOBNAME_MAP.ContainsKey(JobType))
                {
                    return JOBTYPE_TO_JOBNAME_MAP[JobType];
                }
                return Enum.GetName(typeof (JobType), JobType);
            }
        }

        public TimeSpan JobTimeoutValue
        {
            get
            {
                // A zero TimeSpan is treated as unset; reading this property writes the default
                // into the configuration item, so the getter changes state.
                if (AlertConfigurationItem.JobTimeoutValue == default(TimeSpan))
                {
                    AlertConfigurationItem.UpdateJobTimeoutValue(AlertConfigurationItem.JOB_TIMEOUT_VAL_DEFAULT);
                }
                return AlertConfigurationItem.JobTimeoutValue;
            }
        }

        public JobType JobType { get; private set; }

	    public override AlertTypeManager Manager
	    {
		    // Resolved from the AlertManager singleton on each access rather than stored.
		    get { return AlertManager.get().JobAlertManager; }
	    }

	    public string OperatorName
		{
			get
			{
				if (_OperatorName == null)
				{
                    // Built from JobName once; DefaultOperator uses this name when it creates the
                    // job server operator.
                    _OperatorName = string.Format(PublicStrings.ALERT_JOB_OPERATOR_NAME, JobName);
				}
				return _OperatorName;
			}
		}

		internal List<AlertHistoryItem> InitialActiveAlerts
		{
			get
			{
				if (_InitialActiveAlerts == null)
				{
					// Read once through a connection lent by AlertManager; both GetExistingAlert
					// and DeleteConfiguration work from this snapshot, so rows added to the
					// database later are not seen by this instance.
					_InitialActiveAlerts = AlertManager.get()
						.UsingSQLConnection(sqlConn =>
							AlertHistoryItem.CurrentActiveAlerts(sqlConn, AlertConfigurationItem));
				}
				return _InitialActiveAlerts;
			}
		}

		protected override string AlertSpecificText
		{
			get
			{
				if (_AlertText == null)
				{
                    // Combines the mapped full job name with the server name and caches the
                    // result.
                    _AlertText = string.Format(PublicStrings.ALERT_JOB_TEXT, JOBTYPE_TO_JOBNAME_MAP[JobType], Server.Name);
				}
				return _AlertText;
			}
		}

		/// <summary>
		/// The enum's integer value is the ID the job's configuration item is stored under; New,
		/// GetJobType and RetrieveAlertConfiguration use the same mapping.
		/// </summary>
		protected override int DatabaseID
		{
			get { return (int)JobType; } // If my ID's match up, then this will work
		}

        public static JobAlertConfiguration New(JobType jobType)
		{
			return New(jobType, null);
		}

        public static JobAlertConfiguration New(JobType jobType, JobAlertConfiguration mergeWith)
		{
			// A fresh default item is created for the job's ID, then, when given, another
			// configuration's user settings are copied over those defaults.
			AlertConfigurationItem configItem = AlertConfigurationItem.NewDefault((int)jobType);
			JobAlertConfiguration configuration = new JobAlertConfiguration(configItem, jobType);
			if (mergeWith != null)
			{
				configuration.Merge(mergeWith);
			}
			return configuration;
		}

        public static List<JobAlertConfiguration> RetrieveAlertConfigurations(SqlConnection sqlConnection)
        {
            var returnedList = new List<JobAlertConfiguration>();

            // Items belonging to other alert kinds are dropped because their DatabaseID is not a
            // defined JobType; an item whose ID equals JobType.UNKNOWN's value is dropped as well.
            var configItems =
                AlertConfigurationItem.RetrieveAlertConfigurationItems(sqlConnection).FindAll(
                    configItem => GetJobType(configItem) != JobType.UNKNOWN);

            foreach (var configItem in configItems)
            {
                returnedList.Add(RetrieveAlertConfiguration(configItem, sqlConnection));
            }

            return returnedList;
        }

        public List<JobAlertNotification> ClearAllJobAlerts()
        {
            var rc = new List<JobAlertNotification>();

            // Timeout is cleared before failure, so the list holds the timeout notification first;
            // it is empty when neither alert is active or the configuration is not on the server.
            var timeoutAlert = ClearJobTimeoutValueExceeded();
            var failAlert = ClearJobFailed();

            if (timeoutAlert != null)
            {
                rc.Add(timeoutAlert);
            }
            if (failAlert != null)
            {
                rc.Add(failAlert);
            }

            return rc;
        }

        public JobAlertNotification ClearJobFailed()
		{
			return ClearJobAlert(AlertTypes.JOB_ERROR);
		}

        public JobAlertNotification ClearJobTimeoutValueExceeded()
		{
            return ClearJobAlert(AlertTypes.JOB_TIMEOUT);
		}

		public override void DeleteConfiguration(SqlConnection sqlConnection)
		{
			// clear out any existing alerts
			InitialActiveAlerts.ForEach(alert =>
			    {
			        alert.UpdateLastSent(DateTime.Now);
			        alert.DoUpdate(sqlConnection);
			    });

			base.DeleteConfiguration(sqlConnection);
		}

        public JobAlertNotification DoJobFailed()
		{
            return DoJobAlert(AlertTypes.JOB_ERROR);
		}

        public JobAlertNotification DoJobTimeoutValueExceeded()
		{
            return DoJobAlert(AlertTypes.JOB_TIMEOUT);
		}

        public void Merge(JobAlertConfiguration mergeWith)
        {
            if (mergeWith != null)
            {
                // Copies six settings; JobTimeoutValue is read through its getter, so a zero
                // timeout on the source arrives here as the default and is also written into the
                // source's item.
                UpdateEmailAddress(mergeWith.AlertConfigurationItem.EmailAddress);
                UpdateEmailAlerting(mergeWith.AlertConfigurationItem.EmailAlerting);
                UpdateJobTimeoutAlerting(mergeWith.HandleJobTimeouts);
                UpdateJobTimeoutValue(mergeWith.JobTimeoutValue);
                UpdateJobErrorAlerting(mergeWith.HandleJobErrors);
                AlertConfigurationItem.UpdateSaveAlertHistory(mergeWith.SaveAlertHistory);
            }
        }

        public void UpdateJobErrorAlerting(bool on)
        {
            AlertConfigurationItem.UpdateJobFailAlerts(on);
        }

        public void UpdateJobTimeoutAlerting(bool on)
        {
            AlertConfigurationItem.UpdateJobTimeoutAlerts(on);
        }

        public void UpdateSaveAlertHistory(bool on)
        {
          AlertConfigurationItem.UpdateSaveAlertHistory(on);
        }

        internal JobAlertNotification GetExistingAlert(AlertTypes jobAlertType)
		{
			// The initial active alerts should only have one job alert from that job's perspective
			var alerts = InitialActiveAlerts.FindAll(alertHistItem => alertHistItem.AlertType == jobAlertType);
			if (alerts.Count > 0)
			{
				Logger.Verbose("Expecting 1 AlertHistoryItem, got {0}", InitialActiveAlerts.Count);
				return new JobAlertNotification(this, alerts[0]);
			}
			return null;
		}

	    private static JobType GetJobType(AlertConfigurationItem configItem)
	    {
	        // Job alert configuration items all have a DatabaseID that is the ID of the JobType

	        var jobId = configItem.DatabaseID;

	        // With an int, Enum.IsDefined checks the numeric value: an ID equal to a JobType
	        // member's value maps to that member, an ID matching no member gives UNKNOWN.
	        if (Enum.IsDefined(typeof(JobType), jobId))
	        {
	            return (JobType)jobId;
	        }

	        return JobType.UNKNOWN;
	    }

        private static JobAlertConfiguration RetrieveAlertConfiguration(AlertConfigurationItem configItem, SqlConnection sqlConnection)
        {
            // Casts without checking; RetrieveAlertConfigurations has already filtered out IDs
            // that are not defined job types.
            var jobType = (JobType)configItem.DatabaseID;
            var returnedConfig = new JobAlertConfiguration(configItem, jobType);
            return returnedConfig;
        }

	    private JobAlertNotification ClearJobAlert(AlertTypes alertType)
	    {
		    // A configuration not on the server, or one with no active alert of this type, yields
		    // null and clears nothing.
		    if (ExistsOnServer)
		    {
			    var existingAlert = GetExistingAlert(alertType);
			    if (existingAlert != null)
			    {
				    Manager.ClearAlert(existingAlert);
				    return existingAlert;
			    }
		    }
		    return null;
	    }

        private JobAlertNotification DoJobAlert(AlertTypes alertType)
		{
            JobAlertNotification returnedJobNotification = null;
			if (ExistsOnServer)
			{
                Logger.Debug("DoJobAlert for the job {0} of the AlertType of {1}", JobName, alertType);

                // skip this code if the configuration is set to NOT alert on this type
                if ((alertType == AlertTypes.JOB_TIMEOUT) && !AlertConfigurationItem.JobTimeoutAlerts)
                {
                    return null;
                }
                if((alertType == AlertTypes.JOB_ERROR) && !AlertConfigurationItem.JobFailAlerts)
                {
                    return null;
                }
                

				// The notification's Entity reuses an active history item of the same type if one
				// exists, so Save updates that row instead of adding another.
				var jobAlertNotification = new JobAlertNotification(this, alertType);
				// Saved whether or not it is delivered, so the alert is recorded as active even
				// while delivery is held back.
				AlertManager.get().UsingSQLConnection(sqlConn => jobAlertNotification.Save(sqlConn));
				// Rate limit: with LastAlertTime at 10:00 and TimeBetweenAlerts of 30 minutes, a
				// repeat alert is delivered only after 10:30; otherwise null is returned.
				if (NotificationsToServerEnabled
                    && (DateTime.Now > (jobAlertNotification.LastAlertTime + TimeBetweenAlerts)))
				{
			        Logger.Debug("DoJobAlert for the job {0} of the AlertType of {1} has been determined to need delivered", JobName, alertType);
                    returnedJobNotification = jobAlertNotification;
					Manager.NotificationsForAlerts(new List<AlertNotification> { returnedJobNotification });
				}
			}
			return returnedJobNotification;
		}
    }
}
