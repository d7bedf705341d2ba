/*
 * Checks the storage objects reachable from each volume tied to a non-optimal alert configuration
 * and reconciles their current status with the alerts already recorded in KnownAlerts.
 * LookForAlerts walks the associated volumes, LookForAlertsOnVolume picks the volume, its parent
 * pool, its storage system or the pool's drives for each object type, and UpdatedObjectStatus
 * compares each object's status with the stored alerts for its WWN. The NeedsCleared and
 * ChangedStatus flags and the new entries added through AddAlertDataItem are state shared with the
 * base processor. The Create*Notification overrides turn one AlertData into a
 * NonOptimalNotification of the NEW, STATUS_CHANGE or RESEND kind.
 */
using Alerting.Entity;
using Alerting.StorageSystem;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using System;

namespace Alerting.Alerting
{
    /// <summary>
    /// Handler for non-optimal type alert configurations.  This will check for non-optimal
    /// type alerts related to the associated volumes associated with the underlying alert configuration.
    /// </summary>
    internal class NonOptimalAlertProcessor : AlertConfigurationProcessor
    {
        /// <summary>
        /// array of enum values that represent a type of object recognized by the storage system
        /// </summary>
        public static readonly OptimalArrayObject[] STORAGE_ARRAY_OBJS = new OptimalArrayObject[]
        {
            OptimalArrayObject.VOLUME_GROUP,
            OptimalArrayObject.DISK_DRIVE,
            OptimalArrayObject.STORAGE_ARRAY,
            OptimalArrayObject.VOLUME,
            OptimalArrayObject.THIN_VOLUME,
            OptimalArrayObject.DISK_POOL
        };

        /// <summary>
        /// Constructor for the non-optimal alert processor
        /// </summary>
        /// <param name="alertConfig"></param>
        public NonOptimalAlertProcessor(NonOptimalAlertConfiguration alertConfig) : base(alertConfig)
        {
        }

        protected override StandardAlertNotification CreateChangedNotification(AlertData changedItem)
        {
            AlertHistoryItem alert = changedItem.Alert;
            // Uses the status already written into the history item by UpdatedObjectStatus, so the
            // notification carries the new status, not the old one.
            return NonOptimalNotification.CreateNewStatusNotification(alert.ObjectWWN, alert.Status, changedItem.ObjectName,AlertConfiguration,changedItem.ObjectType);
        }

        protected override StandardAlertNotification CreateNewNotification(AlertData newItem)
        {
            AlertHistoryItem alert = newItem.Alert;
            return NonOptimalNotification.CreateNewNotification(alert.ObjectWWN, alert.Status, newItem.ObjectName,AlertConfiguration,newItem.ObjectType);
        }

        /// <summary>
        /// Creates a notification when an existing alert is being updated.
        /// </summary>
        /// <param name="alertItem">the alert being updated.</param>
        protected override StandardAlertNotification CreateUpdateNotification(AlertData alertItem)
        {
            AlertHistoryItem alert = alertItem.Alert;
            return NonOptimalNotification.CreateRenewedNotification(alert.ObjectWWN, alert.Status, alertItem.ObjectName,AlertConfiguration,alertItem.ObjectType);
        }

        protected override bool IsAlertItem(AlertHistoryItem item)
        {
            // Only history rows of the NON_OPTIMAL type belong to this processor.
            return (item.AlertType == AlertTypes.NON_OPTIMAL);
        }

        /// <summary>
        /// Looks through all of the associated volumes for the specified alert configuration and checks
        /// if they have any non-optimal alerts.
        /// </summary>
        protected override void LookForAlerts()
        {
            // The scan is skipped only when no object types are enabled and no alerts are known.
            // Known alerts still need the scan, even with nothing enabled, so they can be marked
            // cleared or have their stored status updated.
            if (AlertConfiguration.AlertConfigurationItem.EnabledArrayObjects.Count == 0 && KnownAlerts.Count == 0)
            {
                Logger.Debug("No non-optimal alerts enabled for the database '{0}'", AlertConfiguration.AlertDatabaseName);
            }
            else
            {
                foreach (VolumeReference volArray in AlertConfiguration.AssociatedVolumes)
                {
                    LookForAlertsOnVolume(volArray);
                }
            }
        }

