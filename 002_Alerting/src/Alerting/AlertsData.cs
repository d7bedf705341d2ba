using System.Collections.Generic;

namespace Alerting.Alerting
{
    /// <summary>
    /// collection of all alert data in the alert history database for a specific alert configuration for a specific storage object.
    /// </summary>
    public class AlertsData
    {
        /// <summary>
        /// collection of alert data from the database for a specific alert configuration + storage object combination.
        /// </summary>
        internal List<AlertData> Alerts
        {
            // Created on first access, so Alerts is never null, even for an object with no stored
            // alerts.
            get
            {
                if (_Alerts == null)
                {
                    _Alerts = new List<AlertData>();
                }
                return _Alerts;
            }
        }

        /// <summary>
        /// Private storage for the alert data.
        /// </summary>
        private List<AlertData> _Alerts;

        /// <summary>
        /// Add helper method for adding alert data into the collection
        /// </summary>
        /// <param name="historyData">the alert data to add into the collection</param>
        internal void Add(AlertData historyData)
        {
            Alerts.Add(historyData);
        }
    }
}
