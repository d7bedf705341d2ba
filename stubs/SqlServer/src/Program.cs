// Stands in for SQL Server: the program that starts the TDS listener and the SQL Browser with the settings.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;

namespace Stubs.SqlServer
{
    /// <summary>The stand-in's settings: App.config's appSettings, each overridable as Key=value on the command line.</summary>
    public class Settings
    {
        public IPAddress Address = IPAddress.Loopback;
        public int Port = 1433;
        public string InstanceName = "";
        public string Edition = "Developer Edition (64-bit)";
        public string DataFolder = "data";
        public string MailFolder = "mail";
        public string DataFilePath = "";
        public string LogFilePath = "";
        public string PowerShellHost = "../../../../PowerShell/Host/bin/Debug/net48/PowerShellHost.exe";
        public Dictionary<string, string> SqlLogins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static Settings Read(IEnumerable<string> args)
        {
            var values = ConfigurationManager.AppSettings.AllKeys.ToDictionary(k => k, k => ConfigurationManager.AppSettings[k], StringComparer.OrdinalIgnoreCase);
            foreach (var arg in args)
            {
                var i = arg.IndexOf('=');
                if (i > 0) values[arg.Substring(0, i).TrimStart('-')] = arg.Substring(i + 1);
            }
            var settings = new Settings();
            string value;
            if (values.TryGetValue("Address", out value)) settings.Address = IPAddress.Parse(value);
            if (values.TryGetValue("Port", out value)) settings.Port = int.Parse(value);
            if (values.TryGetValue("InstanceName", out value)) settings.InstanceName = value;
            if (values.TryGetValue("Edition", out value)) settings.Edition = value;
            if (values.TryGetValue("DataFolder", out value)) settings.DataFolder = value;
            if (values.TryGetValue("MailFolder", out value)) settings.MailFolder = value;
            if (values.TryGetValue("DataFilePath", out value)) settings.DataFilePath = value;
            if (values.TryGetValue("LogFilePath", out value)) settings.LogFilePath = value;
            if (values.TryGetValue("PowerShellHost", out value)) settings.PowerShellHost = value;
            settings.PowerShellHost = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings.PowerShellHost));
            if (values.TryGetValue("SqlLogins", out value))
                foreach (var pair in value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var parts = pair.Split(new[] { ':' }, 2);
                    settings.SqlLogins[parts[0]] = parts.Length > 1 ? parts[1] : "";
                }
            if (!IPAddress.IsLoopback(settings.Address)) throw new ArgumentException("Address must be a loopback address");
            return settings;
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            using (var server = new TdsServer(Settings.Read(args)))
            {
                server.Start();
                Console.WriteLine("Listening on {0}{1}; data in {2}", server.EndPoint,
                    server.Settings.InstanceName == "" ? "" : ", instance " + server.Settings.InstanceName, server.Catalog.Folder);
                Console.WriteLine("Ctrl+C stops it.");
                var stop = new System.Threading.ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
