using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlertConfigurationUI;
using AlertConfigurationUI.Model;
using Storage.Terms.Resources;
using Storage.Tests.SqlServer;
using Utilities.Database;
using Xunit;

namespace Storage.Tests.AlertConfigurationUI
{
    /// <summary>The SQL Server stand-in with the StorageExplorer tables and host databases 3 ("Payroll") and 4 ("Finance").</summary>
    public sealed class AlertDialogStandIn : IDisposable
    {
        public readonly StandIn Sql = new StandIn();

        public AlertDialogStandIn()
        {
            using (var database = Sql.Connect("StorageExplorer"))
            {
                SQLUtilities.RunNonQuery(database, DatabaseStrings.SCRIPT_CREATE_DB_TABLES);
                SQLUtilities.RunNonQuery(database, "INSERT INTO Host_Database (Database_ID, Database_Name) VALUES (3, N'Payroll'), (4, N'Finance')");
            }
        }

        public string ConnectionString => Sql.Connect("StorageExplorer").ConnectionString;

        public object Scalar(string query)
        {
            // Gives the first column of the first row, or null when the query returns no row; the
            // connection is disposed before returning.
            using (var database = Sql.Connect("StorageExplorer")) return SQLUtilities.GetFirstRow(query, database)?[0];
        }

        public void Dispose() => Sql.Dispose();
    }

    /// <summary>
    /// xUnit never runs tests of one collection in parallel, so this class runs one test at a time
    /// together with any other class marked WinForms.
    /// </summary>
    [Collection("WinForms")]
    public class AlertDialogTests : IClassFixture<AlertDialogStandIn>
    {
        private readonly AlertDialogStandIn _standIn;

        public AlertDialogTests(AlertDialogStandIn standIn)
        {
            _standIn = standIn;
        }

