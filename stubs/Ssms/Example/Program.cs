// Does SSMS's part for the Storage Explorer add-in: sets the active connection, loads the add-in (Connect,
// OnConnection), runs its enabled command, shows its tool window and unloads the add-in when the window closes.
using System;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;
using Extensibility;
using Microsoft.SqlServer.Management.Smo.RegSvrEnum;
using Microsoft.SqlServer.Management.UI.VSIntegration;
using Ssms.Host;

namespace SsmsExample
{
    public static class Program
    {
        /// <summary>Arguments: server [login password]; without a login the connection is integrated.</summary>
        [STAThread]
        public static int Main(string[] args)
        {
            var session = Session.Open(args[0], args.Length > 2 ? args[1] : null, args.Length > 2 ? args[2] : null);
            if (session.Window != null)
                Application.Run(session.Window);
            session.Close();
            return session.Window != null ? 0 : 1;
        }
    }

    /// <summary>The add-in loaded in the host, and its tool window once its command ran (null when the add-in closed it).</summary>
    public class Session
    {
        private Session(DteHost host, StorageExplorer.Connect connect)
        {
            Host = host;
            Connect = connect;
        }

        public DteHost Host { get; }

        public StorageExplorer.Connect Connect { get; }

        public Form Window { get; private set; }

        public static Session Open(string server, string login, string password)
        {
            ServiceCache.ScriptFactory.CurrentlyActiveWndConnectionInfo = new CurrentlyActiveWndConnectionInfo(
                new UIConnectionInfo { ServerName = server, UserName = login, Password = password });
            var host = new DteHost(typeof(StorageExplorer.Connect).FullName);
            ServiceCache.ExtensibilityModel = host.Dte;

            var session = new Session(host, new StorageExplorer.Connect());
            Array custom = new object[0];
            session.Connect.OnConnection(host.Dte, ext_ConnectMode.ext_cm_Startup, host.AddIn, ref custom);
            session.ExecEnabledCommands();
            session.Window = host.ToolWindowForms.LastOrDefault(form => !form.IsDisposed && form.Visible);
            return session;
        }

        /// <summary>Runs each command of the add-in that it reports enabled, as the host's menu would.</summary>
        public void ExecEnabledCommands()
        {
            foreach (string name in Host.CommandNames.ToList())
            {
                vsCommandStatus status = 0;
                object text = null;
                Connect.QueryStatus(name, vsCommandStatusTextWanted.vsCommandStatusTextWantedNone, ref status, ref text);
                if ((status & vsCommandStatus.vsCommandStatusEnabled) != 0)
                {
                    object varIn = null, varOut = null;
                    bool handled = false;
                    Connect.Exec(name, vsCommandExecOption.vsCommandExecOptionDoDefault, ref varIn, ref varOut, ref handled);
                }
            }
        }

        public void Close()
        {
            Array custom = new object[0];
            Connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }
    }
}
