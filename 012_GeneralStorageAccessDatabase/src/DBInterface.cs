using System;
using System.Data.SqlClient;
using Storage.Terms.Resources;
using Utilities.Database;


namespace GeneralStorageAccess.Database
{
    public class DBInterface
    {
        /// <summary>
        /// Get-Job Query
        /// </summary>
        private const string JOB_QUERY = @"SELECT
    [sJOB].[job_id] AS [JobID]
    , [sJOB].[name] AS [JobName]
    , [sJOB].[enabled] AS [IsEnabled]
    , [sJOB].[date_created] AS [JobCreatedOn]
    , [sJOB].[date_modified] AS [JobLastModifiedOn]
    , [sJSTP].[step_id] AS [JobStartStepNo]
    , [sJSTP].[step_name] AS [JobStartStepName]
    , [sSCH].[schedule_uid] AS [ScheduleID]
    , [sSCH].[name] AS [JobScheduleName]
    , CASE [sJOB].[delete_level]
        WHEN 0 THEN 'Never'
        WHEN 1 THEN 'On Success'
        WHEN 2 THEN 'On Failure'
        WHEN 3 THEN 'On Completion'
      END AS [JobDeletionCriterion]
FROM
    [msdb].[dbo].[sysjobs] AS [sJOB]
    LEFT JOIN [msdb].[dbo].[sysjobsteps] AS [sJSTP]
        ON [sJOB].[job_id] = [sJSTP].[job_id]
        AND [sJOB].[start_step_id] = [sJSTP].[step_id]
    LEFT JOIN [msdb].[dbo].[sysjobschedules] AS [sJOBSCH]
        ON [sJOB].[job_id] = [sJOBSCH].[job_id]
    LEFT JOIN [msdb].[dbo].[sysschedules] AS [sSCH]
        ON [sJOBSCH].[schedule_id] = [sSCH].[schedule_id]
		 WHERE [sJoB].[name] = '{0}'
ORDER BY [JobName]";

        private static DBInterface _DBInterface;

        /// <summary>
        /// The instance is created on first use and reused on every later call.
        /// </summary>
        private static DBInterface Singleton => _DBInterface ?? (_DBInterface = new DBInterface());

        public static DBInterface Get() => Singleton;

        public decimal GetDatabaseSchemaVersion(SqlConnection connection)
        {
            var schemaResults = SQLUtilities.GetFirstRow(DatabaseStrings.QUERY_STRGEEXPLORER_SCHEMA_VERSION, connection);
            // Reads the "Description" column of the first row and parses it as a decimal. A value that
            // is not numeric throws a FormatException.
            var result = decimal.Parse(schemaResults["Description"].ToString(), System.Globalization.CultureInfo.InvariantCulture);

            return result;
        }

        /// <summary>
        /// Determines if a job exists
        /// </summary>
        /// <param name="jobName">The name of the SQL job.</param>
        /// <param name="connection">The SQL connection to use.</param>
        /// <returns>True or False.</returns>
        public bool JobExists(string jobName, SqlConnection connection)
        {
            // Single quotes are doubled so a name such as O'Brien stays inside the '{0}' literal
            // of the query. A null name formats as an empty literal.
            var getJobQuery = string.Format(JOB_QUERY, jobName?.Replace("'", "''"));
            var jobExists = SQLUtilities.GetDataTable(getJobQuery, connection);
            // The left joins return one row per schedule, so a job with several schedules gives
            // several rows. Any row at all means the job exists.
            return jobExists.Rows.Count > 0;
        }
    }
}
