// Stands in for SQL Server Agent's job engine: sp_start_job runs a job's steps in the background in order, as each
// step's success and failure actions say; a TSQL step runs in the stand-in itself, a PowerShell step runs its command
// line through the PowerShell host stand-in (setting PowerShellHost) and succeeds when that exits with 0. Each step and
// the job's outcome go to sysjobhistory. Schedules (sp_add_jobschedule) start their jobs when due while the stand-in runs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace Stubs.SqlServer
{
    public static class Jobs
    {
        private static readonly HashSet<string> Running = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public static bool IsRunning(string job)
        {
            lock (Running) return Running.Contains(job);
        }

        /// <summary>sp_start_job: the job starts at its start step (or @step_name) unless it is running already.</summary>
        public static void Start(TdsServer server, SqliteConnection msdb, string job, object stepName, string invokedBy)
        {
            var name = (string)Agent.Scalar(msdb, "SELECT name FROM sysjobs WHERE job_id = @job", "@job", job);
            var step = Agent.Scalar(msdb, stepName == null ? "SELECT start_step_id FROM sysjobs WHERE job_id = @job"
                : "SELECT step_id FROM sysjobsteps WHERE job_id = @job AND step_name = @name", "@job", job, "@name", stepName)
                ?? throw new SqlError(14262, string.Format("The specified @step_name ('{0}') does not exist.", stepName));
            lock (Running)
                if (!Running.Add(job))
                    throw new SqlError(22022, string.Format("SQLServerAgent Error: Request to run job {0} (from {1}) refused because the job is already running.", name, invokedBy));
            new Thread(() => Run(server, job, Convert.ToInt64(step), invokedBy)) { IsBackground = true }.Start();
        }

        private static void Run(TdsServer server, string job, long step, string invokedBy)
        {
            var started = DateTime.Now;
            try
            {
                using (var session = new Session(server, "sa", server.NewSpid()))
                {
                    var msdb = session.Connection("msdb");
                    long outcome = 0, last = 0;
                    string lastName = null;
                    while (step > 0)
                    {
                        var row = Catalog.Query(msdb, "SELECT step_name, subsystem, command, database_name, on_success_action, on_success_step_id, "
                            + "on_fail_action, on_fail_step_id FROM sysjobsteps WHERE job_id = @job AND step_id = @step", "@job", job, "@step", step).FirstOrDefault();
                        if (row == null) break;
                        var stepStarted = DateTime.Now;
                        var (succeeded, message, error) = Step(session, (string)row[1], (string)row[2], row[3] as string);
                        outcome = succeeded ? 1 : 0;
                        History(msdb, job, step, (string)row[0], message, outcome, stepStarted, error);
                        Catalog.Run(msdb, "UPDATE sysjobsteps SET last_run_outcome = @outcome, last_run_duration = @duration, last_run_date = @date, "
                            + "last_run_time = @time WHERE job_id = @job AND step_id = @step", "@outcome", outcome, "@duration", Duration(stepStarted),
                            "@date", Date(stepStarted), "@time", Time(stepStarted), "@job", job, "@step", step);
                        last = step;
                        lastName = (string)row[0];
                        // No step is retried: retry_attempts is not read and retries_attempted is
                        // written as 0, unlike SQL Server Agent, which retries a failed step as
                        // that setting says before taking the failure action.
                        switch (Convert.ToInt64(succeeded ? row[4] : row[6]))
                        {
                            case 1: outcome = 1; step = 0; break;
                            case 2: outcome = 0; step = 0; break;
                            case 3: step = Convert.ToInt64(Agent.Scalar(msdb, "SELECT ifnull(MIN(step_id), 0) FROM sysjobsteps WHERE job_id = @job AND step_id > @step", "@job", job, "@step", step)); break;
                            default: step = Convert.ToInt64(succeeded ? row[5] : row[7]); break;
                        }
                    }
                    var text = string.Format("The job {0}.  The Job was invoked by {1}.  The last step to run was step {2} ({3}).",
                        outcome == 1 ? "succeeded" : "failed", invokedBy, last, lastName);
                    History(msdb, job, 0, "(Job outcome)", text, outcome, started, null);
                    Catalog.Run(msdb, "UPDATE sysjobservers SET last_run_outcome = @outcome, last_outcome_message = @text, last_run_date = @date, "
                        + "last_run_time = @time, last_run_duration = @duration WHERE job_id = @job", "@outcome", outcome, "@text", text,
                        "@date", Date(started), "@time", Time(started), "@duration", Duration(started), "@job", job);
                }
            }
            finally
            {
                lock (Running) Running.Remove(job);
            }
        }

        /// <summary>Runs one step; gives whether it succeeded, the history message and the first error.</summary>
        private static (bool, string, SqlError) Step(Session session, string subsystem, string command, string database)
        {
            try
            {
                // Only TSQL and PowerShell steps run; CmdExec and the other subsystems SQL Server
                // Agent offers fail here with a message.
                switch (subsystem.ToUpperInvariant())
                {
                    case "TSQL":
                        var writer = new TdsWriter();
                        session.Reset(writer);
                        if (database != null) session.Use(database, writer);
                        session.ExecuteBatch(command, writer);
                        var messages = writer.Messages.Where(m => m.Number != 5701).ToList();
                        var text = string.Concat(messages.Select(m => string.Format("{0} [SQLSTATE {1}] ({2} {3}). ", m.Message,
                            m.Class > 10 ? "42000" : "01000", m.Class > 10 ? "Error" : "Message", m.Number)));
                        var error = messages.FirstOrDefault(m => m.Class > 10);
                        return (error == null, "Executed as user: dbo. " + text + (error != null ? "The step failed." : "The step succeeded."), error);
                    case "POWERSHELL":
                        var host = new ProcessStartInfo("mono", "\"" + session.Settings.PowerShellHost + "\"")
                            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
                        using (var process = Process.Start(host))
                        {
                            process.StandardInput.WriteLine(command);
                            process.StandardInput.Close();
                            var output = process.StandardOutput.ReadToEndAsync();
                            var errors = process.StandardError.ReadToEndAsync();
                            process.WaitForExit();
                            var result = (output.Result + errors.Result).Trim();
                            return (process.ExitCode == 0, string.Format("Executed as user: {0}. {1}{2}Process Exit Code {3}.  The step {4}.", session.Login, result,
                                result == "" ? "" : "  ", process.ExitCode, process.ExitCode == 0 ? "succeeded" : "failed"), null);
                        }
                    default:
                        return (false, string.Format("The subsystem {0} is not available here.  The step failed.", subsystem), null);
                }
            }
            catch (Exception e)
            {
                return (false, e.Message + "  The step failed.", e as SqlError);
            }
        }

        private static void History(SqliteConnection msdb, string job, long step, string name, string message, long status, DateTime started, SqlError error)
        {
            // No operator is notified in this stub, so the operator columns are always 0, unlike
            // SQL Server Agent, which emails or pages operators as the job's notify settings say.
            Catalog.Run(msdb, "INSERT INTO sysjobhistory (job_id, step_id, step_name, sql_message_id, sql_severity, message, run_status, run_date, run_time, "
                + "run_duration, operator_id_emailed, operator_id_netsent, operator_id_paged, retries_attempted, server) VALUES (@job, @step, @name, @error, "
                + "@severity, @message, @status, @date, @time, @duration, 0, 0, 0, 0, @server)", "@job", job, "@step", step, "@name", name,
                "@error", (long)(error?.Number ?? 0), "@severity", (long)(error?.Class ?? 0), "@message", message.Length > 4000 ? message.Substring(0, 4000) : message,
                "@status", status, "@date", Date(started), "@time", Time(started), "@duration", Duration(started), "@server", Environment.MachineName.ToUpperInvariant());
        }

        private static long Date(DateTime time) => long.Parse(time.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
        private static long Time(DateTime time) => long.Parse(time.ToString("HHmmss", CultureInfo.InvariantCulture));
        private static long Duration(DateTime started) => Time(DateTime.Today + (DateTime.Now - started));

        /// <summary>Agent's scheduler: every second, starts the enabled jobs whose enabled schedules are due, and keeps
        /// sysjobschedules' next run date and time.</summary>
        public static void Schedule(TdsServer server)
        {
            using (var session = new Session(server, "sa", server.NewSpid()))
                for (var first = true; ; first = false)
                {
                    var msdb = session.Connection("msdb");
                    var now = DateTime.Now;
                    if (first) Catalog.Run(msdb, "UPDATE sysjobschedules SET next_run_date = 0, next_run_time = 0");
                    foreach (var row in Catalog.Query(msdb, "SELECT js.job_id, js.schedule_id, js.next_run_date, js.next_run_time, s.name, s.freq_type, s.freq_interval, "
                        + "s.freq_subday_type, s.freq_subday_interval, s.freq_recurrence_factor, s.active_start_date, s.active_end_date, s.active_start_time, "
                        + "s.active_end_time FROM sysjobschedules js JOIN sysschedules s ON s.schedule_id = js.schedule_id JOIN sysjobs j ON j.job_id = js.job_id "
                        + "WHERE j.enabled = 1 AND s.enabled = 1"))
                    {
                        var next = Convert.ToInt64(row[2]) == 0 ? Next(row, now) : At(Convert.ToInt64(row[2]), Convert.ToInt64(row[3]));
                        if (next <= now || first && Convert.ToInt64(row[5]) == 64)
                        {
                            try { Start(server, msdb, (string)row[0], null, string.Format("Schedule {0} ({1})", row[1], row[4])); }
                            catch (SqlError) { }
                            next = Next(row, now);
                        }
                        Catalog.Run(msdb, "UPDATE sysjobschedules SET next_run_date = @date, next_run_time = @time WHERE job_id = @job AND schedule_id = @schedule",
                            "@date", next == null ? 0 : Date(next.Value), "@time", next == null ? 0 : Time(next.Value), "@job", row[0], "@schedule", row[1]);
                    }
                    Thread.Sleep(1000);
                }
        }

        private static DateTime At(long date, long time) => DateTime.ParseExact(date.ToString("00000000") + time.ToString("000000"), "yyyyMMddHHmmss", CultureInfo.InvariantCulture);

        /// <summary>The schedule's first run after a time: once (1), daily every n days (4) or weekly on the days of a mask every
        /// n weeks (8); within a day once at the start time or every n seconds (2), minutes (4) or hours (8). At Agent's start (64)
        /// is the scheduler's own.</summary>
        private static DateTime? Next(object[] schedule, DateTime after)
        {
            long type = Convert.ToInt64(schedule[5]), interval = Convert.ToInt64(schedule[6]), subday = Convert.ToInt64(schedule[7]),
                every = Convert.ToInt64(schedule[8]), weeks = Convert.ToInt64(schedule[9]);
            DateTime start = At(Convert.ToInt64(schedule[10]), 0), end = At(Convert.ToInt64(schedule[11]), 0);
            TimeSpan first = At(20000101, Convert.ToInt64(schedule[12])).TimeOfDay, last = At(20000101, Convert.ToInt64(schedule[13])).TimeOfDay;
            var step = TimeSpan.FromSeconds(every * (subday == 2 ? 1 : subday == 4 ? 60 : subday == 8 ? 3600 : 0));
            // Only the next 400 days are searched, so a schedule first due later gets no next run
            // date here; SQL Server Agent has no such limit.
            for (var day = after.Date < start ? start : after.Date; day <= end && day <= after.Date.AddDays(400); day = day.AddDays(1))
            {
                var days = (long)(day - start).TotalDays;
                // Monthly (16), monthly relative (32) and idle-time (128) schedules are never due
                // here, so Next gives null for them, whereas SQL Server Agent runs them.
                var due = type == 1 ? days == 0
                    : type == 4 ? days % Math.Max(interval, 1) == 0
                    : type == 8 && (interval & (1 << (int)day.DayOfWeek)) != 0 && (days / 7) % Math.Max(weeks, 1) == 0;
                if (!due) continue;
                for (var time = first; time <= last; time += step)
                {
                    if (day + time > after) return day + time;
                    if (step == TimeSpan.Zero) break;
                }
            }
            return null;
        }
    }
}
