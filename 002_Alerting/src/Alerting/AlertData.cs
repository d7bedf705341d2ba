using Alerting.Entity;
using StorageTypeLibrary.Units;
using System;

namespace Alerting.Alerting
{
    /// <summary>
    /// Working state for one alert history row during a processing pass; the flags record what
    /// should happen to it.
    /// </summary>
    public class AlertData
    {
        /// <summary>
        /// Object that represents a row in the database AlertHistory table
        /// </summary>
        internal AlertHistoryItem Alert;
        /// <summary>
        /// The type of storage object that this alert data refers to; currently used by the NonOptimal alert type.
        /// </summary>
        internal OptimalArrayObject ObjectType;
        /// <summary>
        /// Has the status of the storage object that this alert data refers to; this has changed.
        /// </summary>
        internal bool ChangedStatus = false;
        /// <summary>
        /// Indicates that the storage object that this alert data refers to is ok; and needs to be cleared.
        /// </summary>
        internal bool NeedsCleared = false;
        /// <summary>
        /// The user defined name of the storage object.
        /// </summary>
        internal string ObjectName = null;
        /// <summary>
        /// Indicates that the storge object has been processed.
        /// </summary>
        internal bool Processed = false;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="alert"></param>
        /// <param name="objectName"></param>
        internal AlertData(AlertHistoryItem alert, string objectName)
        {
            Alert = alert;
            ObjectName = objectName;
        }
    }
}
