/*
 * Builds a SQL Server database with the explorer's schema and one chain of objects: host database,
 * data file, host volume, array volume, volume group, three drives in a tray, the array and an
 * open alert. It also adds a job in msdb and writes that database's name to the registry. The
 * tests open the add-in through Session.Open and walk the tree by fixed child indices. They click
 * buttons and menu items found by private field name and read the dialogs those clicks open.
 * Ui.Run keeps a WinForms timer ticking during each UI action, so modal dialogs are recorded as
 * text and closed instead of blocking. Each test closes its session in finally and removes the
 * trace listeners the add-in added, because listeners, open forms and the registry value are
 * process-wide.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using SsmsExample;
using Storage.Tests.Arrays;
using Storage.Tests.SqlServer;
using StorageExplorer.Common.Controls;
using StorageExplorer.Common.Controls.Classes;
using StorageExplorer.Common.Resources.PublicStrings;
using StorageTypeLibrary.Units;
using Xunit;
using TermsResources = Storage.Terms.Properties.Resources;

namespace Storage.Tests.StorageExplorer
{
    /// <summary>
    /// The stand-in SQL Server with a StorageExplorer database that holds one database of the instance, its data file
    /// on a host volume, that volume's array volume (SQLData of the stand-in array Finance, in volume group Data with
    /// drives 1-3 in tray 99) and an open alert on the array; the Finance controllers on the array stand-in's addresses;
    /// the configuration job in msdb. The registry names the database.
    /// </summary>
    public sealed class ExplorerFixture : IDisposable
    {
        /// <summary>
        /// Name that UseDatabase writes to the registry once Fill succeeds; tests that point the
        /// registry elsewhere restore it in finally.
        /// </summary>
        public const string Database = "StorageExplorer";
        /// <summary>
        /// Host database inserted as Database_ID 7; the tree shows it under the server node and the
        /// association grid lists it.
        /// </summary>
        public const string HostDatabase = "Payroll";
        /// <summary>
        /// One WWN shared by the Storage_Device row, the open alert in talerts_history and, in
        /// PerformanceFixture, the Controller_Stats rows, so all of them resolve to the array
        /// Finance.
        /// </summary>
        public static readonly string ArrayWWN = new WWN("600A0B800026C8A2000000004E5F1A10").ToString();
        public readonly StandIn Sql = new StandIn();
        public readonly ArrayStandIn Arrays = new ArrayStandIn();

        public ExplorerFixture()
        {
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Logs"));
            // Points Mono's event log at a fresh local directory for each fixture, so entries
            // written during one run are kept apart from others.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Path.GetTempPath(), "eventlog-" + Guid.NewGuid().ToString("N")));
            // If Fill throws, the constructor returns no instance and no caller could dispose it,
            // so Dispose runs here to release the server, the arrays and the registry value before
            // rethrowing.
            try
            {
                Fill();
            }
            catch
            {
                Dispose();
                throw;
            }
            // The registry is set only after Fill succeeds, so the add-in is never pointed at a
            // half-filled database.
            UseDatabase(Database);
        }

        /// <summary>
        /// SQL Server's "host,port" form; the root node's text and the SQL error message are both
        /// expected to equal this string.
        /// </summary>
        public string Server => Sql.Address + "," + Sql.Port;

        private void Fill()
        {
            // Rows are linked by literal key values (1 for most references, 7 for the host
            // database and its alert settings) rather than by keys read back after each insert.
            using (var db = Sql.Connect(Database))
            {
                // The schema that StorageExplorerServer installs.
                Utilities.Database.SQLUtilities.RunNonQuery(db, Terms.Resources.DatabaseStrings.SCRIPT_CREATE_DB_TABLES);
                Run(db, "INSERT INTO Host_Database (Database_ID, Database_Name) VALUES (@id, @name)", "@id", 7, "@name", HostDatabase);
                // The physical name ends in Payroll.mdf, the text the tree shows for the file
                // node.
                Run(db, "INSERT INTO HostDbmsfile (Physical_Name, File_Name, Host_Volume_ID, Database_ID_TFR) VALUES (@path, @name, 1, 1)",
                    "@path", @"E:\SQLData\Payroll.mdf", "@name", "Payroll");
                // Mount point E:\ shows in the tree as "Mount Point E:\", and LUN "0" below as
                // "LUN 0".
                Run(db, "INSERT INTO Host_Volume (Host_Volume_Label, Host_Mount_Point) VALUES (@label, @mount)", "@label", "SQLDATA", "@mount", @"E:\");
                Run(db, "INSERT INTO Host_Volume_Physical_Drive_Junction (Physical_Drive_ID, Host_Volume_ID) VALUES (1, 1)");
                Run(db, "INSERT INTO Physical_Drive (Physical_Drive, LUN, Volume_ID) VALUES (@drive, @lun, 1)", "@drive", @"\\.\PHYSICALDRIVE1", "@lun", "0");
                Run(db, "INSERT INTO Storage_Device (Volume_Group_WWN, Volume_Group_Label) VALUES (@wwn, @label)", "@wwn", ArrayWWN, "@label", "Finance");
                Run(db, "INSERT INTO Controller (Storage_Device_ID, Controller_IP1, Controller_IP2) VALUES (1, @ip1, @ip2)",
                    "@ip1", Arrays.Addresses[0].ToString(), "@ip2", Arrays.Addresses[1].ToString());
                Run(db, "INSERT INTO Volume_Group (World_Wide_Name, Volume_Group_Label, Volume_Group_Type) VALUES (@wwn, @label, @type)",
                    "@wwn", new WWN("600A0B800026C8A200000A0100000001").ToString(), "@label", "Data", "@type", "RAID5");
                Run(db, "INSERT INTO Volume (World_Wide_Name, Volume_Label, Volume_Group_ID, Controller_ID, Volume_Type) VALUES (@wwn, @label, 1, 1, @type)",
                    "@wwn", new WWN("600A0B800026C8A200000B0100000001").ToString(), "@label", "SQLData", "@type", "STANDARD");
                Run(db, "INSERT INTO Tray (Tray_Number, Tray_Serial_Number) VALUES (@number, @sn)", "@number", "99", "@sn", "SN0000TRAY1");
                // Slot s gets WWN suffix s and serial SN0000DRV0s, e.g. slot 1 gives SN0000DRV01,
                // the serial the properties test looks for; tray 99 shows as "Tray 99".
                for (var slot = 1; slot <= 3; slot++)
                    Run(db, "INSERT INTO Drive (World_Wide_Name, Serial_Number, Slot_Number, Volume_Group_ID, Tray_ID) VALUES (@wwn, @sn, @slot, 1, 1)",
                        "@wwn", new WWN("5000C5000000000" + slot).ToString(), "@sn", "SN0000DRV0" + slot, "@slot", slot);
                // Alert settings for database 7 with visual alerting on and email off. The history
                // row records the array as NEEDS_ATTENTION, which the tree test expects to badge
                // the array, volume and database but not the volume group.
                Run(db, "INSERT INTO talerts (database_id, email_address, email_alerting, visual_alerting, save_alert_history, job_fail_alerts, "
                    + "job_timeout_alerts, job_timeout_value, time_between_alerts, enabled_array_objects) VALUES (7, NULL, 0, 1, 1, 0, 0, 60, 60, NULL)");
                Run(db, "INSERT INTO talerts_history (alerts_id, object_wwn, object_status, begin_ts, alert_type) VALUES (1, @wwn, @status, @begin, @type)",
                    "@wwn", ArrayWWN, "@status", "NEEDS_ATTENTION", "@begin", DateTime.Now, "@type", "NON_OPTIMAL");
            }
            // Creates the configuration job with one trivial T-SQL step;
            // RefreshRunsTheConfigurationJob counts its runs through JobRuns.
            using (var msdb = Sql.Connect("msdb"))
            {
                Run(msdb, "EXEC sp_add_job @job_name = @name", "@name", Terms.Resources.DatabaseStrings.JOB_CONFIG_BASENAME);
                Run(msdb, "EXEC sp_add_jobstep @job_name = @name, @step_name = @step, @subsystem = @subsystem, @command = @command",
                    "@name", Terms.Resources.DatabaseStrings.JOB_CONFIG_BASENAME, "@step", "Collect", "@subsystem", "TSQL", "@command", "SELECT 1");
            }
        }

        /// <summary>Names the StorageExplorer database in the registry.</summary>
        public void UseDatabase(string name)
        {
            Registry.SetValue(TermsResources.REGISTRY_PATH_ROOT, TermsResources.REGISTRY_KEY_DATABASENAME, name);
        }

        /// <summary>
        /// Counts the sysjobhistory rows with step_id 0 for the configuration job. SQL Server
        /// writes one such outcome row per finished run, so the count rises only once a run
        /// completes.
        /// </summary>
        public int JobRuns()
        {
            using (var msdb = Sql.Connect("msdb"))
            using (var command = new SqlCommand("SELECT COUNT(*) FROM sysjobhistory h JOIN sysjobs j ON j.job_id = h.job_id WHERE j.name = @name AND h.step_id = 0", msdb))
            {
                command.Parameters.AddWithValue("@name", Terms.Resources.DatabaseStrings.JOB_CONFIG_BASENAME);
                // ExecuteScalar needs an open connection; the using blocks close it again.
                msdb.Open();
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        public static void Run(SqlConnection connection, string sql, params object[] namesAndValues)
        {
            // Only a closed connection is opened, so one connection can run many statements; the
            // caller's using disposes it.
            if (connection.State != System.Data.ConnectionState.Open) connection.Open();
            using (var command = new SqlCommand(sql, connection))
            {
                for (var i = 0; i < namesAndValues.Length; i += 2)
                    command.Parameters.AddWithValue((string)namesAndValues[i], namesAndValues[i + 1] ?? DBNull.Value);
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            // Registry.SetValue takes the full key name with its hive, but LocalMachine.OpenSubKey
            // needs the path below it, so the prefix is cut off. A missing key or value is
            // ignored, so Dispose also works after a failed Fill.
            using (var key = Registry.LocalMachine.OpenSubKey(TermsResources.REGISTRY_PATH_ROOT.Substring("HKEY_LOCAL_MACHINE\\".Length), true))
                key?.DeleteValue(TermsResources.REGISTRY_KEY_DATABASENAME, false);
            Arrays.Dispose();
            Sql.Dispose();
        }
    }

    /// <summary>
    /// The add-in in the example host (SsmsExample.Session): its window, the tree, and the tree's menus, against the
    /// stand-in SQL Server and arrays. Dialogs that open modally meanwhile are recorded and closed.
    /// </summary>
    [Collection("StorageExplorer")]
    public class ExplorerTreeTests : IClassFixture<ExplorerFixture>
    {
        private readonly ExplorerFixture _fixture;

        public ExplorerTreeTests(ExplorerFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void WindowShowsInstanceDatabaseFileVolumeGroupArrayDrivesAndTraysWithBadges()
        {
            var session = Open(out var dialogs);
            try
            {
                Assert.Empty(dialogs);
                Assert.Equal(Strings.APPLICATION_TITLE, session.Window.Text);
                // The tree has one root, the server, holding one database; database.Nodes[0] is an
                // intermediate node whose only child is the data file.
                TreeNode root = Tree(session).Nodes.Cast<TreeNode>().Single();
                Assert.Equal(_fixture.Server, root.Text);
                TreeNode database = root.Nodes.Cast<TreeNode>().Single();
                Assert.Equal(ExplorerFixture.HostDatabase, database.Text);
                TreeNode file = database.Nodes[0].Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Payroll.mdf", file.Text);
                // The file's three children in order: host volume, LUN and array volume; index 2,
                // SQLData, is the volume the other tests start from.
                Assert.Equal(new[] { @"Mount Point E:\", "LUN 0", "SQLData" }, file.Nodes.Cast<TreeNode>().Select(n => n.Text));
                TreeNode volume = file.Nodes[2];
                // Under the volume, index 0 is the volume group and index 1 the array; other tests
                // and PerformanceTests rely on these indices.
                Assert.Equal(new[] { "Data", "Finance" }, volume.Nodes.Cast<TreeNode>().Select(n => n.Text));
                TreeNode drives = volume.Nodes[0].Nodes.Cast<TreeNode>().Single();
                Assert.Equal("3 Drives", drives.Text);
                Assert.Equal(new[] { "Drive 1", "Drive 2", "Drive 3" }, drives.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Tray 99", drives.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
                // The open alert on the array: its own badged icon, and the badge up to the database.
                Assert.Equal("strgarray.ononoptimal", volume.Nodes[1].ImageKey);
                Assert.Equal("volume.ononoptimal", volume.ImageKey);
                Assert.Equal("database.nonoptimal", database.ImageKey);
                // The alert names only the array's WWN, so the volume group keeps its plain icon.
                Assert.Equal("volgroup", volume.Nodes[0].ImageKey);
            }
            finally
            {
                Close(session);
            }
        }

        [Fact]
        public void RefreshRunsTheConfigurationJob()
        {
            var session = Open(out _);
            try
            {
                // The count is taken before the click, so a single completed run after it is
                // enough to pass.
                int runs = _fixture.JobRuns();
                var refresh = (ToolStripButton)Field(Explorer(session), "refreshButton");
                Assert.Empty(Ui.Run(() => refresh.PerformClick()));
                Assert.True(_fixture.JobRuns() > runs);
                Assert.Single(Tree(session).Nodes);
            }
            finally
            {
                Close(session);
            }
        }

        [Fact]
        public void PropertiesOfArrayAndDriveShowTheArraysValues()
        {
            var session = Open(out _);
            try
            {
                // Path root → database → intermediate node → file → child 2, the array volume
                // SQLData.
                TreeNode volume = Tree(session).Nodes[0].Nodes[0].Nodes[0].Nodes[0].Nodes[2];
                Select(session, volume.Nodes[1]);
                // The array menu's last item opens ObjectProperties. TakeForm closes it, and
                // Values turns each property of the grid's object into a string, one of which must
                // be the array name.
                Assert.Empty(Ui.Run(() => Explorer(session).arrayMenuStrip.Items.Cast<ToolStripItem>().Last().PerformClick()));
                Assert.Contains("Finance", Values(TakeForm<ObjectProperties>().PropertyGrid.SelectedObject));

                TreeNode drive = volume.Nodes[0].Nodes[0].Nodes[0];
                Select(session, drive);
                // The drive node's own context menu, first item, opens the properties of drive 1.
                Assert.Empty(Ui.Run(() => drive.ContextMenuStrip.Items[0].PerformClick()));
                Assert.Contains("SN0000DRV01", Values(TakeForm<ObjectProperties>().PropertyGrid.SelectedObject));
            }
            finally
            {
                Close(session);
            }
        }

        [Fact]
        public void AssociatedDatabasesOfTheVolumeListTheDatabase()
        {
            var session = Open(out _);
            try
            {
                Select(session, Tree(session).Nodes[0].Nodes[0].Nodes[0].Nodes[0].Nodes[2]);
                // The menu item is a private field of ExplorerTree; renaming that field makes
                // GetField return null and Field throw.
                var item = (ToolStripMenuItem)Field(Explorer(session), "volAssociatedDatabaseMenuItem");
                Assert.Empty(Ui.Run(() => item.PerformClick()));
                var grid = TakeForm<DatabaseAssociation>().Grid;
                // The grid's DataTable must hold exactly one row, whose first column is the host
                // database name.
                Assert.Equal(ExplorerFixture.HostDatabase, ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>().Single()[0]);
            }
            finally
            {
                Close(session);
            }
        }

        [Fact]
        public void ConfigureAlertsOpensTheAlertDialogOnTheDatabase()
        {
            var session = Open(out _);
            try
            {
                TreeNode database = Tree(session).Nodes[0].Nodes[0];
                Select(session, database);
                // The dialog is modal, so Ui.Run records it as "Type:caption:labels" and closes
                // it. The part before the first colon is the type name, and the host database name
                // must appear somewhere in the record.
                var dialogs = Ui.Run(() => database.ContextMenuStrip.Items[0].PerformClick());
                Assert.Equal("DatabaseConfigurationDialog2", Assert.Single(dialogs).Split(':')[0]);
                Assert.Contains(ExplorerFixture.HostDatabase, dialogs[0]);
            }
            finally
            {
                Close(session);
            }
        }

        [Fact]
        public void MissingStorageExplorerDatabaseShowsTheDatabaseErrorAndClosesTheWindow()
        {
            // Points the add-in at a database that does not exist; finally puts the real name back
            // so later tests in the collection still load the tree.
            _fixture.UseDatabase("NoStorageExplorer");
            try
            {
                var session = Open(out var dialogs);
                Close(session);
                Assert.Null(session.Window);
                // The single dialog is the message box, read from its msgbox_text field: caption
                // SQL_ERROR_TITLE and SQL_ERROR_TEXT formatted with "address,port".
                Assert.Equal("MessageBoxForm:" + Strings.SQL_ERROR_TITLE + ":" + string.Format(Strings.SQL_ERROR_TEXT, _fixture.Server), Assert.Single(dialogs));
            }
            finally
            {
                _fixture.UseDatabase(ExplorerFixture.Database);
            }
        }

        [Fact]
        public void SchemaVersionBelowTheSupportedRangeIsRefused()
        {
            // Builds a database that holds only a Configuration table whose row 2 has description
            // "1.22". The test expects that version to be refused with a message formatted with
            // 1.22 and 1.26 as decimals.
            using (var master = _fixture.Sql.Connect("master"))
                ExplorerFixture.Run(master, "CREATE DATABASE OldSchema");
            using (var old = _fixture.Sql.Connect("OldSchema"))
            {
                ExplorerFixture.Run(old, "CREATE TABLE Configuration (Configuration_ID int PRIMARY KEY, Description nvarchar(64))");
                ExplorerFixture.Run(old, "INSERT INTO Configuration VALUES (2, @v)", "@v", "1.22");
            }
            _fixture.UseDatabase("OldSchema");
            try
            {
                var session = Open(out var dialogs);
                Close(session);
                Assert.Null(session.Window);
                Assert.Equal("MessageBoxForm:" + Strings.ERROR_SERVERSCHEMA_DLG_TITLE + ":" + string.Format(Strings.ERROR_SERVERSCHEMA_DLG_MSG, 1.22m, 1.26m),
                    Assert.Single(dialogs));
            }
            finally
            {
                _fixture.UseDatabase(ExplorerFixture.Database);
            }
        }

        private Session Open(out List<string> dialogs)
        {
            Session session = null;
            // Session.Open runs inside Ui.Run so any dialog shown while the add-in loads is
            // recorded and closed; the session comes out through the closure because Ui.Run
            // returns only the dialogs.
            dialogs = Ui.Run(() => session = Session.Open(_fixture.Server, null, null));
            return session;
        }

        /// <summary>Closes the window and unloads the add-in; its trace file is closed as at the host's exit.</summary>
        private static void Close(Session session)
        {
            // Window is null when loading failed, as in the error tests.
            session.Window?.Close();
            session.Close();
            // ToList copies the matching listeners first, since removing from Trace.Listeners
            // while enumerating it would break the enumeration.
            foreach (var tracer in System.Diagnostics.Trace.Listeners.OfType<SSMS_ClientTracer>().ToList())
            {
                System.Diagnostics.Trace.Listeners.Remove(tracer);
                tracer.Dispose();
            }
        }

        private static ExplorerTree Explorer(Session session)
        {
            // The add-in control is expected as the window's first child control.
            return ((global::StorageExplorer.AddinControl)session.Window.Controls[0]).explorerTree1;
        }

        private static TreeView Tree(Session session)
        {
            return (TreeView)Field(Explorer(session), "explorerTreeView");
        }

        /// <summary>Selects the node as a right click on it does, before its menu opens.</summary>
        private static void Select(Session session, TreeNode node)
        {
            Tree(session).SelectedNode = node;
        }

        private static object Field(object owner, string name)
        {
            // GetType().GetField with NonPublic finds only fields declared on the runtime type
            // itself, not private fields of a base class; a wrong name yields null and GetValue
            // throws NullReferenceException.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>The open form of that type, closed.</summary>
        private static T TakeForm<T>() where T : Form
        {
            // Last picks the most recently opened form when several of the type are open.
            T form = Application.OpenForms.OfType<T>().Last();
            form.Close();
            return form;
        }

        private static List<string> Values(object properties)
        {
            // TypeDescriptor reads the same properties a PropertyGrid shows, including any from a
            // custom type descriptor; Convert.ToString turns each value into text.
            return TypeDescriptor.GetProperties(properties).Cast<PropertyDescriptor>().Select(p => Convert.ToString(p.GetValue(properties))).ToList();
        }
    }

    /// <summary>Runs UI code on the test's thread; forms shown modally meanwhile are recorded ("Type:caption:message or labels") and closed.</summary>
    public static class Ui
    {
        public static List<string> Run(Action action)
        {
            var dialogs = new List<string>();
            // A Windows Forms timer ticks on the UI thread's message loop, which a modal dialog's
            // own loop keeps pumping, so a tick can close the dialog that action is blocked on.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // ToList snapshots OpenForms because closing a form removes it from the
                // collection; modeless forms such as the add-in window are left open.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Message boxes hold their text in a private msgbox_text field; other forms
                    // fall back to the texts of all their Labels, depth first, joined by spaces.
                    var message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) ?? string.Join(" ", Labels(form));
                    dialogs.Add(form.GetType().Name + ":" + form.Text + ":" + message);
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                // Processes messages the action left queued, including a tick that is due, before
                // the timer is disposed.
                Application.DoEvents();
            }
            finally
            {
                // Once disposed, the timer no longer closes dialogs, so any shown after Run
                // returns would block.
                timer.Dispose();
            }
            return dialogs;
        }

        private static IEnumerable<string> Labels(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(child => (child is Label ? new[] { child.Text } : new string[0]).Concat(Labels(child)));
        }
    }
}
