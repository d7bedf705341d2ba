/*
 * Extends the alert contract for a server instance with job failure alerts, long-running job
 * alerts and their timeout, and the instance name.
 */
namespace AlertConfigurationUI.Model
{
	using System;

	using Alerting.Alerting;

	public interface IServerInstanceConfigurationModel: IAlertConfigurationModel
	{
		bool JobFailures
		{
			get;
		}

		bool LongRunningJobAlerting
		{
			get;
		}

		TimeSpan LongRunningJobTimeoutValue
		{
			get;
		}

		void UpdateJobFailuresValue(bool newValue);

		void UpdateJobLongRunningValue(bool newValue);

		void UpdateJobTimeoutValue(TimeSpan newValue);

		String InstanceName
		{
			get;
		}
	}
}
