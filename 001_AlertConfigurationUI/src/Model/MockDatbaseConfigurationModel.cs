/*
 * Keeps database alert settings in memory for running the dialog without a server. Notification
 * options live as bits in one flags field and storage objects as bits in another.
 * UpdateStorageObject turns an OptimalArrayObject into its bit, and EnabledStorageObjectAlerts
 * turns set bits back into OptimalArrayObject values. Persist only writes the ToString summary to
 * the console, and SendTestEmail only shows a message box.
 */
namespace AlertConfigurationUI.Model
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using Alerting;

	internal class MockDatbaseConfigurationModel: IDatabaseConfigurationModel
	{
		private String _EmailAddress;
		private TimeSpan _TimeBetweenAlerts;
		/// <summary>
		/// Bit set of ConfiguredFlags, written only through setValue.
		/// </summary>
		private ConfiguredFlags CurrentConfiguration;
		/// <summary>
		/// Bit set of StorageObjects, one bit per enabled OptimalArrayObject, written only through
		/// UpdateStorageObject.
		/// </summary>
		private StorageObjects SetStorageObjects;

		/// <summary>
		/// Starts with STORAGE_ARRAY enabled, so NoAlertsSelected is false on a new instance.
		/// </summary>
		internal MockDatbaseConfigurationModel()
		{
			UpdateStorageObject(Alerting.Alerting.OptimalArrayObject.STORAGE_ARRAY, true);
		}

		public bool NoAlertsSelected
		{
			get { return SetStorageObjects == StorageObjects.NONE; }
		}

		public String ConnectionString
		{
			get { return String.Empty; }
		}

		public String DatabaseName
		{
			get { return "MOCK_DATABASE"; }
		}

		public String EmailAddress
		{
			// A null address, including one passed to UpdateEmailAddress, reads back as an empty
			// string, which is then cached.
			get { return _EmailAddress ?? (_EmailAddress = String.Empty); }
		}

		public bool EmailAlerts
		{
			get { return ((CurrentConfiguration & ConfiguredFlags.EMAIL_ALERTS) != 0); }
		}

		public List<Alerting.Alerting.OptimalArrayObject> EnabledStorageObjectAlerts
		{
			get
			{
				List<Alerting.Alerting.OptimalArrayObject> enabled = new List<Alerting.Alerting.OptimalArrayObject>();
				// Enum.GetValues yields members in ascending order, so the list follows bit order;
				// NONE is 0 and never passes the mask test.
				foreach (StorageObjects currentObject in Enum.GetValues(typeof(StorageObjects)))
				{
					if ((SetStorageObjects & currentObject) != 0)
					{
						foreach (Alerting.Alerting.OptimalArrayObject mappedTo in Enum.GetValues(typeof(Alerting.Alerting.OptimalArrayObject)))
						{
							// A storage bit is 1 << k, so only a shift by exactly k leaves 1. For
							// example, with an OptimalArrayObject of value 3 the bit is 8: 8 >> 3
							// is 1 and matches, 8 >> 2 is 2 and does not, 8 >> 4 is 0.
							if (((Int32)currentObject) >> ((Int32)mappedTo) == 1)
							{
								enabled.Add(mappedTo);
								break;
							}
						}
					}
				}
				return enabled;
			}
		}

		public bool NonOptimalAlerts
		{
			get { throw new NotImplementedException(); }
		}

		public bool SaveAlerts
		{
			get { return ((CurrentConfiguration & ConfiguredFlags.SAVE_ALERTS) != 0); }
		}

		public TimeSpan TimeBetweenAlerts
		{
			// A zero TimeSpan counts as unset, so UpdateNotificationWaitPeriod(TimeSpan.Zero)
			// reads back as the database default, which is then cached.
			get { return _TimeBetweenAlerts == default(TimeSpan) ? (_TimeBetweenAlerts = DatabaseConfigurationModel.TIME_BTWN_ALERTS_DEFAULT) : _TimeBetweenAlerts; }
		}

		public bool VisualAlerts
		{
			get { return ((CurrentConfiguration & ConfiguredFlags.VISUAL_ALERTS) != 0); }
		}

		public void Persist()
		{
			Console.WriteLine("Persisting : " + ToString());
		}

		public void RollBackChanges()
		{
		}

		public void SendTestEmail()
		{
			MessageBox.Show("Sending Test Email");
		}

		public void UpdateEmailAddress(String newValue)
		{
			_EmailAddress = newValue;
		}

		public void UpdateEmailAlerts(bool newValue)
		{
			setValue(ConfiguredFlags.EMAIL_ALERTS, newValue);
		}

		public void UpdateNotificationWaitPeriod(TimeSpan newWaitPeriod)
		{
			_TimeBetweenAlerts = newWaitPeriod;
		}

		public void UpdateSaveAlerts(bool newValue)
		{
			setValue(ConfiguredFlags.SAVE_ALERTS, newValue);
		}

		public void UpdateVisualAlertsValue(bool newValue)
		{
			setValue(ConfiguredFlags.VISUAL_ALERTS, newValue);
		}

		/// <summary>
		/// Sets or clears one flag bit. Clearing works through an Int32 mask: with all three set
		/// (7), clearing SAVE_ALERTS (2) gives 7 &amp; ~2 = 5, leaving EMAIL_ALERTS and
		/// VISUAL_ALERTS.
		/// </summary>
		private void setValue(ConfiguredFlags flag, bool toTrue)
		{
			if (toTrue)
				CurrentConfiguration |= flag;
			else
			{
				CurrentConfiguration = (ConfiguredFlags)((Int32)CurrentConfiguration & ~((Int32)flag));
			}
		}

		public bool NoNotificationMethodsSelected
		{
			// True only when both email and visual alerts are off.
			get { return !EmailAlerts && !VisualAlerts; }
		}

		/// <summary>
		/// Sections are joined with no separator, for example "Mock:Set Values: [EMAIL_ALERTS]Set
		/// Storage Objects: [STORAGE_ARRAY]Time Between Alerts: [...]". None and NONE never appear,
		/// because masking with 0 gives 0.
		/// </summary>
		public override string ToString()
		{
			String returnString = "Mock:";
			List<String> valuesSet = new List<String>();
			foreach (ConfiguredFlags value in Enum.GetValues(typeof(ConfiguredFlags)))
			{
				if ((CurrentConfiguration & value) != 0)
					valuesSet.Add(Enum.GetName(typeof (ConfiguredFlags), value));
			}
			returnString += "Set Values: [" + String.Join(", ", valuesSet.ToArray()) + "]";
			List<String> valuesSet2 = new List<String>();
			foreach (StorageObjects value in Enum.GetValues(typeof (StorageObjects)))
			{
				if ((SetStorageObjects & value) != 0)
					valuesSet2.Add(Enum.GetName(typeof(StorageObjects), value));
			}
			returnString += "Set Storage Objects: [" + String.Join(", ", valuesSet2.ToArray()) + "]";
			returnString += "Time Between Alerts: [" + TimeBetweenAlerts + "]";

			return returnString;
		}

		public void UpdateStorageObject(Alerting.Alerting.OptimalArrayObject storageObject, bool toSet)
		{
			// Enum.ToObject accepts the shifted value whether or not a named member matches. An
			// OptimalArrayObject of value 3 becomes bit 8, the same bit the matching
			// StorageObjects member declares.
			StorageObjects newObject = (StorageObjects)Enum.ToObject(typeof(StorageObjects), (1 << ((Int32)storageObject)));
			if (toSet)
				SetStorageObjects |= newObject;
			else
				SetStorageObjects = (StorageObjects)((Int32)SetStorageObjects & ~((Int32)newObject));
		}

		[Flags]
		public enum ConfiguredFlags
		{
			None = 0,
			EMAIL_ALERTS = 1,
			SAVE_ALERTS = 2,
			VISUAL_ALERTS = 4,
		}

		/// <summary>
		/// Each member sits at the bit numbered by its OptimalArrayObject value, which is what lets
		/// UpdateStorageObject and EnabledStorageObjectAlerts convert between the two enums.
		/// </summary>
		[Flags]
		public enum StorageObjects
		{
			NONE = 0,
			VOLUME = (1 << (Int32)Alerting.Alerting.OptimalArrayObject.VOLUME),
			THIN_VOLUME = (1 << (Int32)Alerting.Alerting.OptimalArrayObject.THIN_VOLUME),
			VOLUME_GROUP = (1 << (Int32)Alerting.Alerting.OptimalArrayObject.VOLUME_GROUP),
			DISK_POOL = (1 << (Int32)Alerting.Alerting.OptimalArrayObject.DISK_POOL),
			DISK_DRIVE = (1 << (Int32)Alerting.Alerting.OptimalArrayObject.DISK_DRIVE),
			STORAGE_ARRAY = (1 << (Int32)Alerting.Alerting.OptimalArrayObject.STORAGE_ARRAY),
		}
	}
}
