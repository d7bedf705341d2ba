/*
 * Tests the configuration collection against a SQL Server instance from StandIn and storage arrays
 * from ArrayStandIn, which xUnit shares across every test in CollectionTests through the class
 * fixture. The fixture first rewrites the sample busscan result to use the arrays' addresses and
 * adds a device with no partition. It then writes the registry values the snap-in reads, drops any
 * leftover StorageExplorer database and installs a fresh one with Get-SDStorageExplorerConfig. The
 * tests run the configuration job through SQL Agent and read Get-SDConfigScript's verbose merge
 * output. They also call the device, controller, volume group, volume and drive processors
 * directly in two passes to check that the second pass returns the same row ids.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using GeneralStorageAccess.Process;
using Microsoft.Win32;
using Storage.Terms.Resources;
using Storage.Tests.Arrays;
using Storage.Tests.SqlServer;
using StorageExplorerServer;
using StorageExplorerServer.ArrayProcessors;
using StorageTypeLibrary.Units;
using Utilities.Database;
using Xunit;

namespace Storage.Tests.StorageExplorerServer
{
    /// <summary>The SQL Server stand-in whose databases' data files lie on E: (volume SQLData of the WMI stand-in) and log files on
    /// C: (no array volume), the array stand-in, the busscan sample on the stand-in arrays' addresses with one more device
    /// (PHYSICALDRIVE6) that has no partition, and the StorageExplorer database installed by the snap-in.</summary>
    public sealed class CollectionFixture : IDisposable
    {
        /// <summary>
        /// Data files go under E:, which has an array volume, and log files under C:, which has
        /// none; the merge test relies on this split.
        /// </summary>
        public readonly StandIn Server = new StandIn(StandIn.RandomAddressSettings(), @"DataFilePath=E:\SQLData\", @"LogFilePath=C:\SQLLog\");
        public readonly ArrayStandIn Arrays = new ArrayStandIn();
        /// <summary>
        /// The folder name is unique per fixture and ends in a separator, so later code can append
        /// "busscan.out" directly.
        /// </summary>
        public readonly string InstallFolder = Path.Combine(Path.GetTempPath(), "se-collect-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        /// <summary>
        /// This is the WWN of the SQLData volume; the merge assertion and the processor test both
        /// use it, the latter to look the volume up.
        /// </summary>
        public const string SQLDataWWN = "600A0B800026C8A200000B0100000001";

        public CollectionFixture()
        {
            Directory.CreateDirectory(InstallFolder);
            string busscan = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "busscan.out"));
            for (int i = 0; i < 4; i++)
                busscan = busscan.Replace("127.0.0." + (i + 2) + ":", Arrays.Addresses[i] + ":");
            // The extra line puts PHYSICALDRIVE6 on the first array with a Backup volume but no
            // host partition, so the merge has to leave it out.
            File.WriteAllText(InstallFolder + "busscan.out", busscan
                + @"\\.\PHYSICALDRIVE6:RDAC:Disk:SAS:" + Arrays.Addresses[0] + ":0:600A0B800026C8A200000B0100000003:6:600A0B800026C8A2000000004E5F1A10:08140300:Backup" + "\n");
            // These values are written before the install so the cmdlet can find the database name
            // and the folder holding busscan.out.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\ZENMETIX\SSMS_StorageExplorer_AddIn", "DatabaseName", "StorageExplorer");
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\ZENMETIX\SSMS_StorageExplorer_AddIn", "Install_Path", InstallFolder);
            // Any database left over from an earlier run is dropped first, because a second
            // install fails with "already exists".
            using (var master = Server.Connect("master")) SQLUtilities.RunNonQuery(master, "DROP DATABASE StorageExplorer");
            // Pooled sessions that still point at the dropped database are discarded before the
            // install connects.
            SqlConnection.ClearAllPools();
            // If the install does not return exit code 0, the fixture constructor throws and every
            // test in this class fails.
            Assert.Equal(0, Run("Get-SDStorageExplorerConfig -SQLInstanceName \"" + Instance + "\" -Install -DBDirectory /tmp -LogDirectory /tmp", out string output));
        }

        /// <summary>
        /// The instance is given in "address,port" form, which SqlClient reads as a TCP endpoint;
        /// the cmdlet lines quote it.
        /// </summary>
        public string Instance => Server.Address + "," + Server.Port;

        /// <summary>
        /// This reuses the shell runner from StorageExplorerServerTests, so both fixtures load the
        /// snap-in the same way.
        /// </summary>
        public int Run(string line, out string output) => StorageExplorerServerTests.Run(line, out output);

        /// <summary>
        /// Returns the first column of the first row, opening a new connection for each call.
        /// </summary>
        public object Scalar(string database, string sql)
        {
            using (var connection = Server.Connect(database)) return SQLUtilities.GetFirstRow(sql, connection)[0];
        }

        public void Dispose()
        {
            Arrays.Dispose();
            Server.Dispose();
            Directory.Delete(InstallFolder, true);
        }
    }

    /// <summary>The configuration collection (Get-SDConfigScript) and the writing behind its licence check.</summary>
    public class CollectionTests : IClassFixture<CollectionFixture>
    {
        private readonly CollectionFixture _fixture;

        public CollectionTests(CollectionFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void ConfigurationJobRunByAgentStopsAtTheLicenceCheckAndRecordsFalse()
        {
            using (var msdb = _fixture.Server.Connect("msdb"))
            {
                msdb.Open();
                // sp_start_job only starts the job, so the test has to poll the job history for
                // the step's result.
                new SqlCommand("EXEC sp_start_job @job_name = N'vintage_SE_Configure'", msdb).ExecuteNonQuery();
                const string step = "SELECT h.message FROM sysjobhistory h JOIN sysjobs j ON j.job_id = h.job_id WHERE j.name = N'vintage_SE_Configure' AND h.step_id = 1";
                object message = null;
                // The loop polls every 500 ms, up to 240 times (about 120 s), and stops at the
                // first non-null message; on a timeout the message stays null and Assert.Matches
                // fails.
                for (int i = 0; i < 240 && message == null; i++)
                {
                    System.Threading.Thread.Sleep(500);
                    message = new SqlCommand(step, msdb).ExecuteScalar();
                }
                // The "False" comes from the licence check, and exit code 0 shows the step itself
                // did not fail.
                Assert.Matches(@"Executed as user: \S+\. False  Process Exit Code 0\.", (string)message);
            }
            // The licence check must not have written a License row.
            Assert.Equal(0, Convert.ToInt32(_fixture.Scalar("StorageExplorer", "SELECT COUNT(*) FROM License")));
        }

        [Fact]
        public void MergeKeepsOnlyArrayVolumesWithAMountPointAndDatabaseFiles()
        {
            // Only -Verbose output contains the merged data section read below.
            Assert.Equal(0, _fixture.Run("Get-SDConfigScript -SQLInstanceName \"" + _fixture.Instance + "\" -Verbose", out string output));
            // The merged section is cut out between its two verbose markers; if either marker is
            // missing, IndexOf returns -1 and Substring throws.
            string merged = output.Substring(output.IndexOf("VERBOSE: Merged Data:"));
            merged = merged.Substring(0, merged.IndexOf("VERBOSE: Processing the configuration data."));
            // The SQLData volume on PHYSICALDRIVE1 stays in the result because master's data file
            // lies on E:.
            Assert.Contains(@"\\.\PHYSICALDRIVE1 DevLun:1 LunId:0 Vol:SQLData " + CollectionFixture.SQLDataWWN, merged);
            Assert.Contains(@"|master|master|E:\SQLData\master.mdf", merged);
            // Log files on C: have no array volume, so neither they nor the SQLLog volume should
            // appear.
            Assert.DoesNotContain(@"C:\SQLLog\", merged);
            Assert.DoesNotContain("PHYSICALDRIVE6", merged);
            Assert.DoesNotContain("Vol:SQLLog", merged);
            Assert.Contains("which has no valid license", output);
            Assert.EndsWith("False\nVERBOSE: SDConfigScript()  *End* Passed-in Instance Name: " + _fixture.Instance + "\n", output);
        }

        [Fact]
        public void ProcessorsInsertTheFinanceArraysRowsOnceAndThenUpdateThem()
        {
            string ip1 = _fixture.Arrays.Addresses[0].ToString(), ip2 = _fixture.Arrays.Addresses[1].ToString();
            // The first array's credentials are used to collect the one volume with the SQLData
            // WWN; Single throws if there are none or several.
            var volume = new VolumeCollector(ArrayProcessing.GetCredList(ip1, null)) { WorldWideName = new WWN(CollectionFixture.SQLDataWWN) }.FindItems().Single();
            using (var connection = _fixture.Server.Connect("StorageExplorer"))
            {
                connection.Open();
                // A device row already exists with the system's WWN and a stale label, so the
                // first pass has to reuse and relabel it; the label check and the count of 1
                // confirm this.
                var device = new SqlCommand("INSERT INTO Storage_Device (Volume_Group_WWN, Volume_Group_Label) VALUES (@wwn, N'Old label')", connection);
                device.Parameters.AddWithValue("@wwn", volume.StorageSystem.WWN.ToString());
                device.ExecuteNonQuery();
                // One pass runs the processors from parent to child: the device id goes to the
                // controller, the group and controller ids go to the volume, and the group id goes
                // to each drive.
                Func<int[]> pass = () =>
                {
                    int deviceId = new StorageArrayProcessor(new StorageObjectDBInterface(connection, DatabaseStrings.TABLE_STORAGEDEVICE), volume.StorageSystem)
                        .ProcessStorageDevice(ip1, "0x0", 0, 1);
                    int controllerId = InsertConfigData.ProcessController(connection, ip1, ip2, deviceId);
                    int groupId = new VolumeGroupProcessor(new StorageObjectDBInterface(connection, DatabaseStrings.TABLE_VOLGRP), volume.ParentStoragePool).ProcessVolumeGroup();
                    int volumeId = new VolumeProcessor(new StorageObjectDBInterface(connection, DatabaseStrings.TABLE_VOLUME), volume).ProcessVolume(groupId, controllerId);
                    // Select is lazy; the drives are processed only when ToArray runs on the next
                    // line, still inside the pass.
                    var driveIds = volume.ParentStoragePool.DiskDrives.Select(d => new DriveProcessor(new StorageObjectDBInterface(connection, DatabaseStrings.TABLE_DRIVE), d)
                        .ProcessDrive(groupId, 1));
                    return new[] { deviceId, controllerId, groupId, volumeId }.Concat(driveIds).ToArray();
                };
                int[] first = pass();
                Assert.All(first, id => Assert.True(id > 0));
                Assert.Equal("Finance", _fixture.Scalar("StorageExplorer", "SELECT Volume_Group_Label FROM Storage_Device"));
                // The second pass must return the same ids in the same order, which shows it
                // matched the existing rows instead of adding new ones.
                Assert.Equal(first, pass());
                // There should be one row in each table except Drive, which has one row per disk
                // drive in the pool.
                Assert.Equal(new long[] { 1, 1, 1, 1, volume.ParentStoragePool.DiskDrives.Count }, new[] { "Storage_Device", "Controller", "Volume_Group", "Volume", "Drive" }
                    .Select(t => Convert.ToInt64(_fixture.Scalar("StorageExplorer", "SELECT COUNT(*) FROM " + t))));
                Assert.Equal("SQLData", _fixture.Scalar("StorageExplorer", "SELECT Volume_Label FROM Volume"));
            }
        }
    }
}
