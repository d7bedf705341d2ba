using Storage.Terms.Properties;
using System;

namespace Alerting.Alerting
{
    /// <summary>
    /// Class to create the appropriate non-optimal specific alert text.
    /// </summary>
    internal class NonOptimalAlertText
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="notification">the associated alert notification</param>
        public NonOptimalAlertText(NonOptimalNotification notification)
        {
            Notification = notification;
        }

        /// <summary>
        /// the non-optimal alert specific text.
        /// </summary>
        public string Text
        {
            get
            {
                if (_Text == null)
                {
                    // Built once and cached. The notification's type, name and status are not
                    // expected to change after creation.
                    string objectTypeText = GetArrayObjectTypeText(Notification.ArrayObjectType);
                    string newStatus = Notification.NewStatus;
                    string objectName = Notification.ObjectName;
                    _Text = string.Format(Resources.PublicStrings.ALERT_TEXT_STORAGE_OBJECT, objectTypeText, objectName, newStatus);
                }
                return _Text;
            }
        }

        /// <summary>
        /// Builds out the array object type text.
        /// </summary>
        /// <param name="objectType"></param>
        /// <returns></returns>
        private string GetArrayObjectTypeText(OptimalArrayObject objectType)
        {
            switch (objectType)
            {
                case OptimalArrayObject.STORAGE_ARRAY:
                    return Storage.Terms.Properties.Resources.COMP_TYPE_STORAGE_ARRAY;
                case OptimalArrayObject.DISK_DRIVE:
                    return Storage.Terms.Properties.Resources.TERM_DRIVE_CAPTLZD;
                case OptimalArrayObject.VOLUME:
                    return Storage.Terms.Properties.Resources.TERM_VOLUME_CAPTLZD;
                case OptimalArrayObject.VOLUME_GROUP:
                    return Storage.Terms.Properties.Resources.TERM_DISKGROUP_CAPTLZD;
                // Thin volumes and disk pools have no localized term, so the raw enum name, for
                // example "DISK_POOL", is shown instead.
                default:
                    return Enum.GetName(typeof(OptimalArrayObject), objectType);
            }
        }

        /// <summary>
        /// the associated alert notification
        /// </summary>
        private NonOptimalNotification Notification { get => _Notification; set => _Notification = value; }

        /// <summary>
        /// Private storage for the alert text
        /// </summary>
        private string _Text;

        private NonOptimalNotification _Notification;
    }
}
