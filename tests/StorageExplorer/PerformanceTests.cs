/*
 * Adds three timed samples of statistics for the array, volume, volume group and each drive to the
 * explorer database. It then opens each performance window from a tree node's menu and checks the
 * scorecard, main chart and secondary charts against those samples. WithForm opens the session,
 * selects the target node relative to the volume node and clicks the menu item found by private
 * field name. It passes the single PrimaryPerformanceForm to the test's check and afterwards
 * closes every form and trace listener. RunUi works like Ui.Run but can hand each modal dialog to
 * a handler, which the export test uses to fill in the export dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SsmsExample;
using StorageExplorer.Common.Controls;
using StorageExplorer.Common.Controls.Reports;
using StorageTypeLibrary.Units;
using Xunit;
using Strings = StorageExplorer.Common.Resources.PublicStrings.Strings;

namespace Storage.Tests.StorageExplorer
{
    /// <summary>
    /// The tree's data (ExplorerFixture: volume SQLData of volume group Data, drives 1-3 in tray 99, of array Finance,
    /// in the installed schema with the scorecard procedures), and three samples of each object 3, 2.5 and 2 hours ago
    /// in the statistics tables, sample i with read IOPS 100 i, write IOPS 10 i, combined IOPS 110 i, read throughput
    /// 1000 i, write throughput 100 i, read cache hit 50 + i, response times i and 2 i; drive d with IOPS 10 d i.
    /// </summary>
    public sealed class PerformanceFixture : IDisposable
    {
        /// <summary>
        /// The same WWNs as the Volume_Group and Volume rows ExplorerFixture inserts, so the
        /// statistics rows match those objects.
        /// </summary>
        public static readonly string VolumeGroupWWN = new WWN("600A0B800026C8A200000A0100000001").ToString();
        public static readonly string VolumeWWN = new WWN("600A0B800026C8A200000B0100000001").ToString();
        /// <summary>
        /// A new ExplorerFixture, not a shared one: this class gets its own server, arrays and
        /// registry value.
        /// </summary>
        public readonly ExplorerFixture Explorer = new ExplorerFixture();

        public PerformanceFixture()
        {
            try
            {
                using (var db = Explorer.Sql.Connect(ExplorerFixture.Database))
                {
                    for (var i = 1; i <= 3; i++)
                    {
                        // Minutes -180, -150 and -120 for i = 1, 2 and 3, stored as "yyyyMMdd
                        // HH:mm" text at minute resolution.
                        string timestamp = DateTime.Now.AddMinutes(-210 + 30 * i).ToString("yyyyMMdd HH:mm");
                        // The same values go to all three tables, keyed by array, volume or volume
                        // group WWN. For i = 2 that is read 200, write 20, combined 220,
                        // throughput 2000 and 200, cache hit 52, and response times 2 and 4.
                        foreach (var table in new[] { "Controller_Stats", "Volume_Stats", "Volume_Group_Stats" })
                            ExplorerFixture.Run(db, "INSERT INTO " + table + " (Host_Timestamp, World_Wide_Name, READ_PHY_IOPS, WRITE_IOPS, COMBINED_PHY_IOPS, READ_THROUGHPUT, "
                                + "WRITE_THROUGHPUT, READ_CACHEHIT_PERCENTAGE, READ_RESPONSE_TIME, WRITE_RESPONSE_TIME) VALUES (@t, @wwn, @r, @w, @c, @rt, @wt, @hit, @rr, @wr)",
                                "@t", timestamp, "@wwn", table == "Controller_Stats" ? ExplorerFixture.ArrayWWN : table == "Volume_Stats" ? VolumeWWN : VolumeGroupWWN,
                                "@r", 100 * i, "@w", 10 * i, "@c", 110 * i, "@rt", 1000.0 * i, "@wt", 100.0 * i, "@hit", 50.0 + i, "@rr", 1.0 * i, "@wr", 2.0 * i);
                        // Drive s at sample i gets IOPS 10·s·i, e.g. drive 3 at sample 2 gets 60,
                        // and response time s.
                        for (var slot = 1; slot <= 3; slot++)
                            ExplorerFixture.Run(db, "INSERT INTO Drive_Stats (Host_Timestamp, World_Wide_Name, COMBINED_IOPS, COMBINED_RESPONSE_TIME) VALUES (@t, @wwn, @iops, @time)",
                                "@t", timestamp, "@wwn", new WWN("5000C5000000000" + slot).ToString(), "@iops", 10 * slot * i, "@time", 1.0 * slot);
                    }
                    // Runs after all inserts, so every Volume_Stats row gets label SQLData and
                    // operation counts 60 times its IOPS; read 200 gives 12000.
                    ExplorerFixture.Run(db, "UPDATE Volume_Stats SET Volume_Label = @label, READ_OPS_DELTA = READ_PHY_IOPS * 60, WRITE_OPS_DELTA = WRITE_IOPS * 60", "@label", "SQLData");
                }
            }
            catch
            {
                // Disposes the inner fixture, which removes its registry value, arrays and server,
                // before rethrowing, since no instance is returned.
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            Explorer.Dispose();
        }
    }

    /// <summary>
    /// The performance windows that the tree's menus open in the example host (SsmsExample.Session): scorecard, chart
    /// and secondary charts of the range, the no-data message, and Export. Modal dialogs shown meanwhile are recorded
    /// ("Type:caption[:message]") and closed, or handled as a test says.
    /// </summary>
    [Collection("StorageExplorer")]
    public class PerformanceTests : IClassFixture<PerformanceFixture>
    {
        private readonly PerformanceFixture _fixture;

        public PerformanceTests(PerformanceFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void ArrayPerformanceShowsScorecardChartAndSecondaryCharts()
        {
            WithForm(volume => volume.Nodes[1], "cachePerformanceReport", form =>
            {
                // Each value is the mean of the three samples to two decimals, e.g. read IOPS
                // (100+200+300)/3 = 200.00 and cache hit (51+52+53)/3 = 52.00.
                Assert.Equal(new[] { "200.00", "20.00", "220.00", "2000.00", "200.00", "52.00", "2.00", "4.00" }, Scorecard(form));
                DataTable chart = Chart(form);
                Assert.Equal(new[] { Strings.CHART_AXIS_TIME, Strings.CHART_FLD_READIOPS, Strings.CHART_FLD_WRITEIOPS, Strings.CHART_FLD_RW_IOPS },
                    chart.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // Row 0 is the oldest sample, i = 1; Skip(1) drops the time column.
                Assert.Equal(new object[] { 100.0, 10.0, 110.0 }, chart.Rows[0].ItemArray.Skip(1));
                // Entries read "title:rows:columns": throughput has time plus read and write, and
                // cache hit has time plus one series.
                Assert.Equal(new[] { "Array Read/Write Throughput (KB/s):3:3", "Array Read Cache Hit (%):3:2" }, SecondaryCharts(form));
            });
        }

        [Fact]
        public void VolumeGroupPerformanceShowsScorecardChartAndDriveCharts()
        {
            WithForm(volume => volume.Nodes[0], "volumeGroupPerformanceToolStripMenuItem", form =>
            {
                // Four values, the means 200, 20, 2000 and 200 of the volume group's IOPS and
                // throughput.
                Assert.Equal(new[] { "200.00", "20.00", "2000.00", "200.00" }, Scorecard(form));
                // Row 2 is the newest sample, i = 3.
                Assert.Equal(new object[] { 300.0, 30.0, 330.0 }, Chart(form).Rows[2].ItemArray.Skip(1));
                // The drive charts: one series per drive, named by tray, drawer and slot.
                Assert.Equal(new[] { "VolGroup Drive Response Time:3:4", "VolGroup Drive IOPS:3:4", "VolGroup Read/Write Throughput (KB/s):3:3" },
                    SecondaryCharts(form));
            });
        }

        [Fact]
        public void VolumePerformanceShowsScorecardChartSecondaryChartsAndNoDataForAnEmptyRange()
        {
            WithForm(volume => volume, "scoreCard", form =>
            {
                // Index 6 matches the mean read response time, (1+2+3)/3 = 2.00.
                Assert.Equal("2.00", Scorecard(form)[6]);
                Assert.Equal(3, Chart(form).Rows.Count);
                Assert.Equal(new[] { "Read/Write OPS:3:3", "Read Cache Hit Percentage (%):3:2", "Read/Write Throughput (KB/s):3:3" }, SecondaryCharts(form));

                // The window's only ComboBox is the time range; at index 0 the test expects no
                // data, so a message box with the window's caption appears.
                var range = Controls(form).OfType<ComboBox>().Single();
                var dialogs = RunUi(() => range.SelectedIndex = 0, null);
                Assert.Equal("MessageBoxForm:" + form.Text + ":" + Strings.ERROR_NO_DATA_PRESENT, Assert.Single(dialogs));
            });
        }

        [Fact]
        public void ExportWritesTheChosenFieldsAndCancelDeletesTheFile()
        {
            // A unique file in the temp folder, used by both exports.
            string file = Path.Combine(Path.GetTempPath(), "perf-" + Guid.NewGuid().ToString("N") + ".csv");
            WithForm(volume => volume.Nodes[1], "cachePerformanceReport", form =>
            {
                Button export = Controls(form).OfType<Button>().Single(b => b.Text == Strings.BUTTON_EXPORTDATA_TEXT);
                // With keep 4, the timestamp and the field at index 4 stay checked. The export
                // dialog is handled rather than recorded, so no dialog remains.
                Assert.Empty(RunUi(() => export.PerformClick(), dialog => ChooseFieldsAndFile(dialog, file, 4)));
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(Strings.DATAXPORT_TIMESTAMP + "," + Strings.DATAXPORT_READ_THRGHPUT, lines[0]);
                // A header plus one line per sample.
                Assert.Equal(4, lines.Length);
                // Read throughput 3000 is one field, read back as 3000.00 by a CSV reader (commas outside quotes split).
                string[] last = System.Text.RegularExpressions.Regex.Split(lines[3], ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
                // The lookahead accepts a comma only when an even number of quotes follows it to
                // the line end, i.e. outside quotes. The line must therefore split into exactly
                // two fields, and NumberStyles.Number allows group separators in the value.
                Assert.Equal(2, last.Length);
                Assert.Equal(3000.00m, decimal.Parse(last[1].Trim('"'), System.Globalization.NumberStyles.Number));

                // Cancel as soon as the meter shows, with the rows of a week: the export stops and the file goes.
                using (var db = _fixture.Explorer.Sql.Connect(ExplorerFixture.Database))
                    for (var batch = 0; batch < 60; batch++)
                    {
                        // 60 batches of 50 rows one minute apart, starting two days back: 3000
                        // rows reaching about 50 hours further. The parameters are @t0 to @t49,
                        // with the WWN pair added last.
                        var values = Enumerable.Range(0, 50).Select(i => "(@t" + i + ", @wwn, 1, 1, 1, 1, 1, 1, 1, 1)");
                        var parameters = Enumerable.Range(0, 50).SelectMany(i => new object[]
                            { "@t" + i, DateTime.Now.AddDays(-2).AddMinutes(-(batch * 50 + i)).ToString("yyyyMMdd HH:mm") });
                        ExplorerFixture.Run(db, "INSERT INTO Controller_Stats (Host_Timestamp, World_Wide_Name, READ_PHY_IOPS, WRITE_IOPS, COMBINED_PHY_IOPS, "
                            + "READ_THROUGHPUT, WRITE_THROUGHPUT, READ_CACHEHIT_PERCENTAGE, READ_RESPONSE_TIME, WRITE_RESPONSE_TIME) VALUES " + string.Join(", ", values),
                            parameters.Concat(new object[] { "@wwn", ExplorerFixture.ArrayWWN }).ToArray());
                    }
                var range = Controls(form).OfType<ComboBox>().Single();
                // Selects range index 2, which must show no dialog, before the second export.
                Assert.Empty(RunUi(() => range.SelectedIndex = 2, null));
                // Idle fires whenever the message loop, including the meter's modal loop, runs out
                // of messages; CancelExport then presses the meter's Cancel.
                Application.Idle += CancelExport;
                try
                {
                    // With keep 0, every field stays checked. ExportDataMeter is left out of
                    // RunUi's sweep, so only CancelExport acts on it.
                    Assert.Empty(RunUi(() => export.PerformClick(), dialog => ChooseFieldsAndFile(dialog, file, 0)));
                }
                finally
                {
                    // Application.Idle is static, so the handler must go even on failure or it
                    // would keep firing in later tests.
                    Application.Idle -= CancelExport;
                }
                // The first export wrote this same path, so its absence shows the cancelled export
                // removed the file.
                Assert.False(File.Exists(file));
            });
        }

        /// <summary>In the export dialog: unchecks all fields but the timestamp and the one at index <paramref name="keep"/> (0: all stay), names the file, exports.</summary>
        private static bool ChooseFieldsAndFile(Form dialog, string file, int keep)
        {
            // Returning false for any other dialog lets RunUi record and close it.
            if (!(dialog is global::StorageExplorer.Common.Controls.Reports.Export.ExportDataDialog)) return false;
            // The check list sits in a private _Items field of the private fieldsSelectBox
            // control.
            var items = (CheckedListBox)Field(Field(dialog, "fieldsSelectBox"), "_Items");
            // Starts at 1 so the timestamp at index 0 keeps its state; keep 4 unchecks items 1 to
            // 3 and 5 onward.
            for (var i = 1; keep > 0 && i < items.Items.Count; i++)
                items.SetItemChecked(i, i == keep);
            ((TextBox)Field(dialog, "fileNameTextBox")).Text = file;
            ((Button)Field(dialog, "exportButton")).PerformClick();
            return true;
        }

        private static void CancelExport(object sender, EventArgs e)
        {
            Form meter = Application.OpenForms.OfType<ExportDataMeter>().FirstOrDefault();
            // UserCancelled is static; once it is set, later Idle events click nothing.
            if (meter != null && !ExportDataMeter.UserCancelled)
                ((Button)Field(meter, "_CancelButton")).PerformClick();
        }

        /// <summary>Opens the add-in, the performance window of the node (from the volume node) by the menu item, runs the checks, closes all.</summary>
        private void WithForm(Func<TreeNode, TreeNode> node, string menuItem, Action<PrimaryPerformanceForm> check)
        {
            Session session = null;
            try
            {
                // Logs in as "sa"/"sa", unlike ExplorerTreeTests, which passes nulls; any dialog
                // while loading fails the test.
                Assert.Empty(RunUi(() => session = Session.Open(_fixture.Explorer.Server, "sa", "sa"), null));
                ExplorerTree explorer = ((global::StorageExplorer.AddinControl)session.Window.Controls[0]).explorerTree1;
                var tree = (TreeView)Field(explorer, "explorerTreeView");
                // The volume node is root → database → intermediate node → file → child 2. The
                // node function returns it unchanged, its child 0 (volume group) or its child 1
                // (array).
                tree.SelectedNode = node(tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Nodes[2]);
                Assert.Empty(RunUi(() => ((ToolStripMenuItem)Field(explorer, menuItem)).PerformClick(), null));
                // Single fails if the click opened no performance window or more than one.
                check(Application.OpenForms.OfType<PrimaryPerformanceForm>().Single());
            }
            finally
            {
                // Chart and other windows close first, leaving the add-in window to close next,
                // just before the session ends.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != session?.Window).ToList()) form.Close();
                session?.Window?.Close();
                session?.Close();
                // Removes and disposes the add-in's trace listeners, copied first, so the next
                // test starts without them.
                foreach (var tracer in System.Diagnostics.Trace.Listeners.OfType<global::StorageExplorer.Common.Controls.Classes.SSMS_ClientTracer>().ToList())
                {
                    System.Diagnostics.Trace.Listeners.Remove(tracer);
                    tracer.Dispose();
                }
            }
        }

        private static string[] Scorecard(Form form)
        {
            // The scorecard is the first row of the form's only ListView, with its subitem texts
            // in column order.
            return Controls(form).OfType<ListView>().Single().Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        private static DataTable Chart(Form form)
        {
            return (DataTable)Controls(form).OfType<DataGridView>().Single().DataSource;
        }

        /// <summary>Clicks each secondary chart button: "title:rows:columns" of each chart window it opens.</summary>
        private static List<string> SecondaryCharts(Form form)
        {
            var charts = new List<string>();
            // Every button but Export opens one secondary chart; ToList fixes the buttons before
            // any click.
            foreach (Button button in Controls(form).OfType<Button>().Where(b => b.Text != Strings.BUTTON_EXPORTDATA_TEXT).ToList())
            {
                Assert.Empty(RunUi(() => button.PerformClick(), null));
                // The newest form owned by the performance window is the chart just opened.
                Form chartForm = form.OwnedForms.Last();
                DataTable chart = Chart(chartForm);
                charts.Add(chartForm.Text + ":" + chart.Rows.Count + ":" + chart.Columns.Count);
            }
            return charts;
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            // Pre-order: each control, then its descendants, so OfType and Single also see nested
            // controls.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        private static object Field(object owner, string name)
        {
            // GetField finds only fields declared on the runtime type; a wrong name makes GetValue
            // throw NullReferenceException.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Runs UI code; each modal form shown meanwhile goes to the handler, else is recorded and closed.</summary>
        private static List<string> RunUi(Action action, Func<Form, bool> handler)
        {
            var dialogs = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // The export meter is skipped so CancelExport can press its Cancel instead.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is ExportDataMeter)).ToList())
                {
                    // A handler that returns true has dealt with the form, so it is neither
                    // recorded nor closed here.
                    if (handler != null && handler(form)) continue;
                    var message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form);
                    // Unlike Ui.Run, a form without msgbox_text is recorded as "Type:caption"
                    // only, with no labels.
                    dialogs.Add(form.GetType().Name + ":" + form.Text + (message != null ? ":" + message : ""));
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                timer.Dispose();
            }
            return dialogs;
        }
    }
}
