using System.Data.SqlClient;
using Alerting.Entity;
using Storage.Terms.Resources;
using StorageExplorerServer.Cmdlets;
using Utilities.Database;

namespace StorageExplorerServer.InstanceManager
{
    /// <summary>
    /// The SQL Server Agent jobs of Storage Explorer on one instance (msdb): created from the
    /// SCRIPT_CREATE_*_JOB texts, each with one PowerShell step that runs this snap-in's cmdlet on the
    /// instance, and a daily schedule; started with sp_start_job; removed with SCRIPT_DELETE_JOBS_ALL.
    /// </summary>
    public class StorageExplorerJobManager
    {
        public static readonly string CONFIG_JOB = DatabaseStrings.JOB_CONFIG_BASENAME;
        public static readonly string PERFORMANCE_JOB = DatabaseStrings.JOB_PERFORMANCE_BASENAME;
        public static readonly string ALERT_JOB = DatabaseStrings.JOB_ALERT_BASENAME;

        /// <summary>The variables that the job scripts set and test.</summary>
        private const string JOB_SCRIPT_HEADER = "DECLARE @jobId BINARY(16)\nDECLARE @returncode INT\nSET @returncode = 0\n";
        private const string MSDB = "msdb";

        /// <summary>The configuration runs hourly, the performance collection every 15 minutes, the alerts daily.</summary>
        private const string CONFIG_SUBDAY_MINUTES = "60";
        private const string PERFORMANCE_SUBDAY_MINUTES = "15";

        private readonly ServerData _ServerData;

        public StorageExplorerJobManager(ServerData serverData)
        {
            _ServerData = serverData;
        }

        public void CreateJobs()
        {
            using (var connection = OpenMsdb())
            {
                CreateJob(connection, DatabaseStrings.SCRIPT_CREATE_CONFIG_JOB, CONFIG_JOB, DatabaseStrings.JOB_CONFIG_JOBDESCRIPTION,
                          DatabaseStrings.JOB_CONFIG_CMDLET, Interval(DatabaseStrings.JOB_CONFIG_INTERVAL, CONFIG_SUBDAY_MINUTES), JobType.CONFIG);
                CreateJob(connection, DatabaseStrings.SCRIPT_CREATE_PERF_JOB, PERFORMANCE_JOB, DatabaseStrings.JOB_PERFORMANCE_JOBDESCRIPTION,
                          DatabaseStrings.JOB_PERFORMANCE_CMDLET, Interval(DatabaseStrings.JOB_PERFORMANCE_INTERVAL, PERFORMANCE_SUBDAY_MINUTES), JobType.PERFORMANCE);
                CreateJob(connection, DatabaseStrings.SCRIPT_CREATE_ALERTS_JOB, ALERT_JOB, DatabaseStrings.JOB_ALERT_JOBDESCRIPTION,
                          DatabaseStrings.JOB_ALERT_CMDLET, Interval(DatabaseStrings.JOB_ALERT_INTERVAL, null), JobType.ALERT);
            }
        }

        /// <summary>Deletes every job whose name starts with the jobs' prefix.</summary>
        public void DeleteJobs()
        {
            using (var connection = OpenMsdb())
            {
                SQLUtilities.RunNonQuery(connection, DatabaseStrings.SCRIPT_DELETE_JOBS_ALL);
            }
        }

        public void StartJob(string jobName)
        {
            using (var connection = OpenMsdb())
            using (var command = new SqlCommand("EXEC msdb.dbo.sp_start_job @job_name = @name", connection))
            {
                command.Parameters.AddWithValue("@name", jobName);
                command.ExecuteNonQuery();
            }
        }

        private SqlConnection OpenMsdb()
        {
            var connection = _ServerData.createConnection();
            connection.Open();
            connection.ChangeDatabase(MSDB);
            return connection;
        }

        /// <summary>The script's values: {0} job name, {1} description, {2} the step's command line, {3} step name,
        /// {4} the schedule's frequency arguments, {5} and {6} the name and command line of the step that raises the job-failure
        /// alert of the job's type. Quotes in them are doubled, as they stand in N'' literals.</summary>
        private void CreateJob(SqlConnection connection, string script, string jobName, string description, string cmdlet, string interval, JobType jobType)
        {
            string command = string.Format("{0} -SQLInstanceName \"{1}\"", cmdlet, _ServerData.Name);
            string failCommand = string.Format("Get-{0} -SQLInstanceName \"{1}\" -JobType {2}", SDJobAlertConstants.CMDLETNAME_JOB_FAIL_ALERT_NOTIFICATION,
                                               _ServerData.Name, jobType);
            SQLUtilities.RunNonQuery(connection, JOB_SCRIPT_HEADER + string.Format(script, Quote(jobName), Quote(description), Quote(command),
                                                                                   Quote(jobName + "_Step"), interval, Quote(jobName + "_Failed"), Quote(failCommand)));
        }

        private static string Interval(string interval, string subdayMinutes)
        {
            return interval.Replace("<freq_interval>", "1").Replace("<freq_subday_interval>", subdayMinutes);
        }

        private static string Quote(string value)
        {
            return value.Replace("'", "''");
        }
    }
}
