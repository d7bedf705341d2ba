using Microsoft.SqlServer.Management.Smo.Agent;

namespace Alerting.Alerting.DataSource
{
  /// <summary>
  /// An Agent operator mailed by the alerts; its e-mail address is set before it is created.
  /// </summary>
  public class ServerOperator
  {
    public ServerOperator(JobServer jobServer, string name)
    {
      JobServer = jobServer;
      Name = name;
    }

    public string EmailAddress { get; private set; }
    public string Name { get; private set; }
    private JobServer JobServer { get; set; }

    /// <summary>
    /// Creates the operator, or gives the one already there the current e-mail address.
    /// </summary>
    public void CreateOnServer()
    {
      Operator operatr = JobServer.Operators[Name];
      if (operatr == null) {
        new Operator(JobServer, Name) { EmailAddress = EmailAddress }.Create();
      }
      else if (operatr.EmailAddress != EmailAddress) {
        operatr.EmailAddress = EmailAddress;
        operatr.Alter();
      }
    }

    public void DropFromServer()
    {
      Operator operatr = JobServer.Operators[Name];
      if (operatr != null) {
        operatr.Drop();
      }
    }

    public void UpdateEmail(string emailAddress)
    {
      EmailAddress = emailAddress;
    }
  }
}
