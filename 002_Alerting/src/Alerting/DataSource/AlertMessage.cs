using Microsoft.SqlServer.Management.Smo;

namespace Alerting.Alerting.DataSource
{
  /// <summary>
  /// The user-defined message an alert is raised with, found or placed by a UDMOpenSlotSearcher.
  /// </summary>
  public class AlertMessage
  {
    private readonly UDMOpenSlotSearcher _Searcher;

    public AlertMessage(UDMOpenSlotSearcher searcher)
    {
      _Searcher = searcher;
    }

    public bool ExistsOnServer { get { return _Searcher.ExistsOnServer; } }
    public UserDefinedMessage Message { get { return _Searcher.UserDefinedMessage; } }

    public void CreateOnServer()
    {
      _Searcher.CreateOnServer();
    }

    public void DropOnServer()
    {
      if (ExistsOnServer) {
        Message.Drop();
      }
    }
  }
}
