/*
 * Runs the snap-in's cmdlets through Shell from Stubs.PowerShell against a SQL Server instance
 * from StandIn, starting with no StorageExplorer database. The fixture copies the sample busscan
 * result into a fresh install folder, writes the registry values and drops any leftover database.
 * Every test that installs calls UnInstall in a finally block, because all tests share the one
 * fixture and the uninstall and missing-database tests need the database to be absent. The static
 * Run method is also used by CollectionFixture.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Storage.Tests.SqlServer;
using Storage.Terms.Resources;
using StorageExplorerServer;
using Stubs.PowerShell;
using Utilities.Database;
using Xunit;

namespace Storage.Tests.StorageExplorerServer
{
    /// <summary>The SQL Server stand-in without the StorageExplorer database, and the install settings (registry) of
    /// the snap-in: the database's name and an install folder holding the sample busscan result.</summary>
    public sealed class ServerFixture : IDisposable
    {
        public readonly StandIn Server = new StandIn();
        public readonly string InstallFolder = Path.Combine(Path.GetTempPath(), "se-install-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        private const string Key = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\ZENMETIX\SSMS_StorageExplorer_AddIn";

        public ServerFixture()
        {
            Directory.CreateDirectory(InstallFolder);
            // The file is copied unchanged, so the busscan devices keep the 127.0.0.x addresses of
            // the sample, as the OEM device test expects.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "busscan.out"), InstallFolder + "busscan.out");
            Registry.SetValue(Key, "DatabaseName", "StorageExplorer");
            Registry.SetValue(Key, "Install_Path", InstallFolder);
            using (var master = Server.Connect("master")) SQLUtilities.RunNonQuery(master, "DROP DATABASE StorageExplorer");
            SqlConnection.ClearAllPools();
        }

        public string Instance => Server.Address + "," + Server.Port;

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(InstallFolder, true);
        }
    }

    /// <summary>The snap-in's cmdlets through the PowerShell host stand-in, against the SQL Server stand-in.</summary>
    public class StorageExplorerServerTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture _fixture;

        public StorageExplorerServerTests(ServerFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Each call builds a new shell with one StringWriter for both streams, so normal and error
        /// output end up interleaved in one string. Removing "\r" lets the assertions match "\n"
        /// only.
        /// </summary>
        internal static int Run(string line, out string output)
        {
            var text = new StringWriter();
            var shell = new Shell(text, text);
            shell.AddSnapIn(typeof(StorageExplorerServerSnapIn).Assembly);
            int exitCode = shell.Run(line);
            output = text.ToString().Replace("\r", "");
            return exitCode;
        }

        /// <summary>
        /// Builds a Get-SDStorageExplorerConfig line for the fixture's quoted instance, followed by
        /// the given switches.
        /// </summary>
        private int Config(string switches, out string output) =>
            Run(string.Format("Get-SDStorageExplorerConfig -SQLInstanceName \"{0}\" {1}", _fixture.Instance, switches), out output);

        /// <summary>
        /// Returns null when the query finds no rows; the uninstall test relies on this.
        /// </summary>
        private object Scalar(string database, string sql)
        {
            using (var connection = _fixture.Server.Connect(database))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        private void Install()
        {
            // The cmdlet output is passed as the assertion message, so a failed install shows why.
            Assert.True(0 == Config("-Install -DBDirectory /tmp -LogDirectory /tmp", out string output), output);
        }

        /// <summary>Also ends the pooled sessions, as the stand-in's sessions keep the dropped database's file open.</summary>
        private void UnInstall()
        {
            Assert.True(0 == Config("-UnInstall -DeleteFiles", out string output), output);
            SqlConnection.ClearAllPools();
        }

        [Fact]
        public void InstallCreatesTheDatabaseItsSchemaAndTheJobsThenUnInstallRemovesThem()
        {
            Install();
            try
            {
                // A fresh install holds schema version 1.26, an empty tvolume table and three
                // vintage_SE_ jobs.
                Assert.Equal("1.26", Scalar("StorageExplorer", DatabaseStrings.QUERY_STRGEEXPLORER_SCHEMA_VERSION));
                Assert.Equal(0, Convert.ToInt32(Scalar("StorageExplorer", "SELECT COUNT(*) FROM tvolume")));
                Assert.Equal(3, Convert.ToInt32(Scalar("msdb", "SELECT COUNT(*) FROM sysjobs WHERE name LIKE N'vintage_SE_%'")));
                Assert.Equal("Get-SDPerfScript -SQLInstanceName \"" + _fixture.Instance + "\"",
                    Scalar("msdb", "SELECT s.command FROM sysjobsteps s JOIN sysjobs j ON j.job_id = s.job_id WHERE j.name = N'vintage_SE_Performance'"));
            }
            finally
            {
                UnInstall();
            }
            // After the uninstall, sys.databases no longer lists the database and msdb has no
            // vintage_SE_ jobs left.
            Assert.Null(Scalar("master", "SELECT name FROM sys.databases WHERE name = N'StorageExplorer'"));
            Assert.Equal(0, Convert.ToInt32(Scalar("msdb", "SELECT COUNT(*) FROM sysjobs WHERE name LIKE N'vintage_SE_%'")));
        }

        [Fact]
        public void PerformanceJobStartedWithSpStartJobRunsItsStepAndRecordsTheOutcome()
        {
            Install();
            try
            {
                using (var msdb = _fixture.Server.Connect("msdb"))
                {
                    msdb.Open();
                    // This starts the performance job, then polls up to 120 times every 500 ms for
                    // the job outcome row, which has step_id 0.
                    SQLUtilities.RunNonQuery(msdb, DatabaseStrings.SQL_RUN_PERF_JOBNAME);
                    const string outcome = "SELECT h.run_status FROM sysjobhistory h JOIN sysjobs j ON j.job_id = h.job_id WHERE j.name = N'vintage_SE_Performance' AND h.step_id = 0";
                    object status = null;
                    for (int i = 0; i < 120 && status == null; i++)
                    {
                        System.Threading.Thread.Sleep(500);
                        status = new SqlCommand(outcome, msdb).ExecuteScalar();
                    }
                    string step = (string)new SqlCommand("SELECT h.message FROM sysjobhistory h JOIN sysjobs j ON j.job_id = h.job_id WHERE j.name = N'vintage_SE_Performance' AND h.step_id = 1", msdb).ExecuteScalar();
                    // In sysjobhistory a run_status of 1 means the job succeeded; step 1's message
                    // is shown if it did not.
                    Assert.True(1 == Convert.ToInt32(status), step);
                    Assert.Contains("Process Exit Code 0", step);
                }
            }
            finally
            {
                UnInstall();
            }
        }

        [Fact]
        public void RemoveJobsThenCreateJobsLeaveTheDatabaseAndRemakeTheJobs()
        {
            Install();
            try
            {
                const string jobs = "SELECT COUNT(*) FROM sysjobs WHERE name LIKE N'vintage_SE_%'";
                // Removing and then recreating the jobs must restore all three and leave the
                // database's schema version unchanged.
                Assert.True(0 == Config("-RemoveJobs", out string output), output);
                Assert.Equal(0, Convert.ToInt32(Scalar("msdb", jobs)));
                Assert.True(0 == Config("-CreateJobs", out output), output);
                Assert.Equal(3, Convert.ToInt32(Scalar("msdb", jobs)));
                Assert.Equal("1.26", Scalar("StorageExplorer", DatabaseStrings.QUERY_STRGEEXPLORER_SCHEMA_VERSION));
            }
            finally
            {
                UnInstall();
            }
        }

        [Fact]
        public void SecondInstallFailsBecauseTheDatabaseExists()
        {
            Install();
            try
            {
                // A second install returns exit code 1 and passes on SQL Server's error for the
                // existing database.
                Assert.True(1 == Config("-Install -DBDirectory /tmp -LogDirectory /tmp", out string output), output);
                Assert.Contains("Database 'StorageExplorer' already exists", output);
            }
            finally
            {
                UnInstall();
            }
        }

        [Fact]
        public void UnInstallWithNothingInstalledFailsOnTheMissingDatabase()
        {
            // This depends on no database existing, which the fixture's drop and the other tests'
            // finally blocks ensure.
            Assert.True(1 == Config("-UnInstall -DeleteFiles", out string output), output);
            Assert.Contains("Cannot drop the database 'StorageExplorer'", output);
        }

        [Fact]
        public void UnknownInstanceStopsTheCommandWithItsConnectionError()
        {
            Assert.True(1 == Run("Get-SDStorageExplorerConfig -SQLInstanceName \"127.0.0.1,1\" -RemoveJobs", out string output), output);
            Assert.StartsWith("Get-SDStorageExplorerConfig : ", output);
        }

        [Fact]
        public void QueriesPrintTheInstancesDatabaseFiles()
        {
            Install();
            try
            {
                string instance = " -SQLInstanceName \"" + _fixture.Instance + "\"";
                Assert.True(0 == Run("Get-QueryDatabase" + instance, out string output), output);
                Assert.Matches(@"\|\d+\|StorageExplorer\|StorageExplorer\|", output);
                Assert.True(0 == Run("Get-SDDatabaseFiles" + instance, out output), output);
                Assert.Contains("LogicalDBName  : StorageExplorer", output);
                Assert.True(0 == Run("Get-SDDatabaseFilenames" + instance, out output), output);
                Assert.Matches(@"\|msdb\|msdb_log\|", output);
            }
            finally
            {
                UnInstall();
            }
        }

        [Fact]
        public void ListPrintsTheLocalInstancesThatWmiNames()
        {
            Assert.True(0 == Config("-List", out string output), output);
            // The expected instance name is the Address setting in the config file of
            // SqlServer.exe next to the tests.
            var standIn = ConfigurationManager.OpenExeConfiguration(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe"));
            Assert.Matches(@"\nName +: " + Regex.Escape(standIn.AppSettings.Settings["Address"].Value), output);
        }

        [Fact]
        public void WmiDataPrintsTheHostsPartitions()
        {
            Assert.True(0 == Run("Get-SDWmiData", out string output), output);
            // Disk 1 should show a partition mounted as E: with the volume label SQLData.
            Assert.Matches(@"PhysDevNum +: 1\nDriveLetter +: E:\nVolumeLabel +: SQLData", output);
        }

        [Fact]
        public void OemDevicesComeFromTheBusscanResult()
        {
            // The OEM device list is read from busscan.out in the install folder named in the
            // registry.
            Assert.True(0 == Run("Get-SDOemDevice", out string output), output);
            Assert.Contains("Key   : 5\nValue : PHYSICALDRIVE5 (5) SAS", output);
            Assert.Contains("SQLData", output);
            Assert.True(0 == Run("Get-SDOemDevices -Cluster", out output), output);
            Assert.Contains("Vol:SQLLog 600A0B800026C8A200000B0100000002 Sa:600A0B800026C8A2000000004E5F1A10 IP:127.0.0.3", output);
        }

        [Fact]
        public void ForgedLicenseKeyDoesNotLicenseTheArray()
        {
            // The key bytes are the safe ID's text with a suffix, padded with 256 zero bytes, and
            // they are stored as hex.
            const string safeId = "600A0B800026C8A2000000004E5F1A10";
            var forged = System.Text.Encoding.UTF8.GetBytes(safeId + ":365");
            Array.Resize(ref forged, forged.Length + 256);
            Install();
            try
            {
                using (var connection = _fixture.Server.Connect("StorageExplorer"))
                using (var insert = new SqlCommand("INSERT INTO License (License_Key_ID, Safe_ID, License_Key) VALUES (1, @safe, @key)", connection))
                {
                    connection.Open();
                    insert.Parameters.AddWithValue("@safe", safeId);
                    insert.Parameters.AddWithValue("@key", Utility.GeneralUtilities.ConvertToHexString(forged));
                    insert.ExecuteNonQuery();
                    // The key row is found by its safe ID, yet IsLicensed still returns false for
                    // that safe ID and for a different one.
                    Assert.Equal(1, Licensing.LicenseProcessing.GetLicenseKeyIdFromDB(connection, safeId));
                    Assert.False(Licensing.LicenseProcessing.IsLicensed(connection, safeId, safeId, "127.0.0.2"));
                    Assert.False(Licensing.LicenseProcessing.IsLicensed(connection, safeId, "600A0B800026C8A2000000004E5F1A20", "127.0.0.4"));
                }
            }
            finally
            {
                UnInstall();
            }
        }

        [Fact]
        public void EncryptedTimestampReadsBackOnlyWithItsKey()
        {
            // A fixed UTC time must read back unchanged with the same key; with another key
            // GetExpirationTime must throw some exception.
            var time = new DateTime(2030, 5, 17, 8, 30, 0, DateTimeKind.Utc);
            byte[] encrypted = Licensing.LicenseProcessing.GenerateEncryptedTimestamp(Licensing.LicenseProcessing.FormatTime(time), "array-1");
            Assert.Equal(time, Licensing.LicenseProcessing.GetExpirationTime(encrypted, "array-1"));
            Assert.ThrowsAny<Exception>(() => Licensing.LicenseProcessing.GetExpirationTime(encrypted, "array-2"));
        }
    }
}
