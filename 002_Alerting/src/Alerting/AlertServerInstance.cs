/*
 * Wraps an SMO server to test a SQL Server Agent mail profile through its JobServer.
 */
using Microsoft.SqlServer.Management.Smo;

namespace Alerting.Alerting
{
  class AlertServerInstance
  {
    private Server Server { get; set; }


    public AlertServerInstance(Server server)
    {
      Server = server;
    }

    public void TestEmail()
    {

      Server.JobServer.TestMailProfile("Me");
    }
  }
}
