/*
 * Backs the instance dialog with job alert configurations read from SQL Server through
 * AlertManager. The first read of AlertConfigurations loads the entries once, keeps copies for
 * rollback, chains inheritance between them and adds any missing standard job types. Getters then
 * read the CONFIG entry. Persist writes every entry back over a new connection, and
 * RollBackChanges restores each saved original.
 */
namespace AlertConfigurationUI.Model
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;

	using Alerting.Alerting;
	using Alerting.Alerting.Jobs;
	using Alerting.Entity;

	using Microsoft.SqlServer.Management.Common;
	using Microsoft.SqlServer.Management.Smo;

	/// <summary>
	/// Reads and writes job alert settings per JobType. All getters read from the
	/// CONFIG entry, and every update is applied to all entries alike.
	/// </summary>
	public class ServerInstanceConfigurationModel: AlertConfigurationModel, IServerInstanceConfigurationModel
	{
		/// <summary>
		/// The AlertManager must be reinitialized for this server before AlertConfigurations is
		/// read, because that getter and RollBackChanges reach the database through
		/// AlertManager.get().
		/// </summary>
		public ServerInstanceConfigurationModel(String instanceName, String connectionString)
			: base(connectionString)
		{
			InstanceName = instanceName;

			Alerting.Alerting.AlertManager.ReInitialize(new Server(new ServerConnection(new SqlConnection(connectionString))));
		}

		public override String EmailAddress
		{
			get { return ((StandardAlertConfiguration)AlertConfigurations[JobType.CONFIG]).EmailAddress; }
		}

		public override bool EmailAlerts
		{
			get { return ((StandardAlertConfiguration)AlertConfigurations[JobType.CONFIG]).EmailAlerting; }
		}

		public String InstanceName { get; private set; }

		public bool JobFailures
		{
			get { return (AlertConfigurations[JobType.CONFIG]).HandleJobErrors; }
		}

		public bool LongRunningJobAlerting
		{
			get { return (AlertConfigurations[JobType.CONFIG]).HandleJobTimeouts; }
		}

		public TimeSpan LongRunningJobTimeoutValue
		{
			get { return (AlertConfigurations[JobType.CONFIG]).JobTimeoutValue; }
		}

		public override bool NoAlertsSelected
		{
			get { return (!JobFailures && !LongRunningJobAlerting); }
		}

		public override bool SaveAlerts
		{
			get { return ((StandardAlertConfiguration)AlertConfigurations[JobType.CONFIG]).SaveAlertHistory; }
		}

		public override TimeSpan TimeBetweenAlerts
		{
			get { return ((AlertConfiguration)AlertConfigurations[JobType.CONFIG]).TimeBetweenAlerts; }
		}

		/// <summary>
		/// On first access, each fetched entry merges from the one fetched before it; the first
		/// merges from null. Missing PERFORMANCE, CONFIG or ALERT entries inherit from the last
		/// fetched entry, or from null if none were fetched. Their rollback originals get no
		/// inheritance. Afterwards CONFIG is always present.
		/// </summary>
		private Dictionary<JobType, JobAlertConfiguration> AlertConfigurations
		{
			get
			{
				if (_AlertConfigurations == null)
				{
					_AlertConfigurations = new Dictionary<JobType, JobAlertConfiguration>();
					OriginalAlertConfigurations = new Dictionary<JobType, JobAlertConfiguration>();

					List<JobAlertConfiguration> fetchedConfigurations = AlertManager.get().UsingSQLConnection(sqlConnection => JobAlertConfiguration.RetrieveAlertConfigurations(sqlConnection));

					// Rollback originals are built from each entry before the Merge chain runs. A
					// JobType fetched twice keeps only its last entry.
					fetchedConfigurations.ForEach(config => OriginalAlertConfigurations[config.JobType] = new JobAlertConfiguration(config));

					JobAlertConfiguration inheritFrom = null;
					foreach (JobAlertConfiguration currentConfig in fetchedConfigurations)
					{
						currentConfig.Merge(inheritFrom);
						inheritFrom = currentConfig;
						_AlertConfigurations[currentConfig.JobType] = currentConfig;
					}

					foreach (JobType jobType in new[] {JobType.PERFORMANCE, JobType.CONFIG, JobType.ALERT})
					{
						if (!_AlertConfigurations.ContainsKey(jobType))
						{
							_AlertConfigurations[jobType] = JobAlertConfiguration.New(jobType, inheritFrom);
							OriginalAlertConfigurations[jobType] = JobAlertConfiguration.New(jobType);
						}
					}
				}

				return _AlertConfigurations;
			}
		}

		public override void Persist()
		{
			// Uses its own connection from ConnectionString rather than AlertManager. For each
			// entry, EnsureOnServer runs before StoreAlertConfigurations.
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			{
				conn.Open();

				foreach (JobAlertConfiguration currentConfig in AlertConfigurations.Values)
				{
					currentConfig.EnsureOnServer();
					currentConfig.StoreAlertConfigurations(conn);
				}
			}
		}

		public override void RollBackChanges()
		{
			AlertManager.get().UsingSQLConnection(conn =>
			{
				// OriginalAlertConfigurations is filled only by the AlertConfigurations getter, so
				// it holds entries only after that property has been read.
				foreach (JobType type in OriginalAlertConfigurations.Keys)
				{
					RestoreConfiguration(OriginalAlertConfigurations[type], AlertConfigurations[type], conn);
				}
			});
		}

		public override void UpdateEmailAddress(String newValue)
		{
			ApplyToAll(jobAlertConfig => jobAlertConfig.UpdateEmailAddress(newValue));
		}

		public override void UpdateEmailAlerts(bool newValue)
		{
			ApplyToAll(jobAlertConfig => jobAlertConfig.UpdateEmailAlerting(newValue));
		}

		public void UpdateJobFailuresValue(bool newValue)
		{
			ApplyToAll(jobAlertConfig => jobAlertConfig.UpdateJobErrorAlerting(newValue));
		}

		public void UpdateJobLongRunningValue(bool newValue)
		{
			ApplyToAll(jobAlertConfig => jobAlertConfig.UpdateJobTimeoutAlerting(newValue));
		}

		public void UpdateJobTimeoutValue(TimeSpan newValue)
		{
			ApplyToAll(jobAlertConfig => jobAlertConfig.UpdateJobTimeoutValue(newValue));
		}

		public override void UpdateNotificationWaitPeriod(TimeSpan newWaitPeriod)
		{
			ApplyToAll(jobAlertConfig => jobAlertConfig.UpdateTimeBetweenAlerts(newWaitPeriod));
		}

		public override void UpdateSaveAlerts(bool newValue)
		{
			ApplyToAll(jobAlertConfig => jobAlertConfig.UpdateSaveAlertHistory(newValue));
		}

		public override bool NoNotificationMethodsSelected
		{
			// Only email counts as a notification method for an instance.
			get { return !EmailAlerts; }
		}

		protected override StandardAlertConfiguration GetAlertConfigurationForTestEmail()
		{
			return AlertConfigurations[JobType.CONFIG];
		}

		private void ApplyToAll(Action<JobAlertConfiguration> action)
		{
			// Copies Values into a new list first, so the dictionary itself is not being
			// enumerated while the actions run.
			new List<JobAlertConfiguration>(AlertConfigurations.Values).ForEach(alertConfig => action(alertConfig));
		}

		/// <summary>
		/// Working entries per JobType, filled lazily by AlertConfigurations.
		/// </summary>
		private Dictionary<JobType, JobAlertConfiguration> _AlertConfigurations;
		/// <summary>
		/// Rollback baseline per JobType, filled in the same pass as _AlertConfigurations.
		/// </summary>
		private Dictionary<JobType, JobAlertConfiguration> OriginalAlertConfigurations;
	}
}