        /// <summary>Shows the dialog the way a user has it and runs the steps on its own thread, so that a message box
        /// the dialog might raise fails the test instead of blocking it.</summary>
        private static void WithDialog(Func<Form> open, Action<Func<string, Control>> steps)
        {
            // Written on the dialog thread and read only after Join has returned, so an exception
            // from opening the form or from the steps reaches the test thread and is rethrown
            // there.
            Exception failure = null;
            var ui = new Thread(() =>
            {
                try
                {
                    var dialog = open();
                    dialog.Show();
                    // Handles the messages queued by Show before the steps run, so the controls
                    // are in the state the user first sees.
                    Application.DoEvents();
                    // Find searches nested containers too; Single throws when no control, or more
                    // than one, has the name, and that fails the test.
                    steps(name => dialog.Controls.Find(name, true).Single());
                    // OK or Cancel may already have closed and disposed the form; otherwise it is
                    // disposed here.
                    if (!dialog.IsDisposed) dialog.Dispose();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            }) { IsBackground = true };
            // WinForms forms and controls need a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // A thread blocked in a modal box never ends, so Join returns false after one minute
            // and the assertion fails; as a background thread it does not keep the test process
            // alive.
            Assert.True(ui.Join(TimeSpan.FromMinutes(1)), "The dialog is waiting for an answer.");
            if (failure != null) throw failure;
        }

        [Fact]
        public void DatabaseDialogStoresAddressAndObjectTypesOnOkAndCancelLeavesThem()
        {
            WithDialog(() => new DatabaseConfigurationDialog2(3, "Payroll", _standIn.ConnectionString), control =>
            {
                ((CheckBox)control("sendEmailCheckBox")).Checked = true;
                control("emailAddrTextBox").Text = "dba@mail.example";
                ((CheckBox)control("allStrgObjsCheckBox")).Checked = false;
                ((CheckBox)control("drivesCheckBox")).Checked = true;
                ((Button)control("okButton")).PerformClick();
            });
            // After OK, the row for database 3 holds the address, and msdb holds one operator and
            // one alert.
            Assert.Equal("dba@mail.example", _standIn.Scalar("SELECT email_address FROM talerts WHERE database_id = 3"));
            Assert.Equal(1, Convert.ToInt32(_standIn.Scalar("SELECT COUNT(*) FROM msdb.dbo.sysoperators")));
            Assert.Equal(1, Convert.ToInt32(_standIn.Scalar("SELECT COUNT(*) FROM msdb.dbo.sysalerts")));

            // Reopening must load the stored values: drives checked and thin volumes not, since
            // the first run cleared all storage objects and picked drives only.
            WithDialog(() => new DatabaseConfigurationDialog2(3, "Payroll", _standIn.ConnectionString), control =>
            {
                Assert.Equal("dba@mail.example", control("emailAddrTextBox").Text);
                Assert.True(((CheckBox)control("drivesCheckBox")).Checked);
                Assert.False(((CheckBox)control("thinVolsCheckBox")).Checked);
                control("emailAddrTextBox").Text = "other@mail.example";
                ((Button)control("cancelButton")).PerformClick();
            });
            Assert.Equal("dba@mail.example", _standIn.Scalar("SELECT email_address FROM talerts WHERE database_id = 3"));
        }

        [Fact]
        public void TestEmailOfANewDatabaseConfigurationGoesToTheStoredAddressAndThenToTheChangedOne()
        {
            // No test in this class stores anything for database 4, so the model starts from no
            // configuration; each pass changes the address before sending.
            var model = new DatabaseConfigurationModel(4, "Finance", _standIn.ConnectionString);
            model.UpdateEmailAlerts(true);
            foreach (var address in new[] { "finance.dba@mail.example", "finance.ops@mail.example" })
            {
                model.UpdateEmailAddress(address);
                // Mails lists one file per sent mail; counting first and skipping that many picks
                // out what this send produced, and Single requires exactly one.
                int before = _standIn.Sql.Mails.Length;
                model.SendTestEmail();
                Assert.Contains("To: " + address + "\r\n", File.ReadAllText(_standIn.Sql.Mails.Skip(before).Single()));
            }
        }

        [Fact]
        public void TestEmailButtonIsOffWhileTheAddressIsNotAnEmailAddress()
        {
            WithDialog(() => new DatabaseConfigurationDialog2(3, "Payroll", _standIn.ConnectionString), control =>
            {
                ((CheckBox)control("sendEmailCheckBox")).Checked = true;
                control("emailAddrTextBox").Text = "dba at mail.example";
                // "dba at mail.example" has no @, so the button must stay disabled until the text
                // becomes an address.
                Assert.False(control("testEmailButton").Enabled);
                control("emailAddrTextBox").Text = "dba@mail.example";
                Assert.True(control("testEmailButton").Enabled);
                ((Button)control("cancelButton")).PerformClick();
            });
        }

        [Fact]
        public void InstanceDialogStoresTheJobAlertSettingsOfEveryJobOnOk()
        {
            WithDialog(() => new InstanceConfigurationDialog(new ServerInstanceConfigurationModel(StandIn.Instance, _standIn.ConnectionString)), control =>
            {
                ((CheckBox)control("sendEmailCheckBox")).Checked = true;
                control("emailAddrTextBox").Text = "jobs@mail.example";
                ((CheckBox)control("jobFailCheckbox")).Checked = true;
                ((CheckBox)control("longRunningCheckBox")).Checked = true;
                ((NumericUpDown)control("jobTimeoutUpDown")).Value = 45;
                ((Button)control("okButton")).PerformClick();
            });
            // The job rows are the ones with negative database ids, and three of them must carry
            // the address and both alerts; the 45 set in the dialog is stored as 2700, that is 45
            // × 60, so the row holds seconds.
            Assert.Equal(3, Convert.ToInt32(_standIn.Scalar("SELECT COUNT(*) FROM talerts WHERE database_id < 0 AND email_address = 'jobs@mail.example' "
                + "AND job_fail_alerts = 1 AND job_timeout_alerts = 1 AND job_timeout_value = 2700")));

            // A time-out stored longer than the dialog's range (as Set-SDJobAlertConfig may store it) opens at the range's end.
            using (var database = _standIn.Sql.Connect("StorageExplorer")) SQLUtilities.RunNonQuery(database, "UPDATE talerts SET job_timeout_value = 7200 WHERE database_id < 0");
            // 7200 seconds is 120 minutes, past the control's end of 99, so the control must show
            // 99.
            WithDialog(() => new InstanceConfigurationDialog(new ServerInstanceConfigurationModel(StandIn.Instance, _standIn.ConnectionString)),
                control => Assert.Equal(99, ((NumericUpDown)control("jobTimeoutUpDown")).Value));
        }
    }
}
