using Alerting.Resources;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Alerting.Alerting
{
    /// <summary>
    /// NonOptimalTestNotification - a notification for a non-optimal alert test.  This should only be
    /// delivered when the user is testing their alert configuration for non-optimal alerts.
    /// </summary>
    public class NonOptimalTestNotification : StandardAlertNotification
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dbAlertConfig"></param>
        public NonOptimalTestNotification(StandardAlertConfiguration dbAlertConfig) : base(null, null, null, dbAlertConfig)
        {
        }

        /// <summary>
        /// parameter list.
        /// </summary>
        public override List<string> Params
        {
            get
            {
                if (_Params == null)
                {
                    _Params = new List<string>();
                    // The test text is fixed and does not depend on any storage object.
                    _Params.Add(PublicStrings.ALERT_TEXT_TEST);
                }
                return _Params;
            }
        }

        /// <summary>
        /// Overrides the NotificationSent method so that nothing is updated in the database when a test notification is delivered.
        /// </summary>
        /// <param name="sqlConnection">connection to the database.</param>
        internal override void NotificationSent(SqlConnection sqlConnection)
        {
        }

        /// <summary>
        /// Private storage for the parameters to be delivered.
        /// </summary>
        private List<string> _Params;
    }
}
