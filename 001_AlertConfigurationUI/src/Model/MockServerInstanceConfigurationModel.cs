/*
 * Keeps server instance alert settings in memory for running the dialog without a server. Option
 * switches are bits in one ConfiguredFlags field, and the two TimeSpans and the email address are
 * plain fields. The constructor seeds values through the same Update methods the dialog calls.
 * SendTestEmail only shows a message box.
 */
namespace AlertConfigurationUI.Model
{
	using System;
	using System.Windows.Forms;

	using Alerting.Alerting.Jobs;

	internal class MockServerInstanceConfigurationModel: IServerInstanceConfigurationModel
	{
		public MockServerInstanceConfigurationModel()
		{
			//INIT to something
			UpdateJobTimeoutValue(new TimeSpan(0, 9, 0));
			// Seeds a 9 minute job timeout, an 11 minute wait between alerts, and save,
			// long-running and email alerts on. Job failure alerts stay off, yet NoAlertsSelected
			// is false because long-running alerts are on.
			UpdateNotificationWaitPeriod(new TimeSpan(0, 11, 0));
			UpdateSaveAlerts(true);
			UpdateJobLongRunningValue(true);
			UpdateEmailAlerts(true);
		}

		public String ConnectionString
		{
			get { throw new NotImplementedException(); }
		}

		public String EmailAddress
		{
			// A null address reads back as an empty string, which is then cached.
			get { return _EmailAddress ?? (_EmailAddress = String.Empty); }
		}

		public bool EmailAlerts
		{
			get { return ((CurrentConfiguration & ConfiguredFlags.EMAIL_ALERTS) != 0); }
		}

		public String InstanceName
		{
			get { return "INSTANCE_NAME"; }
		}

		public bool JobFailures
		{
			get { return ((CurrentConfiguration & ConfiguredFlags.JOB_FAILS) != 0); }
		}

		public bool LongRunningJobAlerting
		{
			get { return ((CurrentConfiguration & ConfiguredFlags.JOB_TIMEOUTS) != 0); }
		}

		public TimeSpan LongRunningJobTimeoutValue
		{
			// A zero timeout counts as unset and is replaced by the job alert default, which is
			// then cached.
			get { return _LongRunningJobTimeoutValue == default(TimeSpan) ? (_LongRunningJobTimeoutValue = JobAlertConfiguration.JOB_TIMEOUT_VAL_DEFAULT) : _LongRunningJobTimeoutValue; }
		}

		public bool NoAlertsSelected
		{
			// True only when both job failure and long-running job alerts are off.
			get { return (!JobFailures && !LongRunningJobAlerting); }
		}

		public bool NoNotificationMethodsSelected
		{
			// Only email counts as a notification method for an instance; there is no visual
			// option here.
			get { return !EmailAlerts; }
		}

		public bool SaveAlerts
		{
			get { return ((CurrentConfiguration & ConfiguredFlags.SAVE_ALERTS) != 0); }
		}

		public TimeSpan TimeBetweenAlerts
		{
			// A zero wait period is replaced by the database model's default.
			get { return _TimeBetweenAlerts == default(TimeSpan) ? (_TimeBetweenAlerts = DatabaseConfigurationModel.TIME_BTWN_ALERTS_DEFAULT) : _TimeBetweenAlerts; }
		}

		public void Persist()
		{
			throw new NotImplementedException();
		}

		public void RollBackChanges()
		{
		}

		public void SendTestEmail()
		{
			MessageBox.Show("Sending Email to " + EmailAddress);
		}

		public void UpdateEmailAddress(String newValue)
		{
			_EmailAddress = newValue;
		}

		public void UpdateEmailAlerts(bool newValue)
		{
			setValue(ConfiguredFlags.EMAIL_ALERTS, newValue);
		}

		public void UpdateJobFailuresValue(bool newValue)
		{
			setValue(ConfiguredFlags.JOB_FAILS, newValue);
		}

		public void UpdateJobLongRunningValue(bool newValue)
		{
			setValue(ConfiguredFlags.JOB_TIMEOUTS, newValue);
		}

		public void UpdateJobTimeoutValue(TimeSpan newValue)
		{
			_LongRunningJobTimeoutValue = newValue;
		}

		public void UpdateNotificationWaitPeriod(TimeSpan newWaitPeriod)
		{
			_TimeBetweenAlerts = newWaitPeriod;
		}

		public void UpdateSaveAlerts(bool newValue)
		{
			setValue(ConfiguredFlags.SAVE_ALERTS, newValue);
		}

		/// <summary>
		/// Sets or clears one bit. With JOB_FAILS and JOB_TIMEOUTS set (12), clearing JOB_FAILS (4)
		/// gives 12 &amp; ~4 = 8.
		/// </summary>
		private void setValue(ConfiguredFlags flag, bool toTrue)
		{
			if (toTrue)
				CurrentConfiguration |= flag;
			else
			{
				CurrentConfiguration = (ConfiguredFlags)((Int32)CurrentConfiguration & (~(Int32)flag));
			}
		}

		/// <summary>
		/// These bits belong to this class only; EMAIL_ALERTS and SAVE_ALERTS share values with the
		/// database mock's own enum, but the types are separate.
		/// </summary>
		[Flags]
		public enum ConfiguredFlags
		{
			None = 0,
			EMAIL_ALERTS = 1,
			SAVE_ALERTS = 2,
			JOB_FAILS = 4,
			JOB_TIMEOUTS = 8,
		}

		private String _EmailAddress;
		private TimeSpan _LongRunningJobTimeoutValue;
		private TimeSpan _TimeBetweenAlerts;
		private ConfiguredFlags CurrentConfiguration;
	}
}
