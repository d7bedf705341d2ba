using Microsoft.SqlServer.Management.Smo.Agent;

namespace Alerting.Alerting.DataSource
{
  /// <summary>
  /// The Agent alert on one user-defined message in one database, created once and notifying its
  /// operators.
  /// </summary>
  public class ServerAlert
  {
    private readonly Alert _Alert;
    private bool _CreatedHere;

    public ServerAlert(JobServer jobServer, string title, string databaseName, int messageID, string eventDescriptionKeyword)
    {
      JobServer = jobServer;
      _Alert = new Alert(jobServer, title) {
        DatabaseName = databaseName,
        MessageID = messageID,
        EventDescriptionKeyword = eventDescriptionKeyword,
        IncludeEventDescription = NotifyMethods.NotifyEmail
      };
    }

    public bool ExistsOnServer { get { return JobServer.Alerts.Contains(Name); } }
    public string Name { get { return _Alert.Name; } }
    private JobServer JobServer { get; set; }

    /// <summary>
    /// Notifies the operator by e-mail. An alert already on the server keeps the notifications it has.
    /// </summary>
    public void AddNotification(ServerOperator operatr, NotifyMethods notifyMethods)
    {
      if (_CreatedHere) {
        _Alert.AddNotification(operatr.Name, notifyMethods);
      }
    }

    public void AttachOperator(ServerOperator operatr)
    {
      AddNotification(operatr, NotifyMethods.NotifyEmail);
    }

    public void CreateOnServer()
    {
      if (!ExistsOnServer) {
        _Alert.Create();
        _CreatedHere = true;
      }
    }

    public void DropFromServer()
    {
      if (ExistsOnServer) {
        _Alert.Drop();
      }
    }
  }
}
