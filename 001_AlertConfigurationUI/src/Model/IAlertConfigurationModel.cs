/*
 * Defines the alert settings contract that the database and server instance models both extend.
 * Read-only properties expose current values; Update methods change them, and Persist,
 * RollBackChanges and SendTestEmail save, undo or test them.
 */
namespace AlertConfigurationUI.Model
{
	using System;

	public interface IAlertConfigurationModel
	{
		String ConnectionString
		{
			get;
		}

		String EmailAddress
		{
			get;
		}

		bool EmailAlerts
		{
			get;
		}

		bool NoNotificationMethodsSelected
		{
			get;
		}

		bool NoAlertsSelected
		{
			get;
		}

		bool SaveAlerts
		{
			get;
		}

		TimeSpan TimeBetweenAlerts
		{
			get;
		}

		void Persist();

		void RollBackChanges();

		void SendTestEmail();

		void UpdateEmailAddress(String newValue);

		void UpdateEmailAlerts(bool newValue);

		void UpdateNotificationWaitPeriod(TimeSpan newWaitPeriod);

		void UpdateSaveAlerts(bool newValue);
	}
}