        private void LookForAlertsOnVolume(VolumeReference volArray)
        {
            IVolume vol = volArray.Volume;
            IStoragePool volGroup = vol.ParentStoragePool;
            // Each volume matches at most one of VOLUME and THIN_VOLUME, and its pool matches at
            // most one of VOLUME_GROUP and DISK_POOL. Other volume or pool types get no check for
            // those entries. Drives and the storage system are checked whatever the types are, so
            // a system or drive shared by several volumes is checked once per volume in the same
            // pass.
            foreach (OptimalArrayObject arrayObjectType in STORAGE_ARRAY_OBJS)
            {
                switch (arrayObjectType)
                {
                    case OptimalArrayObject.VOLUME:
                        if (vol.VolumeType == StorageTypeLibrary.Type.VolumeType.STANDARD)
                        {
                            UpdatedObjectStatus(arrayObjectType, vol.WWN, vol.Name, vol.Status);
                        }
                        break;
                    case OptimalArrayObject.VOLUME_GROUP:
                        if (volGroup.StoragePoolType == StoragePoolType.REGULAR)
                        {
                            UpdatedObjectStatus(arrayObjectType, volGroup.WWN, volGroup.UserLabel, volGroup.Status);
                        }
                        break;
                    case OptimalArrayObject.STORAGE_ARRAY:
                        UpdatedObjectStatus(arrayObjectType, vol.StorageSystem.WWN, vol.StorageSystem.FriendlyName, vol.StorageSystem.Status);
                        break;
                    case OptimalArrayObject.DISK_DRIVE:
                        foreach (IDiskDrive diskDrive in volGroup.DiskDrives)
                        {
                            // Drives are named by their location from DriveModel rather than by a
                            // user label.
                            UpdatedObjectStatus(arrayObjectType, diskDrive.WWN, new StorageTypeLibrary.Models.DriveModel(diskDrive).Location, diskDrive.Status);
                        }
                        break;
                    case OptimalArrayObject.THIN_VOLUME:
                        if (vol.VolumeType == StorageTypeLibrary.Type.VolumeType.THIN)
                        {
                            UpdatedObjectStatus(arrayObjectType, vol.WWN, vol.Name, vol.Status);
                        }
                        break;
                    case OptimalArrayObject.DISK_POOL:
                        if (volGroup.StoragePoolType == StoragePoolType.THINPROVISION)
                        {
                            UpdatedObjectStatus(arrayObjectType, volGroup.WWN, volGroup.UserLabel, volGroup.Status);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// helper method to update the status (if necessary) for the storage object.
        /// </summary>
        /// <param name="arrayObjectType">type of the storage object.</param>
        /// <param name="objectWWN">wwn of the storage object.</param>
        /// <param name="name">name of the storage object.</param>
        /// <param name="newStatus">current status of the storage object.</param>
        private void UpdatedObjectStatus(OptimalArrayObject arrayObjectType, WWN objectWWN, string name, IStatus newStatus)
        {
            if (newStatus.isOK())
            {
                Logger.Debug("a {0} is {1}", arrayObjectType, newStatus.AsString());
            }
            else
            {
                Logger.Verbose("a {0} is {1}", arrayObjectType, newStatus.AsString());
            }
            // Enablement only decides whether new alerts are created and whether a status change
            // is flagged. Clearing and recording the new status happen for known alerts even when
            // the type is disabled.
            bool alertEnabled = AlertConfiguration.IsArrayObjectEnabled(arrayObjectType);

            if (KnownAlerts.ContainsKey(objectWWN))
            {
                AlertsData alerts = KnownAlerts[objectWWN];
                foreach (AlertData alert in alerts.Alerts)
                {
                    // Only missing values are filled in, so a name or type already held on the
                    // alert is kept. UNKNOWN marks a type not yet resolved.
                    if (alert.ObjectName == null) { alert.ObjectName = name; };
                    if (alert.ObjectType == OptimalArrayObject.UNKNOWN) { alert.ObjectType = arrayObjectType; };
                    // An OK status marks every stored alert for this WWN for clearing. Otherwise a
                    // differing status string is recorded. For example, a stored "Degraded" and a
                    // current "Failed" leads to UpdateStatus("Failed"), plus ChangedStatus when
                    // the type is enabled. An identical status sets nothing.
                    if (newStatus.isOK())
                    {
                        alert.NeedsCleared = true;
                    }
                    else if (alert.Alert.Status != newStatus.AsString())
                    {
                        alert.Alert.UpdateStatus(newStatus.AsString());
                        if (alertEnabled)
                        {
                            alert.ChangedStatus = true;
                        }
                    }
                }
            }
            else if (alertEnabled && !newStatus.isOK())
            {
                // A new alert is created only for an enabled type in a non-OK state. An OK object
                // with no stored alerts produces nothing.
                AlertData newAlert = new AlertData(AlertHistoryItem.CreateAlertHistoryItem(objectWWN, newStatus.AsString(), AlertConfiguration.AlertConfigurationItem),name);
                newAlert.ObjectType = arrayObjectType;
                AddAlertDataItem(objectWWN, newAlert);
            }
            // if neither of the above, we don't have an issue.
        }
    }
}
