using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Alerting.Alerting;
using Alerting.Alerting.Jobs;
using Alerting.Entity;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Storage.Terms.Resources;
using Storage.Tests.Arrays;
using Storage.Tests.SqlServer;
using Utilities.Database;
using Xunit;

namespace Storage.Tests.Alerting
{
    /// <summary>The SQL Server stand-in with the StorageExplorer tables (SCRIPT_CREATE_DB_TABLES), and the array stand-in; host database 7 ("Sales") has its file on volume SQLData of Finance.</summary>
    public sealed class AlertingStandIns : IDisposable
    {
        public const int DatabaseID = 7;
        public readonly StandIn Sql = new StandIn();
        public readonly ArrayStandIn Arrays = new ArrayStandIn();

        public AlertingStandIns()
        {
            using (var database = Sql.Connect("StorageExplorer"))
            {
                SQLUtilities.RunNonQuery(database, DatabaseStrings.SCRIPT_CREATE_DB_TABLES);
                // Host volume 1 and controller 1 are literal ids that the Host_Volume and
                // Controller rows inserted later in this batch are expected to take in the fresh
                // tables; the Volume row repeats the host volume's WWN, which links the database's
                // file to the array.
                var insert = new SqlCommand("INSERT INTO Host_Database (Database_ID, Database_Name) VALUES (@id, N'Sales'); "
                    + "INSERT INTO HostDbmsfile (Database_ID_TFR, Physical_Name, Host_Volume_ID) VALUES (@@IDENTITY, N'E:\\Sales.mdf', 1); "
                    + "INSERT INTO Host_Volume (Host_Volume_Label, Host_Mount_Point, Volume_WWN) VALUES (N'SQLData', N'E:', N'600A0B800026C8A200000B0100000001'); "
                    + "INSERT INTO Controller (Storage_Device_ID, Controller_IP1, Controller_IP2) VALUES (1, @ip1, @ip2); "
                    + "INSERT INTO Volume (World_Wide_Name, Volume_Label, Controller_ID) VALUES (N'600A0B800026C8A200000B0100000001', N'SQLData', 1)",
                    database);
                insert.Parameters.AddWithValue("@id", DatabaseID);
                insert.Parameters.AddWithValue("@ip1", Arrays.Addresses[0].ToString());
                insert.Parameters.AddWithValue("@ip2", Arrays.Addresses[1].ToString());
                insert.ExecuteNonQuery();
            }
        }

        /// <summary>A fresh AlertManager on the server, as each run of the alert job or the dialog makes it.</summary>
        public void StartAlertManager()
        {
            AlertManager.ReInitialize(new Server(new ServerConnection(Sql.Connect("StorageExplorer"))));
        }

        public void Dispose()
        {
            Arrays.Dispose();
            Sql.Dispose();
        }
    }

    public class AlertingTests : IClassFixture<AlertingStandIns>
    {
        private readonly AlertingStandIns _standIns;

        public AlertingTests(AlertingStandIns standIns)
        {
            _standIns = standIns;
        }

        /// <summary>As the dialog's model stores a configuration: on the server first, then its row.</summary>
        private NonOptimalAlertConfiguration StoreDatabaseConfiguration(string email)
        {
            _standIns.StartAlertManager();
            // An existing configuration for database 7 is looked up first, so a second call, from
            // this or another test, updates that one instead of adding a second.
            var configuration = AlertManager.get().StandardAlertManager.AlertConfigurations.Find(c => c.AlertConfigurationItem.DatabaseID == AlertingStandIns.DatabaseID)
                ?? new NonOptimalAlertConfiguration(AlertingStandIns.DatabaseID);
            configuration.UpdateEmailAddress(email);
            configuration.UpdateEmailAlerting(true);
            configuration.EnsureOnServer();
            AlertManager.get().UsingSQLConnection(conn => configuration.StoreAlertConfigurations(conn));
            return configuration;
        }

        [Fact]
        public void NonOptimalAlertMailsTheFailedDriveOnceWithinTimeBetweenAlerts()
        {
            StoreDatabaseConfiguration("dba@mail.example");
            // Counted before the run so that only the mails this run sent are read below.
            int before = _standIns.Sql.Mails.Length;
            _standIns.StartAlertManager();
            var sent = AlertManager.get().StandardAlertManager.ProcessUpdates();
            var mails = _standIns.Sql.Mails.Skip(before).Select(File.ReadAllText).ToList();
            // The offline drive must come back as a NEW notification, and its mail must reach the
            // stored address and name the database in the text.
            Assert.Contains(sent, n => n.ObjectName == "Tray 99, Slot 9" && n.UpdateType == NotificationUpdateType.NEW);
            Assert.Contains(mails, m => m.Contains("To: dba@mail.example\r\n") && m.Contains("Storage Explorer alert for database Sales: Drive Tray 99, Slot 9 is Offline"));

            int after = _standIns.Sql.Mails.Length;
            // A fresh manager keeps nothing in memory from the first run, so an empty result and
            // no new mail show that the earlier alert is remembered through the database within
            // the time between alerts.
            _standIns.StartAlertManager();
            Assert.Empty(AlertManager.get().StandardAlertManager.ProcessUpdates());
            Assert.Equal(after, _standIns.Sql.Mails.Length);
        }

        [Fact]
        public void TestNotificationMailsTheTestText()
        {
            var configuration = StoreDatabaseConfiguration("tester@mail.example");
            int before = _standIns.Sql.Mails.Length;
            using (var conn = _standIns.Sql.Connect("StorageExplorer"))
                configuration.NotifyOne(conn, new NonOptimalTestNotification(configuration));
            var mail = File.ReadAllText(_standIns.Sql.Mails.Skip(before).Single());
            Assert.Contains("To: tester@mail.example\r\n", mail);
            Assert.Contains(": This is a test e-mail of the Storage Explorer alerts.\r\n", mail);
        }

        [Fact]
        public void JobFailureIsMailedAndThenCleared()
        {
            _standIns.StartAlertManager();
            // A job alert configuration for the CONFIG job only, stored like the database one: on
            // the server first, then its row.
            var configuration = JobAlertConfiguration.New(JobType.CONFIG);
            configuration.UpdateEmailAddress("jobs@mail.example");
            configuration.UpdateEmailAlerting(true);
            configuration.EnsureOnServer();
            AlertManager.get().UsingSQLConnection(conn => configuration.StoreAlertConfigurations(conn));
            int before = _standIns.Sql.Mails.Length;

            _standIns.StartAlertManager();
            var jobs = AlertManager.get().JobAlertManager;
            // The result must be non-null and exactly one mail must follow; its subject names the
            // job as StorageExplorer_ plus the configuration job's base name, followed by " on ".
            Assert.NotNull(jobs.DoJobFailed(JobType.CONFIG));
            var mail = File.ReadAllText(_standIns.Sql.Mails.Skip(before).Single());
            Assert.Contains("To: jobs@mail.example\r\n", mail);
            Assert.Contains("Storage Explorer Job Alert : The job StorageExplorer_" + DatabaseStrings.JOB_CONFIG_BASENAME + " on ", mail);
            Assert.Contains(": failed\r\n", mail);

            Assert.NotNull(jobs.ClearJobFailed(JobType.CONFIG));
            // After clearing, no alert of the job configuration may still be active in the alert
            // history.
            Assert.Empty(AlertManager.get().UsingSQLConnection(conn => AlertHistoryItem.CurrentActiveAlerts(conn, configuration.AlertConfigurationItem)));
        }
    }
}
