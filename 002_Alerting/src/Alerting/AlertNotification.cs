using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alerting.Entity;

namespace Alerting.Alerting
{
  /// <summary>
  /// Notification for one alert, carrying its message parameters and the last time it was sent.
  /// </summary>
  public abstract class AlertNotification
  {
    /// <summary>
    /// the parent object of this alert
    /// </summary>
    public abstract AlertConfiguration AlertConfigurationParent { get; }
    /// <summary>
    /// Values substituted into the message text.
    /// </summary>
    public abstract List<string> Params { get; } // what to use when putting out the messages
    /// <summary>
    /// last alert time so the alert processor knows whether or not to send alerts
    /// that may be ongoing, but have not been sent in a while.
    /// </summary>
    public abstract DateTime LastAlertTime { get; }

    /// <summary>
    /// Update the Notification time in the db.
    /// <param name="sqlConnection"></param>
    /// </summary>
    internal abstract void NotificationSent( SqlConnection sqlConnection );
    /// <summary>
    /// Update the item in the db that marks this alert complete.
    /// </summary>
    internal abstract void ClearAlert( SqlConnection sqlConnection );

  }
}
