using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GeneralStorageAccess.Database;
using Storage.Terms.Resources;
using Utilities.Database;
using Xunit;

namespace Storage.Tests.SqlServer
{
    /// <summary>The SQL Server stand-in as a child mono process on a random loopback address, with a free port and
    /// instance SEINST; NTLM users for both sides in files; mails in a folder of its own; PowerShell job steps run by the host's
    /// build output (with the snap-ins its config names); the StorageExplorer database made by SCRIPT_CREATE_DB.</summary>
    public sealed class StandIn : IDisposable
    {
        public const string Instance = "SEINST";
        public readonly string Address;
        public readonly int Port;
        public readonly string MailFolder;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        private readonly Process _process;

        /// <summary>
        /// Without arguments, each StandIn gets a random loopback address from
        /// RandomAddressSettings.
        /// </summary>
        public StandIn() : this(RandomAddressSettings())
        {
        }

        /// <summary>The stand-in with the given address settings (without them, at those of its config file) and further
        /// Key=value settings.</summary>
        internal StandIn(string addressSettings, params string[] settings)
        {
            Directory.CreateDirectory(_folder);
            // The client side of NTLM reads the tester's password from this file.
            var users = Users("Secret1");
            Environment.SetEnvironmentVariable("NTLM_USER_FILE", users);
            Environment.SetEnvironmentVariable("NTLMUSER", "tester");
            MailFolder = Path.Combine(_folder, "mail");
            // The address settings go in bare, so their space-separated Key=value parts become
            // separate arguments, while each extra setting is wrapped in single quotes.
            // SqlLogins=sa:sa is the SQL login the wrong-statement test uses.
            var start = new ProcessStartInfo("mono", string.Format("SqlServer.exe {0} \"DataFolder={1}\" \"MailFolder={2}\" SqlLogins=sa:sa "
                + "PowerShellHost=../../../../stubs/PowerShell/Host/bin/Debug/net48/PowerShellHost.exe {3}", addressSettings, Path.Combine(_folder, "data"), MailFolder,
                string.Join(" ", settings.Select(v => "'" + v + "'"))))
                { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            // The child gets the same user file, so both sides hold the same password for tester.
            start.EnvironmentVariables["NTLM_USER_FILE"] = users;
            _process = Process.Start(start);
            try
            {
                // The process's first output line names its address and port. If it writes
                // nothing, the null becomes an empty string and the match fails. int.Parse of the
                // empty port group then throws, and the catch turns that into Dispose and a
                // rethrow.
                var listening = Regex.Match(_process.StandardOutput.ReadLine() ?? "", @"on ([\d.]+):(\d+)");
                Address = listening.Groups[1].Value;
                Port = int.Parse(listening.Groups[2].Value);
                // The database exists before any test runs, and the create-db test relies on a
                // second run of this script failing.
                using (var master = Connect("master")) SQLUtilities.RunNonQuery(master, DatabaseStrings.SCRIPT_CREATE_DB);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        internal static string RandomAddressSettings()
        {
            var random = new Random();
            // Random.Next excludes its upper bound, so the second and third octets range from 1 to
            // 254 and the last from 2 to 254. Port=0 leaves the port choice to the server, and the
            // real port is read back from its output.
            return string.Format("Address=127.{0}.{1}.{2} Port=0 InstanceName={3}", random.Next(1, 255), random.Next(1, 255), random.Next(2, 255), Instance);
        }

        public string Users(string password)
        {
            var path = Path.Combine(_folder, "users-" + password);
            // The file holds one line per user as domain:user:password. Its name carries the
            // password, so each password gets its own file.
            File.WriteAllText(path, "TESTDOM:tester:" + password + "\n");
            return path;
        }

        /// <summary>The mails sent so far, oldest first.</summary>
        public string[] Mails => Directory.Exists(MailFolder) ? Directory.GetFiles(MailFolder).OrderBy(f => f).ToArray() : new string[0];

        /// <summary>
        /// Returns an unopened connection. The comma in the data source, address followed by port,
        /// tells SqlClient which TCP port to use.
        /// </summary>
        public SqlConnection Connect(string database) =>
            new SqlConnection(string.Format(DatabaseStrings.DB_CONNECTION_STRING, Address + "," + Port, database));

        public void Dispose()
        {
            // Clearing the pools before the kill means no pooled connection to the ended process
            // is reused later.
            SqlConnection.ClearAllPools();
            _process.Kill();
            // Waiting for the exit means the folder is deleted only after the process has ended.
            _process.WaitForExit();
            Directory.Delete(_folder, true);
        }
    }

    public class StandInTests : IClassFixture<StandIn>
    {
        private readonly StandIn _server;

        public StandInTests(StandIn server)
        {
            _server = server;
        }

        [Fact]
        public void CreateDbScriptMadeStorageExplorerWithSimpleRecoveryAndRefusesASecondRun()
        {
            using (var master = _server.Connect("master"))
            {
                // The database must be listed, its recovery model must be SIMPLE, and its data
                // file (type 0, as opposed to the log) must be on disk.
                Assert.Contains("StorageExplorer", SQLUtilities.GetDataTable(DatabaseStrings.SQL_DATABASES, "", master).Rows.Cast<DataRow>().Select(r => r["name"]));
                Assert.Equal("SIMPLE", SQLUtilities.GetFirstRow(string.Format(DatabaseStrings.SQL_DATABASE_PROPERTIES, "StorageExplorer", "Recovery"), master)[0]);
                var files = SQLUtilities.GetDataTable(string.Format(DatabaseStrings.SQL_DATABASE_SIZE, "StorageExplorer"), master);
                Assert.True(File.Exists((string)files.Select("type = 0")[0]["physical_name"]));
                // The constructor already ran this script, so running it again must fail with
                // error number 1801.
                Assert.Equal(1801, Assert.Throws<SqlException>(() => SQLUtilities.RunNonQuery(master, DatabaseStrings.SCRIPT_CREATE_DB)).Number);
            }
        }

        [Fact]
        public void AlertHistoryRowIsCreatedUpdatedAndDeletedThroughEntityItem()
        {
            using (var database = _server.Connect("StorageExplorer"))
            {
                // A private table with an identity key starting at 1 keeps this test away from the
                // product's own tables.
                SQLUtilities.RunNonQuery(database, "CREATE TABLE ttest_history (alerts_history_id int IDENTITY(1,1) PRIMARY KEY, "
                    + "alerts_id int, object_status nvarchar(32), end_ts datetime)");
                AlertHistory first = new AlertHistory(), second = new AlertHistory();
                first.DoCreate(database);
                second.DoCreate(database);
                // Identity values go up by one per insert, so the second row's ID is the first's
                // plus one.
                Assert.Equal(first.ID + 1, second.ID);
                // Change sets the new status and marks the row for update before DoUpdate runs.
                second.Change("OPTIMAL");
                second.DoUpdate(database);
                first.DoDelete(database);
                // After the first row is deleted, only the second remains, with its changed
                // status.
                Assert.Equal(new object[] { second.ID, "OPTIMAL" }, AlertHistory.All(database).Rows.Cast<DataRow>().Single().ItemArray);
                Assert.Equal(second.ID, SQLUtilities.GetFirstRow("SELECT alerts_history_id FROM ttest_history", database)[0]);
            }
        }

        [Fact]
        public void ParametersAndColumnsKeepTheirTypes()
        {
            using (var database = _server.Connect("StorageExplorer"))
            {
                SQLUtilities.RunNonQuery(database, "CREATE TABLE ttypes (i int, b bigint, f float, s nvarchar(20), d datetime, ok bit, g uniqueidentifier)");
                // 1L << 40 is 1,099,511,627,776, beyond the int range. The datetime has whole
                // seconds, so datetime's coarse precision keeps it exact. The apostrophe travels
                // as a parameter, so it needs no quoting.
                var values = new object[] { 7, 1L << 40, 2.5, "O'Neil", new DateTime(2024, 5, 6, 7, 8, 9), true, Guid.NewGuid() };
                var insert = new SqlCommand("INSERT INTO ttypes VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", database);
                for (var i = 0; i < values.Length; i++) insert.Parameters.AddWithValue("@p" + i, values[i]);
                insert.ExecuteNonQuery();
                // Each column comes back as the CLR type it went in as, compared element by
                // element.
                Assert.Equal(values, SQLUtilities.GetFirstRow("SELECT * FROM ttypes", database).ItemArray);
            }
        }

        [Fact]
        public void JobExistsOnceSpAddJobKeptTheJob()
        {
            using (var msdb = _server.Connect("msdb"))
            {
                // The job is absent at first, sp_add_job hands back a non-empty id, and then
                // JobExists finds it.
                Assert.False(DBInterface.Get().JobExists(DatabaseStrings.JOB_UPGRADE_NAME, msdb));
                Assert.NotEqual(Guid.Empty, AddJob(msdb, DatabaseStrings.JOB_UPGRADE_NAME));
                Assert.True(DBInterface.Get().JobExists(DatabaseStrings.JOB_UPGRADE_NAME, msdb));
            }
        }

        [Fact]
        public void DeleteJobsScriptRemovesOnlyTheVintageJobs()
        {
            using (var master = _server.Connect("master"))
            {
                var names = new[] { DatabaseStrings.JOB_CONFIG_BASENAME, DatabaseStrings.JOB_PERFORMANCE_BASENAME, "backup_nightly" };
                // Two product job names and one unrelated job are added; only the first two should
                // be removed.
                foreach (var name in names) AddJob(master, name);
                SQLUtilities.RunNonQuery(master, DatabaseStrings.SQL_DATABASE_TABLES);
                SQLUtilities.RunNonQuery(master, DatabaseStrings.SCRIPT_DELETE_JOBS_ALL);
                // The delete script must remove the product's jobs and leave backup_nightly in
                // place.
                Assert.Equal(new[] { false, false, true }, names.Select(n => DBInterface.Get().JobExists(n, master)));
            }
        }

        [Fact]
        public void ReportStatusQueryAnswersOnlyOnceItsTableIsCreated()
        {
            using (var database = _server.Connect("StorageExplorer"))
            {
                // Before the tables exist, the query result has no columns at all.
                Assert.Equal(0, SQLUtilities.GetDataTable(DatabaseStrings.SELECT_STRGXPLR_IN_SERVER, "", database).Columns.Count);
                SQLUtilities.RunNonQuery(database, DatabaseStrings.SCRIPT_CREATE_DB_TABLES);
                var insert = new SqlCommand("INSERT INTO log.ReportStatus (Start_Time, ReportName) VALUES (GETDATE(), @name)", database);
                insert.Parameters.AddWithValue("@name", "Get-StgrExp_Configuration");
                insert.ExecuteNonQuery();
                var row = SQLUtilities.GetFirstRow(DatabaseStrings.SELECT_STRGXPLR_IN_SERVER, database);
                // The first row of the fresh table has Id 1, the inserted report name, and no
                // exception message.
                Assert.Equal(new object[] { 1, "Get-StgrExp_Configuration", DBNull.Value }, new[] { row["Id"], row["ReportName"], row["ExceptionMessage"] });
                Assert.IsType<DateTime>(row["Start_Time"]);
            }
        }

        [Fact]
        public void WrongStatementComesBackAsSqlException()
        {
            // A plain SQL login with no database named, using sa:sa from the start arguments.
            using (var connection = new SqlConnection(string.Format("Data Source={0},{1};User Id=sa;Password=sa", _server.Address, _server.Port)))
            {
                var error = Assert.Throws<SqlException>(() => SQLUtilities.RunNonQuery(connection, "DELETE FROM talerts_missing WHERE alerts_id = 1"));
                // Both the error number and the first message text must match what SQL Server
                // gives for a missing object.
                Assert.Equal((208, "Invalid object name 'talerts_missing'."), (error.Number, error.Errors[0].Message));
            }
        }

        [Fact]
        public void NamedInstanceIsFoundThroughTheBrowser()
        {
            // The connection string names the instance but no port, so SqlClient must ask the SQL
            // Browser service for the port. @@SERVICENAME then reports the instance name.
            using (var connection = new SqlConnection(string.Format(DatabaseStrings.DB_HOST_CONNECTION_STRING, _server.Address, StandIn.Instance, "msdb")))
                Assert.Equal(StandIn.Instance, SQLUtilities.GetDataTable("SELECT @@SERVICENAME", StandIn.Instance, connection).Rows[0][0]);
        }

        [Fact]
        public void IntegratedLoginWithAWrongPasswordIsRefused()
        {
            var users = Environment.GetEnvironmentVariable("NTLM_USER_FILE");
            Environment.SetEnvironmentVariable("NTLM_USER_FILE", _server.Users("Wrong"));
            try
            {
                // Pooling=false keeps an earlier, already authenticated pooled connection from
                // answering the open. The refusal must carry the number 18452.
                using (var connection = new SqlConnection(_server.Connect("master").ConnectionString + ";Pooling=false"))
                    Assert.Equal(18452, Assert.Throws<SqlException>(() => connection.Open()).Number);
            }
            finally
            {
                // Restoring the earlier file lets later tests log in again.
                Environment.SetEnvironmentVariable("NTLM_USER_FILE", users);
            }
        }

        [Fact]
        public void LoggedMessageRaisedAsAlertingRaisesItMailsTheNotifiedOperator()
        {
            using (var database = _server.Connect("StorageExplorer"))
            {
                // Message 77790 at severity 9 is written to the log. The alert fires on that
                // message in this database and notifies the operator by e-mail, which is
                // notification method 1.
                SQLUtilities.RunNonQuery(database, "EXEC sp_addmessage 77790, 9, N'Storage alert: %s', @with_log = 'TRUE'; "
                    + "EXEC msdb.dbo.sp_add_alert @name = N'Storage alert', @message_id = 77790, @database_name = N'StorageExplorer'; "
                    + "EXEC msdb.dbo.sp_add_operator @name = N'Storage admin', @email_address = N'admin@mail.example'; "
                    + "EXEC msdb.dbo.sp_add_notification @alert_name = N'Storage alert', @operator_name = N'Storage admin', @notification_method = 1");
                // Severity -1 takes the severity from the message itself, and state is 1. The
                // argument fills the %s.
                var raise = new SqlCommand(string.Format("RAISERROR({0}, {1}, {2}, @arguments)", 77790, -1, 1), database);
                raise.Parameters.Add("@arguments", SqlDbType.NVarChar, -1).Value = "drive 7 of Finance failed";
                raise.ExecuteNonQuery();
                // Single requires exactly one mail in the folder, so no other test in this class
                // may send one.
                var mail = File.ReadAllText(Directory.GetFiles(_server.MailFolder).Single());
                Assert.Contains("To: admin@mail.example\r\n", mail);
                // The headers are separated by CRLF, and the body, the filled-in message text,
                // follows a blank line.
                Assert.EndsWith("\r\n\r\nStorage alert: drive 7 of Finance failed\r\n", mail);
            }
        }

        [Fact]
        public void StartedJobRunsItsStepsAsTheirActionsSayAndRecordsEachOutcome()
        {
            using (var msdb = _server.Connect("msdb"))
            {
                var job = AddJob(msdb, "vintage_SE_Test");
                // Step 1 creates a table and, on success, goes to the next step (action 3). Step 2
                // reads a missing table and, on failure, quits reporting failure (action 2).
                SQLUtilities.RunNonQuery(msdb, string.Format("EXEC sp_add_jobstep @job_id = '{0}', @step_name = N'Create', @subsystem = N'TSQL', "
                    + "@database_name = N'StorageExplorer', @command = N'CREATE TABLE tjobrun (id int)', @on_success_action = 3; "
                    + "EXEC sp_add_jobstep @job_id = '{0}', @step_name = N'Read', @command = N'SELECT id FROM tjobmissing', @on_fail_action = 2", job));
                SQLUtilities.RunNonQuery(msdb, string.Format(DatabaseStrings.SP_RUN_JOB, "vintage_SE_Test"));
                // Ordering by instance_id gives the history rows in the order they were written.
                var history = "SELECT step_id, run_status, sql_message_id FROM sysjobhistory WHERE job_id = '" + job + "' ORDER BY instance_id";
                // The job runs in the background, so the test polls for up to 20 seconds for the
                // two step rows and the job's own row.
                var watch = Stopwatch.StartNew();
                while (SQLUtilities.GetDataTable(history, msdb).Rows.Count < 3 && watch.Elapsed.TotalSeconds < 20) System.Threading.Thread.Sleep(100);
                // Each row reads as step, status, message. Step 1 succeeded, step 2 failed with
                // 208, and step 0, the job's outcome, failed.
                Assert.Equal(new[] { "1 1 0", "2 0 208", "0 0 0" },
                    SQLUtilities.GetDataTable(history, msdb).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
                // The table made by step 1 must hold no rows.
                using (var database = _server.Connect("StorageExplorer"))
                    Assert.Equal(0, SQLUtilities.GetDataTable("SELECT id FROM tjobrun", database).Rows.Count);
            }
        }

        private static Guid AddJob(SqlConnection connection, string name)
        {
            // The procedure name is fully qualified, so it works from a master connection, as in
            // the delete-jobs test.
            var add = new SqlCommand("msdb.dbo.sp_add_job", connection) { CommandType = CommandType.StoredProcedure };
            add.Parameters.AddWithValue("@job_name", name);
            var id = add.Parameters.Add("@job_id", SqlDbType.UniqueIdentifier);
            id.Direction = ParameterDirection.Output;
            // ExecuteNonQuery needs an open connection, and a connection from Connect starts
            // closed.
            if (connection.State != ConnectionState.Open) connection.Open();
            add.ExecuteNonQuery();
            // The output parameter holds the id that sp_add_job assigned.
            return (Guid)id.Value;
        }

        /// <summary>
        /// An entity over ttest_history for the create, update and delete test. It starts with
        /// status NON_OPTIMAL.
        /// </summary>
        private class AlertHistory : EntityItem
        {
            private string _status = "NON_OPTIMAL";
            public override List<string> FieldNames => new List<string> { "alerts_history_id", "object_status" };
            public override int ID { get; protected set; }
            public override string IDFieldName => "alerts_history_id";
            public override string TableName => "ttest_history";
            public override DatabaseItemStatus DatabaseStatus { get; protected set; }

            /// <summary>
            /// Returns every row with only the two named columns.
            /// </summary>
            public static DataTable All(SqlConnection connection) => SelectStar(connection, "ttest_history", new[] { "alerts_history_id", "object_status" });

            public void Change(string status)
            {
                _status = status;
                DatabaseStatus = DatabaseItemStatus.NEEDS_UPDATED;
            }

            /// <summary>
            /// The new identity value from RunInsert becomes the entity's ID, which later updates
            /// and deletes use.
            /// </summary>
            protected override void CreateImpl(SqlConnection connection) => ID = SQLUtilities.RunInsert(connection,
                new KeyValuePairBuilder().add("alerts_id", 1).addString("object_status", _status).add("end_ts", null).BuildInsertString(TableName));

            /// <summary>
            /// Writes only the status, to the row whose key is ID.
            /// </summary>
            protected override void UpdateImpl(SqlConnection connection) => SQLUtilities.RunNonQuery(connection,
                new KeyValuePairBuilder().addString("object_status", _status).BuildUpdateString(TableName, IDFieldName, ID));
        }
    }
}
