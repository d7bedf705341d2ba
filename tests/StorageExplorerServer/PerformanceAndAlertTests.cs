/*
 * Tests performance collection and the alert cmdlets against a database that PerformanceFixture
 * fills with one storage device, controller, volume group, volume, host volume, host database and
 * database file row. Some tests run cmdlets as separate processes through Run and check the exit
 * code and printed output. Others build SDPerfScript in-process with a TextRuntime, so its verbose
 * text can serve as an assertion message. Volume tests collect twice, compare stored counters with
 * their deltas, then reset the array's counters and collect again. Alert tests start AlertManager
 * on the fixture's server, store settings, run cmdlets and read only the mail files that appear
 * after a recorded count.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Threading;
using Alerting.Alerting;
using GeneralStorageAccess.Process;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Storage.Tests.Arrays;
using StorageExplorerServer;
using StorageExplorerServer.Types;
using StorageExplorerServer.Types.Statistics;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using Xunit;

namespace Storage.Tests.StorageExplorerServer
{
    /// <summary>The collection fixture with the configuration rows the test writes itself: the Finance array, its controllers,
    /// volume group Data and its volume SQLData, on which host database 7 ("Sales") has its file.</summary>
    public sealed class PerformanceFixture : IDisposable
    {
        /// <summary>
        /// Owns the server and arrays the tests use; this fixture's Dispose passes teardown on to
        /// it.
        /// </summary>
        public readonly CollectionFixture Collection = new CollectionFixture();

        public PerformanceFixture()
        {
            using (var connection = Collection.Server.Connect("StorageExplorer"))
            {
                connection.Open();
                // The literal 1 keys match the first identity values only while these tables start
                // empty, and @@IDENTITY takes the latest identity generated by the earlier inserts
                // of this same batch.
                var rows = new SqlCommand("INSERT INTO Storage_Device (Volume_Group_WWN, Volume_Group_Label) VALUES (N'600A0B800026C8A2000000004E5F1A10', N'Finance'); "
                    + "INSERT INTO Controller (Storage_Device_ID, Controller_IP1, Controller_IP2) VALUES (1, @ip1, @ip2); "
                    + "INSERT INTO Volume_Group (World_Wide_Name, Volume_Group_Label) VALUES (N'600A0B800026C8A2000000000000A001', N'Data'); "
                    + "INSERT INTO Volume (World_Wide_Name, Volume_Label, Volume_Group_ID, Controller_ID) VALUES (@volume, N'SQLData', 1, 1); "
                    + "INSERT INTO Host_Volume (Host_Volume_Label, Host_Mount_Point, Volume_WWN) VALUES (N'SQLData', N'E:', @volume); "
                    + "INSERT INTO Host_Database (Database_ID, Database_Name) VALUES (7, N'Sales'); "
                    + "INSERT INTO HostDbmsfile (Database_ID_TFR, Physical_Name, Host_Volume_ID) VALUES (@@IDENTITY, N'E:\\Sales.mdf', 1)", connection);
                // Both controller addresses of the first array are stored as strings, one per
                // controller column.
                rows.Parameters.AddWithValue("@ip1", Collection.Arrays.Addresses[0].ToString());
                rows.Parameters.AddWithValue("@ip2", Collection.Arrays.Addresses[1].ToString());
                // The volume's WWN comes from CollectionFixture.SQLDataWWN, so the collectors'
                // lookups and the expected license message use the same value.
                rows.Parameters.AddWithValue("@volume", CollectionFixture.SQLDataWWN);
                rows.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            Collection.Dispose();
        }
    }

    /// <summary>Performance collection (Get-SDPerfScript) and the alert cmdlets.</summary>
    public class PerformanceAndAlertTests : IClassFixture<PerformanceFixture>
    {
        private readonly CollectionFixture _fixture;

        public PerformanceAndAlertTests(PerformanceFixture fixture)
        {
            _fixture = fixture.Collection;
        }

        /// <summary>
        /// Begins with a space so it can be appended straight after a cmdlet name, and the quotes
        /// keep the instance name as one argument.
        /// </summary>
        private string Instance => " -SQLInstanceName \"" + _fixture.Instance + "\"";

        /// <summary>
        /// The table name is concatenated into the SQL, so only fixed table names from these tests
        /// are passed in.
        /// </summary>
        private int Count(string table) => Convert.ToInt32(_fixture.Scalar("StorageExplorer", "SELECT COUNT(*) FROM " + table));

        /// <summary>The alert manager on this fixture's server, as each process of the jobs makes it once.</summary>
        private void StartAlertManager()
        {
            // Later calls to AlertManager.get() use this manager, so it must be started before
            // alert settings are stored or read.
            AlertManager.ReInitialize(new Server(new ServerConnection(_fixture.Server.Connect("StorageExplorer"))));
        }

        /// <summary>Keeps the verbose text, to show with a failed assertion.</summary>
        private class TextRuntime : ICommandRuntime
        {
            public void WriteObject(object sendToPipeline) { }
            public void WriteObject(object sendToPipeline, bool enumerateCollection) { }
            public void WriteError(ErrorRecord errorRecord) { }
            public void WriteWarning(string text) { }
            /// <summary>
            /// Collects each verbose line, and the tests pass it as the message of a failed
            /// assertion.
            /// </summary>
            public readonly StringWriter Text = new StringWriter();
            public void WriteVerbose(string text) { Text.WriteLine(text); }
            /// <summary>
            /// Rethrows the record's exception, so a terminating error fails the test instead of
            /// being swallowed.
            /// </summary>
            public void ThrowTerminatingError(ErrorRecord errorRecord) { throw errorRecord.Exception; }
            /// <summary>
            /// Approving every request lets each action guarded by ShouldProcess run without a
            /// prompt.
            /// </summary>
            public bool ShouldProcess(string target, string action) { return true; }
        }

        [Fact]
        public void PerformanceScriptReportsTheVolumeUnlicensedAndInsertsNothing()
        {
            // The printed output serves both as the failure message here and as the text searched
            // by the next assertion.
            Assert.True(0 == _fixture.Run("Get-SDPerfScript" + Instance + " -Verbose", out string output), output);
            Assert.Contains("It appears that this " + CollectionFixture.SQLDataWWN + " volume is in a storage array for which you do not have a valid license.", output);
            // Row counts are never negative, so a sum of zero shows that all three tables are
            // empty.
            Assert.Equal(0, Count("Volume_Stats") + Count("Drive_Stats") + Count("License"));
        }

        [Fact]
        public void TwoCollectionsBehindTheCheckStorePositiveDeltasAndAResetStartsAfresh()
        {
            var runtime = new TextRuntime();
            var perf = new SDPerfScript { SQLInstanceName = _fixture.Instance, CommandRuntime = runtime };
            string ip1 = _fixture.Arrays.Addresses[0].ToString();
            // Each call builds a new collector with credentials for the first controller; Single
            // throws unless exactly one volume has the SQLData WWN.
            Func<IVolume> collectVolume = () => new VolumeCollector(ArrayProcessing.GetCredList(ip1, null)) { WorldWideName = new WWN(CollectionFixture.SQLDataWWN) }.FindItems().Single();
            Action collect = () =>
            {
                var volume = collectVolume();
                using (var connection = _fixture.Server.Connect("StorageExplorer"))
                {
                    connection.Open();
                    // Raw counters are first adjusted against what is already stored, then turned
                    // into calculated statistics; the insert's positive return is taken to mean a
                    // row was stored.
                    var calculated = perf.CalculateVolumeStatistics(perf.GetAdjustedVolumeStats(connection, volume), volume);
                    Assert.True(InsertPerfData.ProcessVolumeStatistics(DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff"), connection, volume.Statistics, calculated,
                        volume.PerformanceStatistics, volume.WWN.ToString(), perf) > 0, runtime.Text.ToString());
                }
            };
            // Returns the row that lies a given number of IDs below the newest one, which assumes
            // the IDs are consecutive; for example, with a newest ID of 12, back = 1 reads row 11.
            Func<int, decimal> readOps = back => Convert.ToDecimal(_fixture.Scalar("StorageExplorer", "SELECT READ_OPS FROM Volume_Stats WHERE Volume_Stats_ID = (SELECT MAX(Volume_Stats_ID) FROM Volume_Stats) - " + back));
            Func<decimal> readOpsDelta = () => Convert.ToDecimal(_fixture.Scalar("StorageExplorer", "SELECT TOP 1 READ_OPS_DELTA FROM Volume_Stats ORDER BY Volume_Stats_ID DESC"));
            collect();
            // The pause puts time between the two samples, so the second one can show a higher
            // read count and a positive delta.
            Thread.Sleep(2000);
            collect();
            Assert.True(readOpsDelta() > 0);
            // The delta is the difference between the last two raw counts; for example, 150 and
            // then 100 gives 50.
            Assert.Equal(readOps(0) - readOps(1), readOpsDelta());

            var client = ArrayStandIn.Client(_fixture.Arrays.Addresses[0]);
            ArrayStandIn.Authenticate(client, "secret");
            // The reset must report 1 before the third collection is compared with the stored
            // rows.
            Assert.Equal(1, client.resetCumulativeStatistics().getValue());
            collect();
            Assert.True(readOps(0) < readOps(1));
            // After a reset the delta is the new raw count itself, not a negative difference; for
            // example, a previous 150 and a current 20 give a delta of 20, not -130.
            Assert.Equal(readOps(0), readOpsDelta());
        }

        [Fact]
        public void ControllerReadTimeCountsEveryReadAndEachStoredSampleGetsItsOwnId()
        {
            var raw = new ServerTypes.StatsRawData(true) { readops = 4, readtimetotal = (ulong)TimeSpan.FromMilliseconds(8).Ticks, readhitops = 1, readhittimetotal = (ulong)TimeSpan.FromMilliseconds(1).Ticks };
            // Four reads taking 8 ms in total give 8 / 4 = 2 ms; the cache hit (1 op, 1 ms) is not
            // taken out, which would have given 7 / 3 ≈ 2.33.
            Assert.Equal(2f, new CalculatedControllerStatistics(TimeSpan.FromSeconds(60), raw).ReadResponseTime);

            var perf = new SDPerfScript { SQLInstanceName = _fixture.Instance, CommandRuntime = new TextRuntime() };
            using (var connection = _fixture.Server.Connect("StorageExplorer"))
            {
                connection.Open();
                var insert = new InsertPerformanceData(connection, perf);
                foreach (var wwn in new[] { "600A0B800026C8A2000000000000C001", "600A0B800026C8A2000000000000C002" })
                {
                    // Each call returns the ID of the row it inserted, so finding each WWN under
                    // its own ID shows that the two IDs differ.
                    int id = insert.ProcessControllerStatistics(DateTime.Now, DateTime.Now, new ServerTypes.StatsData(), wwn);
                    Assert.Equal(wwn, _fixture.Scalar("StorageExplorer", "SELECT World_Wide_Name FROM Controller_Stats WHERE Controller_Stats_ID = " + id));
                }
            }
        }

        [Fact]
        public void AlertScriptMailsTheFinanceArraysFailedDrive()
        {
            {
                StartAlertManager();
                var configuration = new NonOptimalAlertConfiguration(7);
                configuration.UpdateEmailAddress("dba@mail.example");
                configuration.UpdateEmailAlerting(true);
                // The settings are enabled for email and made sure to exist on the server, then
                // written through AlertManager's connection.
                configuration.EnsureOnServer();
                AlertManager.get().UsingSQLConnection(conn => configuration.StoreAlertConfigurations(conn));
            }
            // Recording the mail count first lets Skip(before) look only at messages sent during
            // this test.
            int before = _fixture.Server.Mails.Length;
            Assert.True(0 == _fixture.Run("Get-SDAlertScript" + Instance, out string output), output);
            Assert.Contains("ObjectName", output);
            // Each new mail file is read whole, and one must have the exact recipient header line
            // and the offline drive text.
            Assert.Contains(_fixture.Server.Mails.Skip(before).Select(File.ReadAllText), m => m.Contains("To: dba@mail.example\r\n") && m.Contains("Drive Tray 99, Slot 9 is Offline"));
        }

        [Fact]
        public void ConfigurationJobWhoseStepFailsMailsTheJobFailureAlert()
        {
            StartAlertManager();
            // Sets up failure alerts by email for CONFIG jobs before the job is broken and run.
            Assert.True(0 == _fixture.Run("Get-SDJobAlertConfig" + Instance + " -JobType CONFIG -EmailAddress jobs@mail.example -JobFailAlerts", out string output), output);
            int before = _fixture.Server.Mails.Length;
            using (var msdb = _fixture.Server.Connect("msdb"))
            {
                msdb.Open();
                // Replacing step 1 with a command that has an unknown parameter makes the job's
                // step fail.
                new SqlCommand("UPDATE sysjobsteps SET command = N'Get-SDConfigScript -NoSuchParameter' WHERE step_id = 1 AND job_id = "
                    + "(SELECT job_id FROM sysjobs WHERE name = N'vintage_SE_Configure')", msdb).ExecuteNonQuery();
                new SqlCommand("EXEC sp_start_job @job_name = N'vintage_SE_Configure'", msdb).ExecuteNonQuery();
                // The history row with step_id 0 holds the outcome of the whole job; SQL Server
                // Agent writes run_status 0 for a failed job.
                const string outcome = "SELECT h.run_status FROM sysjobhistory h JOIN sysjobs j ON j.job_id = h.job_id WHERE j.name = N'vintage_SE_Configure' AND h.step_id = 0";
                object status = null;
                // Polls every 500 ms, up to 240 times (about two minutes), until the job's outcome
                // row appears.
                for (int i = 0; i < 240 && status == null; i++)
                {
                    Thread.Sleep(500);
                    status = new SqlCommand(outcome, msdb).ExecuteScalar();
                }
                Assert.Equal(0, Convert.ToInt32(status));
            }
            // Single requires exactly one new mail, the job failure alert.
            var mail = File.ReadAllText(_fixture.Server.Mails.Skip(before).Single());
            Assert.Contains("To: jobs@mail.example\r\n", mail);
            Assert.Contains(": failed\r\n", mail);

            // Clearing the failure alert and running the timeout check must both exit with 0.
            Assert.Equal(0, _fixture.Run("Get-SDJobFailAlert" + Instance + " -JobType CONFIG -Clear", out output));
            Assert.Equal(0, _fixture.Run("Get-SDJobTimeoutAlert" + Instance + " -JobType CONFIG", out output));
        }
    }
}
