using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using InstanceManagerParentDialog;
using InstanceManagerParentDialog.Resources;
using Microsoft.Win32;
using Storage.Tests.SqlServer;
using StorageExplorerServer.InstanceManager;
using Utilities.Database;
using Xunit;

namespace Storage.Tests.InstanceManager
{
    /// <summary>The SQL Server stand-in at the address, port and instance of its config file, which the WMI stand-in lists as
    /// this machine's instance; the install settings (registry) name the database, which the panel is to make.</summary>
    public sealed class LocalStandIn : IDisposable
    {
        public readonly StandIn Server = new StandIn("");

        public LocalStandIn()
        {
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\ZENMETIX\SSMS_StorageExplorer_AddIn", "DatabaseName", "StorageExplorer");
            using (var master = Server.Connect("master")) SQLUtilities.RunNonQuery(master, "DROP DATABASE StorageExplorer");
        }

        public void Dispose() => Server.Dispose();
    }

    /// <summary>AddServerPanel on a form, against the SQL Server stand-in that the WMI stand-in lists as this machine's
    /// instance. The form runs on its own thread, as a host program's would; message boxes are closed and their titles kept.</summary>
    [Collection("WinForms")]
    public class AddServerPanelTests : IClassFixture<LocalStandIn>
    {
        private readonly StandIn _server;
        private readonly string _instance;

        public AddServerPanelTests(LocalStandIn local)
        {
            _server = local.Server;
            _instance = _server.Address;
            // A fresh HostDBQuery: the process-wide one keeps every panel shown before as a listener.
            typeof(HostDBQuery).GetField("_Instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        [Fact]
        public void AddInstanceWithIntegratedLoginCreatesTheDatabaseAndJobsAndRunsTheConfigurationJob()
        {
            var listedAfter = -1;
            var titles = OnPanel(panel =>
            {
                var integrated = Control<RadioButton>(Control<AuthenticationControl>(panel, "authenticationControl"), "intSecurityMethod");
                if (!integrated.Checked) integrated.PerformClick();
                var servers = Control<ComboBox>(panel, "serverSelectBox");
                servers.SelectedItem = servers.Items.Cast<ServerData>().Single(s => s.Name == _instance);
                Assert.NotEqual("", Control<TextBox>(panel, "mdfPath").Text);
                Assert.NotEqual("", Control<TextBox>(panel, "ldfPath").Text);
                Control<Button>(panel, "addInstanceButton").PerformClick();
                listedAfter = servers.Items.Count;
            });

            Assert.Equal(new[] { PublicStrings.DIALOG_TITLE_DB_CREATED }, titles);
            // Listed no more: the instance has the jobs now.
            Assert.Equal(0, listedAfter);
            using (var master = _server.Connect("master"))
                Assert.Contains("StorageExplorer", SQLUtilities.GetDataTable("SELECT name FROM sys.databases", "", master).Rows.Cast<DataRow>().Select(r => r[0]));
            using (var msdb = _server.Connect("msdb"))
            {
                var jobs = SQLUtilities.GetDataTable("SELECT name FROM sysjobs", "", msdb).Rows.Cast<DataRow>().Select(r => (string)r[0]).ToList();
                Assert.Contains(StorageExplorerJobManager.CONFIG_JOB, jobs);
                Assert.Contains(StorageExplorerJobManager.PERFORMANCE_JOB, jobs);
                var runs = new SqlCommand("SELECT COUNT(*) FROM sysjobhistory h JOIN sysjobs j ON j.job_id = h.job_id WHERE j.name = @job AND h.step_id = 0", msdb);
                runs.Parameters.AddWithValue("@job", StorageExplorerJobManager.CONFIG_JOB);
                for (var wait = 0; wait < 120 && Convert.ToInt32(runs.ExecuteScalar()) == 0; wait++) Thread.Sleep(500);
                Assert.Equal(1, Convert.ToInt32(runs.ExecuteScalar()));
            }
        }

        [Fact]
        public void WrongSqlPasswordIsRefusedAndNoInstanceIsListed()
        {
            var titles = OnPanel(panel =>
            {
                var authentication = Control<AuthenticationControl>(panel, "authenticationControl");
                Control<RadioButton>(authentication, "sqlAuthMethod").PerformClick();
                Control<TextBox>(authentication, "sqlLoginField").Text = "sa";
                Control<TextBox>(authentication, "sqlPasswordField").Text = "not-sa";
                var validate = Control<Button>(panel, "validateButton");
                Assert.True(validate.Enabled);
                validate.PerformClick();
                Assert.Empty(Control<ComboBox>(panel, "serverSelectBox").Items);
            });

            Assert.Equal(new[] { PublicStrings.DIALOG_TITLE_NO_INTCS_FOUND_WITH_CREDS }, titles);
            Assert.Contains(_instance, HostDBQuery.Instance.LocalInstances.Select(s => s.Name));
        }

        /// <summary>The thread of every panel, as a host program has one UI thread. Its background workers report through
        /// Mono's WindowsFormsSynchronizationContext, which posts through one control made on the first thread that used it
        /// (another test's, maybe): the panels' thread puts a control of its own there.</summary>
        private static readonly BlockingCollection<Action> UiThread = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                var poster = new Control();
                poster.CreateControl();
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, poster);
                foreach (var action in work.GetConsumingEnumerable()) action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>Shows the panel on a form (its first show queries the instances), runs the steps, and returns the titles
        /// of the message boxes shown meanwhile.</summary>
        private static List<string> OnPanel(Action<AddServerPanel> steps)
        {
            var titles = new List<string>();
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                UiThread.Add(() =>
                {
                    try
                    {
                        using (var form = new Form())
                        using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
                        {
                            closer.Tick += delegate
                            {
                                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                                {
                                    titles.Add(box.Text);
                                    box.Close();
                                }
                            };
                            closer.Start();
                            var panel = new AddServerPanel();
                            form.Controls.Add(panel);
                            form.Show();
                            steps(panel);
                        }
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (failure != null) throw new Exception("On the panel: " + failure.Message, failure);
            return titles;
        }

        private static T Control<T>(Control owner, string field)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
                if (info != null) return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }
    }
}
