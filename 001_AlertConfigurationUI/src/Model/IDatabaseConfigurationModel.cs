/*
 * Extends the alert contract with database settings: a database name, visual and non-optimal alert
 * flags, and a list of enabled storage object alerts toggled through UpdateStorageObject.
 */
namespace AlertConfigurationUI.Model
{
	using System;
	using System.Collections.Generic;

	using Alerting.Alerting;

	public interface IDatabaseConfigurationModel: IAlertConfigurationModel
	{
		String DatabaseName
		{
			get;
		}

		List<Alerting.Alerting.OptimalArrayObject> EnabledStorageObjectAlerts
		{
			get;
		}

		bool NonOptimalAlerts
		{
			get;
		}

		bool VisualAlerts
		{
			get;
		}

		void UpdateStorageObject(Alerting.Alerting.OptimalArrayObject storageObject, bool toSet);

		void UpdateVisualAlertsValue(bool newValue);
	}
}
