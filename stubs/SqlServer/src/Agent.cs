// Stands in for SQL Server Agent's data in msdb: the tables sysjobs, sysjobsteps, sysschedules, sysjobschedules,
// sysjobservers and sysjobhistory, and the procedures sp_add_job, sp_add_jobstep, sp_add_jobschedule,
// sp_add_jobserver, sp_update_job, sp_start_job (Jobs runs the job) and sp_delete_job that keep them.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace Stubs.SqlServer
{
    public static class Agent
    {
        private static readonly Dictionary<string, string[]> Signatures = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["sp_add_job"] = new[] { "job_name", "enabled", "description", "start_step_id", "category_name", "category_id", "owner_login_name",
                "notify_level_eventlog", "notify_level_email", "notify_level_netsend", "notify_level_page", "notify_email_operator_name",
                "notify_netsend_operator_name", "notify_page_operator_name", "delete_level", "job_id", "originating_server" },
            ["sp_add_jobstep"] = new[] { "job_id", "job_name", "step_id", "step_name", "subsystem", "command", "additional_parameters",
                "cmdexec_success_code", "on_success_action", "on_success_step_id", "on_fail_action", "on_fail_step_id", "server", "database_name",
                "database_user_name", "retry_attempts", "retry_interval", "os_run_priority", "output_file_name", "flags", "proxy_id", "proxy_name", "step_uid" },
            ["sp_add_jobschedule"] = new[] { "job_id", "job_name", "name", "enabled", "freq_type", "freq_interval", "freq_subday_type",
                "freq_subday_interval", "freq_relative_interval", "freq_recurrence_factor", "active_start_date", "active_end_date", "active_start_time",
                "active_end_time", "schedule_id", "automatic_post", "schedule_uid" },
            ["sp_add_jobserver"] = new[] { "job_id", "job_name", "server_name" },
            ["sp_start_job"] = new[] { "job_name", "job_id", "error_flag", "server_name", "step_name", "output_flag" },
            ["sp_update_job"] = new[] { "job_id", "job_name", "new_name", "enabled", "description", "start_step_id", "category_name", "owner_login_name",
                "notify_level_eventlog", "notify_level_email", "notify_level_netsend", "notify_level_page", "notify_email_operator_name",
                "notify_netsend_operator_name", "notify_page_operator_name", "delete_level", "automatic_post" },
            ["sp_delete_job"] = new[] { "job_id", "job_name", "originating_server", "delete_history", "delete_unused_schedule" },
        };

        public static void CreateTables(SqliteConnection msdb)
        {
            Catalog.Run(msdb, @"
CREATE TABLE IF NOT EXISTS sysjobs (job_id uniqueidentifier COLLATE NOCASE PRIMARY KEY, originating_server_id int, name nvarchar(128) NOT NULL UNIQUE COLLATE NOCASE,
  enabled tinyint, description nvarchar(512), start_step_id int, category_id int, owner_sid varbinary(85), notify_level_eventlog int,
  notify_level_email int, notify_level_netsend int, notify_level_page int, delete_level int, date_created datetime, date_modified datetime, version_number int);
CREATE TABLE IF NOT EXISTS sysjobsteps (job_id uniqueidentifier COLLATE NOCASE, step_id int, step_name nvarchar(128) COLLATE NOCASE, subsystem nvarchar(40), command nvarchar(4000),
  flags int, additional_parameters ntext, cmdexec_success_code int, on_success_action tinyint, on_success_step_id int, on_fail_action tinyint,
  on_fail_step_id int, server nvarchar(128), database_name nvarchar(128), database_user_name nvarchar(128), retry_attempts int, retry_interval int,
  os_run_priority int, output_file_name nvarchar(200), last_run_outcome int, last_run_duration int, last_run_retries int, last_run_date int,
  last_run_time int, proxy_id int, step_uid uniqueidentifier, PRIMARY KEY (job_id, step_id));
CREATE TABLE IF NOT EXISTS sysschedules (schedule_id INTEGER PRIMARY KEY AUTOINCREMENT, schedule_uid uniqueidentifier, originating_server_id int,
  name nvarchar(128) COLLATE NOCASE, owner_sid varbinary(85), enabled int, freq_type int, freq_interval int, freq_subday_type int, freq_subday_interval int,
  freq_relative_interval int, freq_recurrence_factor int, active_start_date int, active_end_date int, active_start_time int, active_end_time int,
  date_created datetime, date_modified datetime, version_number int);
CREATE TABLE IF NOT EXISTS sysjobschedules (schedule_id int, job_id uniqueidentifier COLLATE NOCASE, next_run_date int, next_run_time int);
CREATE TABLE IF NOT EXISTS sysjobservers (job_id uniqueidentifier COLLATE NOCASE, server_id int, last_run_outcome tinyint, last_outcome_message nvarchar(4000),
  last_run_date int, last_run_time int, last_run_duration int);
CREATE TABLE IF NOT EXISTS sysjobhistory (instance_id INTEGER PRIMARY KEY AUTOINCREMENT, job_id uniqueidentifier COLLATE NOCASE, step_id int, step_name nvarchar(128),
  sql_message_id int, sql_severity int, message nvarchar(4000), run_status int, run_date int, run_time int, run_duration int,
  operator_id_emailed int, operator_id_netsent int, operator_id_paged int, retries_attempted int, server nvarchar(128));");
        }

        /// <summary>Runs one of the procedures on msdb's data; gives its return status.</summary>
        public static int Call(Session session, string procedure, List<Param> arguments, TdsWriter writer)
        {
            string[] signature;
            if (Alerts.Signatures.ContainsKey(procedure)) return Alerts.Call(session, procedure, arguments, writer);
            if (!Signatures.TryGetValue(procedure, out signature))
                throw new SqlError(2812, string.Format("Could not find stored procedure '{0}'.", procedure));
            var values = Bind(procedure, signature, arguments);
            Func<string, object> get = name => values.TryGetValue(name, out var p) ? p.Value : null;
            Func<string, object, object> or = (name, fallback) => get(name) ?? fallback;
            var msdb = session.Connection("msdb");
            var now = TdsWriter.DateText(DateTime.Now);
            switch (procedure.ToLowerInvariant())
            {
                case "sp_add_job":
                    var name = (string)get("job_name");
                    if (Job(msdb, null, name, false) != null)
                        throw new SqlError(14261, string.Format("The specified @job_name ('{0}') already exists.", name));
                    var jobId = Guid.NewGuid().ToString().ToUpperInvariant();
                    Catalog.Run(msdb, "INSERT INTO sysjobs VALUES (@id, 0, @name, @enabled, @description, @start, 0, NULL, @eventlog, @email, 0, 0, @delete, @now, @now, 1)",
                        "@id", jobId, "@name", name, "@enabled", or("enabled", 1L), "@description", or("description", "No description available."),
                        "@start", or("start_step_id", 1L), "@eventlog", or("notify_level_eventlog", 2L), "@email", or("notify_level_email", 0L),
                        "@delete", or("delete_level", 0L), "@now", now);
                    Output(values, "job_id", jobId, ColumnKind.Guid);
                    break;
                case "sp_add_jobstep":
                    var job = Job(msdb, get("job_id"), get("job_name"));
                    var step = get("step_id") ?? Scalar(msdb, "SELECT COUNT(*) + 1 FROM sysjobsteps WHERE job_id = @job", "@job", job);
                    Catalog.Run(msdb, "INSERT INTO sysjobsteps (job_id, step_id, step_name, subsystem, command, flags, additional_parameters, cmdexec_success_code, "
                        + "on_success_action, on_success_step_id, on_fail_action, on_fail_step_id, server, database_name, database_user_name, retry_attempts, "
                        + "retry_interval, os_run_priority, output_file_name, last_run_outcome, last_run_duration, last_run_retries, last_run_date, last_run_time, "
                        + "proxy_id, step_uid) VALUES (@job, @step, @name, @subsystem, @command, @flags, @parameters, @success, @onSuccess, @successStep, @onFail, "
                        + "@failStep, @server, @database, @user, @retries, @interval, @priority, @output, 0, 0, 0, 0, 0, @proxy, @uid)",
                        "@job", job, "@step", step, "@name", get("step_name"), "@subsystem", or("subsystem", "TSQL"), "@command", get("command"),
                        "@flags", or("flags", 0L), "@parameters", get("additional_parameters"), "@success", or("cmdexec_success_code", 0L),
                        "@onSuccess", or("on_success_action", 1L), "@successStep", or("on_success_step_id", 0L), "@onFail", or("on_fail_action", 2L),
                        "@failStep", or("on_fail_step_id", 0L), "@server", get("server"), "@database", get("database_name"), "@user", get("database_user_name"),
                        "@retries", or("retry_attempts", 0L), "@interval", or("retry_interval", 0L), "@priority", or("os_run_priority", 0L),
                        "@output", get("output_file_name"), "@proxy", get("proxy_id"), "@uid", Guid.NewGuid().ToString().ToUpperInvariant());
                    Output(values, "step_uid", Scalar(msdb, "SELECT step_uid FROM sysjobsteps WHERE job_id = @job AND step_id = @step", "@job", job, "@step", step), ColumnKind.Guid);
                    break;
                case "sp_add_jobschedule":
                    job = Job(msdb, get("job_id"), get("job_name"));
                    var uid = Guid.NewGuid().ToString().ToUpperInvariant();
                    Catalog.Run(msdb, "INSERT INTO sysschedules (schedule_uid, originating_server_id, name, enabled, freq_type, freq_interval, freq_subday_type, "
                        + "freq_subday_interval, freq_relative_interval, freq_recurrence_factor, active_start_date, active_end_date, active_start_time, active_end_time, "
                        + "date_created, date_modified, version_number) VALUES (@uid, 0, @name, @enabled, @type, @interval, @subdayType, @subdayInterval, @relative, "
                        + "@recurrence, @startDate, @endDate, @startTime, @endTime, @now, @now, 1)",
                        "@uid", uid, "@name", get("name"), "@enabled", or("enabled", 1L), "@type", or("freq_type", 1L), "@interval", or("freq_interval", 0L),
                        "@subdayType", or("freq_subday_type", 0L), "@subdayInterval", or("freq_subday_interval", 0L), "@relative", or("freq_relative_interval", 0L),
                        "@recurrence", or("freq_recurrence_factor", 0L), "@startDate", or("active_start_date", long.Parse(DateTime.Today.ToString("yyyyMMdd"))),
                        "@endDate", or("active_end_date", 99991231L), "@startTime", or("active_start_time", 0L), "@endTime", or("active_end_time", 235959L), "@now", now);
                    var schedule = Scalar(msdb, "SELECT last_insert_rowid()");
                    Catalog.Run(msdb, "INSERT INTO sysjobschedules VALUES (@schedule, @job, 0, 0)", "@schedule", schedule, "@job", job);
                    Output(values, "schedule_id", schedule, ColumnKind.Int);
                    Output(values, "schedule_uid", uid, ColumnKind.Guid);
                    break;
                case "sp_add_jobserver":
                    job = Job(msdb, get("job_id"), get("job_name"));
                    Catalog.Run(msdb, "INSERT INTO sysjobservers VALUES (@job, 0, 5, NULL, 0, 0, 0)", "@job", job);
                    break;
                case "sp_start_job":
                    job = Job(msdb, get("job_id"), get("job_name"));
                    Jobs.Start(session.Server, msdb, job, get("step_name"), "User " + session.Login);
                    writer.Message(new SqlError(22022, string.Format("Job '{0}' started successfully.", Scalar(msdb, "SELECT name FROM sysjobs WHERE job_id = @job", "@job", job)), 0));
                    break;
                case "sp_update_job":
                    job = Job(msdb, get("job_id"), get("job_name"));
                    Alerts.Update(msdb, "sysjobs", job, values, new[] { "enabled", "description", "start_step_id", "notify_level_eventlog", "notify_level_email",
                        "notify_level_netsend", "notify_level_page", "delete_level" }, "job_id");
                    Catalog.Run(msdb, "UPDATE sysjobs SET date_modified = @now, version_number = version_number + 1 WHERE job_id = @job", "@now", now, "@job", job);
                    break;
                case "sp_delete_job":
                    job = Job(msdb, get("job_id"), get("job_name"));
                    if (Convert.ToInt64(or("delete_history", 1L)) != 0) Catalog.Run(msdb, "DELETE FROM sysjobhistory WHERE job_id = @job", "@job", job);
                    var schedules = "SELECT schedule_id FROM sysjobschedules WHERE job_id = @job";
                    if (Convert.ToInt64(or("delete_unused_schedule", 1L)) != 0)
                        Catalog.Run(msdb, "DELETE FROM sysschedules WHERE schedule_id IN (" + schedules + ") AND schedule_id NOT IN "
                            + "(SELECT schedule_id FROM sysjobschedules WHERE job_id <> @job)", "@job", job);
                    Catalog.Run(msdb, "DELETE FROM sysjobschedules WHERE job_id = @job; DELETE FROM sysjobservers WHERE job_id = @job; "
                        + "DELETE FROM sysjobsteps WHERE job_id = @job; DELETE FROM sysjobs WHERE job_id = @job", "@job", job);
                    break;
            }
            return 0;
        }

        /// <summary>The arguments by parameter name: named ones, else by position in the signature.</summary>
        public static Dictionary<string, Param> Bind(string procedure, string[] signature, List<Param> arguments)
        {
            var values = new Dictionary<string, Param>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < arguments.Count; i++)
            {
                var name = arguments[i].Name == null || arguments[i].Name == "" ? (i < signature.Length ? signature[i] : "") : arguments[i].Name.TrimStart('@');
                if (!signature.Contains(name, StringComparer.OrdinalIgnoreCase))
                    throw new SqlError(8145, string.Format("@{0} is not a parameter for procedure {1}.", name, procedure));
                values[name] = arguments[i];
            }
            return values;
        }

        public static object Scalar(SqliteConnection msdb, string sql, params object[] parameters)
        {
            using (var command = msdb.CreateCommand())
            {
                command.CommandText = sql;
                for (var i = 0; i < parameters.Length; i += 2) command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                return command.ExecuteScalar();
            }
        }

        /// <summary>The id of the job named by @job_id or @job_name (exactly one of them); null or error 14262 when there is none.</summary>
        private static string Job(SqliteConnection msdb, object id, object name, bool required = true)
        {
            if ((id == null) == (name == null))
                throw new SqlError(14294, "Supply either @job_id or @job_name to identify the job.");
            if (id != null) id = Guid.Parse(id.ToString()).ToString().ToUpperInvariant();
            var job = (string)Scalar(msdb, "SELECT job_id FROM sysjobs WHERE job_id = @id OR name = @name", "@id", id, "@name", name);
            if (job == null && required)
                throw new SqlError(14262, id == null
                    ? string.Format("The specified @job_name ('{0}') does not exist.", name)
                    : string.Format("The specified @job_id ('{0}') does not exist.", id));
            return job;
        }

        public static void Output(Dictionary<string, Param> values, string name, object value, ColumnKind kind)
        {
            Param param;
            if (!values.TryGetValue(name, out param) || !param.Output) return;
            param.Value = value;
            if (param.Type == null) param.Type = new Column { Kind = kind };
        }
    }
}
