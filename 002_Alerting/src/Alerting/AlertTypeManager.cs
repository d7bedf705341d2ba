using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Logger;
using Microsoft.SqlServer.Management.Smo;

namespace Alerting.Alerting
{
  /// <summary>
  /// Base of the managers of one kind of alert: delivers notifications by raising their
  /// configuration's message on the server, where the Agent alert mails its operator.
  /// </summary>
  public abstract class AlertTypeManager
  {
    protected static Logger.ILogger Logger = GeneralEventLogger.getDefaultLogger();

    protected AlertTypeManager()
    {
    }

    public Server Server { get { return AlertManager.get().Server; } }

    public void ClearAlert(AlertNotification notification)
    {
      AlertManager.get().UsingSQLConnection(sqlConn => notification.ClearAlert(sqlConn));
    }

    public void NotificationsForAlerts(IEnumerable<AlertNotification> notifications)
    {
      AlertManager.get().UsingSQLConnection(sqlConn => {
        foreach (var notification in notifications) {
          Deliver(sqlConn, notification);
        }
      });
    }

    /// <summary>
    /// RAISERROR(message ID, -1, 1, params...) in the StorageExplorer database, then records the
    /// notification as sent.
    /// </summary>
    internal static void Deliver(SqlConnection sqlConnection, AlertNotification notification)
    {
      List<string> parameters = notification.Params;
      string text = "RAISERROR(" + notification.AlertConfigurationParent.MessageID + ", -1, 1";
      for (int i = 0; i < parameters.Count; i++) {
        text += ", @p" + i;
      }
      text += ")";
      if (sqlConnection.State != ConnectionState.Open) {
        sqlConnection.Open();
      }
      using (var command = new SqlCommand(text, sqlConnection)) {
        for (int i = 0; i < parameters.Count; i++) {
          command.Parameters.Add("@p" + i, SqlDbType.NVarChar, -1).Value = (object)parameters[i] ?? DBNull.Value;
        }
        Logger.Debug("Executing : " + text);
        command.ExecuteNonQuery();
      }
      notification.NotificationSent(sqlConnection);
    }
  }
}
