using Alerting.Resources;
using StorageTypeLibrary.Units;
using System.Collections.Generic;

namespace Alerting.Alerting
{
    /// <summary>
    /// NonOptimalNotification class - an alert notification related to a non-optimal alert type.
    /// </summary>
    public class NonOptimalNotification : StandardAlertNotification
    {
        /// <summary>
        /// Protected constructor used by the create methods and used by derived classes.
        /// </summary>
        /// <param name="objectWWN"></param>
        /// <param name="newStatus"></param>
        /// <param name="objectName"></param>
        /// <param name="dbAlertConfig"></param>
        /// <param name="arrayObjectType"></param>
        protected NonOptimalNotification(WWN objectWWN, string newStatus, string objectName, StandardAlertConfiguration dbAlertConfig, OptimalArrayObject arrayObjectType) : base(objectWWN, newStatus, objectName, dbAlertConfig)
        {
            // The object type selects the wording of the alert text. A type of UNKNOWN falls back
            // to the enum name.
            ArrayObjectType = arrayObjectType;
        }

        /// <summary>
        /// type of storage object that the alert is being delivered for.
        /// </summary>
        public OptimalArrayObject ArrayObjectType { get => _ArrayObjectType; private set => _ArrayObjectType = value; }

        /// <summary>
        /// Parameter list.
        /// </summary>
        public override List<string> Params
        {
            get
            {
                // Built lazily and cached. The single parameter is the full formatted alert
                // sentence.
                if (_Params == null)
                {
                    _Params = new List<string>();
                    NonOptimalAlertText nonOptText = new NonOptimalAlertText(this);
                    _Params.Add(nonOptText.Text);
                }
                return _Params;
            }
        }

        /// <summary>
        /// Creates a new non-optimal alert notification indicating that the array object has cleared the non-optimal status
        /// </summary>
        /// <param name="objectWWN"></param>
        /// <param name="objectName"></param>
        /// <param name="dbAlertConfig">the alert configuration object.</param>
        /// <returns></returns>
        public static NonOptimalNotification CreateClearedNotification(WWN objectWWN, string objectName, StandardAlertConfiguration dbAlertConfig, OptimalArrayObject arrayObjectType)
        {
            // A cleared notification always reports the optimal status text, not the last bad
            // status.
            NonOptimalNotification notification = new NonOptimalNotification(objectWWN, PublicStrings.STATUS_OPTIMAL, objectName, dbAlertConfig, arrayObjectType);
            notification.UpdateType = NotificationUpdateType.CLEARED;
            return notification;
        }

        /// <summary>
        /// Creates a new non-optimal alert notification for the specified database and wwn of the storage object.
        /// </summary>
        /// <param name="objectWWN">wwn of the storage object that is not optimal.</param>
        /// <param name="dbAlertConfig">database alert configuration item.</param>
        /// <returns>a notification for an unoptimal status for the specified database and storage object.</returns>
        public static NonOptimalNotification CreateNewNotification(WWN objectWWN, string status, string objectName, StandardAlertConfiguration dbAlertConfig, OptimalArrayObject arrayObjectType)
        {
            NonOptimalNotification notification = new NonOptimalNotification(objectWWN,status, objectName, dbAlertConfig, arrayObjectType);
            // Each factory sets only the update type; the object data and configuration are passed
            // through unchanged.
            notification.UpdateType = NotificationUpdateType.NEW;
            return notification;
        }

        /// <summary>
        /// Creates an alert notification for bad status change notification
        /// </summary>
        /// <param name="objectWWN"></param>
        /// <param name="status"></param>
        /// <param name="objectName"></param>
        /// <param name="dbAlertConfig"></param>
        /// <param name="arrayObjectType"></param>
        /// <returns></returns>
        public static NonOptimalNotification CreateNewStatusNotification(WWN objectWWN, string status, string objectName, StandardAlertConfiguration dbAlertConfig, OptimalArrayObject arrayObjectType)
        {
            NonOptimalNotification notification = new NonOptimalNotification(objectWWN, status, objectName, dbAlertConfig, arrayObjectType);
            // Used when a known alert moves to a different non-optimal status.
            notification.UpdateType = NotificationUpdateType.STATUS_CHANGE;
            return notification;
        }

        /// <summary>
        /// Creates an alert notification for an alert type that still exist and is being re-delivered.
        /// </summary>
        /// <param name="objectWWN"></param>
        /// <param name="status"></param>
        /// <param name="objectName"></param>
        /// <param name="dbAlertConfig"></param>
        /// <param name="arrayObjectType"></param>
        /// <returns></returns>
        public static NonOptimalNotification CreateRenewedNotification(WWN objectWWN, string status, string objectName, StandardAlertConfiguration dbAlertConfig, OptimalArrayObject arrayObjectType)
        {
            NonOptimalNotification notification = new NonOptimalNotification(objectWWN, status, objectName, dbAlertConfig, arrayObjectType);
            // Used to redeliver an alert whose status has not changed.
            notification.UpdateType = NotificationUpdateType.RESEND;
            return notification;
        }

        /// <summary>
        /// private storage for the array type object.
        /// </summary>
        private OptimalArrayObject _ArrayObjectType;

        /// <summary>
        /// Private storage for the parameters to be delivered.
        /// </summary>
        private List<string> _Params;
    }
}
