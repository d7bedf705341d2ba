// Stands in for SQL Server's user-defined messages (sp_addmessage, sp_dropmessage, sys.messages, sysmessages), RAISERROR, SQL Server
// Agent's alerts, operators and e-mail notifications (msdb's sysalerts, sysoperators, sysnotifications and their
// procedures) and Database Mail (sp_send_dbmail). A mail is a file in the mail folder (setting MailFolder).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Stubs.SqlServer
{
    /// <summary>
    /// Runs the message, alert, operator, notification and mail procedures against SQLite tables in
    /// master and msdb, which CreateTables must create first. Call binds the arguments by
    /// Signatures and dispatches on the procedure name. Raise fills in a RAISERROR text and, when
    /// the message is logged, counts the matching enabled alerts and writes a mail file for each
    /// operator notified by e-mail.
    /// </summary>
    public static class Alerts
    {
        public static readonly Dictionary<string, string[]> Signatures = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["sp_addmessage"] = new[] { "msgnum", "severity", "msgtext", "lang", "with_log", "replace" },
            ["sp_dropmessage"] = new[] { "msgnum", "lang" },
            ["sp_add_alert"] = new[] { "name", "message_id", "severity", "enabled", "delay_between_responses", "notification_message",
                "include_event_description_in", "database_name", "event_description_keyword", "job_id", "job_name", "raise_snmp_trap",
                "performance_condition", "category_name", "wmi_namespace", "wmi_query" },
            ["sp_update_alert"] = new[] { "name", "new_name", "enabled", "message_id", "severity", "delay_between_responses", "notification_message",
                "include_event_description_in", "database_name", "event_description_keyword", "job_id", "job_name", "occurrence_count",
                "count_reset_date", "count_reset_time", "last_occurrence_date", "last_occurrence_time", "last_response_date", "last_response_time",
                "raise_snmp_trap", "performance_condition", "category_name", "wmi_namespace", "wmi_query" },
            ["sp_delete_alert"] = new[] { "name" },
            ["sp_add_operator"] = new[] { "name", "enabled", "email_address", "pager_address", "weekday_pager_start_time", "weekday_pager_end_time",
                "saturday_pager_start_time", "saturday_pager_end_time", "sunday_pager_start_time", "sunday_pager_end_time", "pager_days",
                "netsend_address", "category_name" },
            ["sp_update_operator"] = new[] { "name", "new_name", "enabled", "email_address", "pager_address", "weekday_pager_start_time",
                "weekday_pager_end_time", "saturday_pager_start_time", "saturday_pager_end_time", "sunday_pager_start_time", "sunday_pager_end_time",
                "pager_days", "netsend_address", "category_name" },
            ["sp_delete_operator"] = new[] { "name", "reassign_to_operator" },
            ["sp_add_notification"] = new[] { "alert_name", "operator_name", "notification_method" },
            ["sp_update_notification"] = new[] { "alert_name", "operator_name", "notification_method" },
            ["sp_delete_notification"] = new[] { "alert_name", "operator_name" },
            ["sp_send_dbmail"] = new[] { "profile_name", "recipients", "copy_recipients", "blind_copy_recipients", "subject", "body", "body_format",
                "importance", "sensitivity", "file_attachments", "query", "execute_query_database", "attach_query_result_as_file",
                "query_attachment_filename", "query_result_header", "query_result_width", "query_result_separator", "exclude_query_output",
                "append_query_error", "query_no_truncate", "query_result_no_padding", "mailitem_id", "from_address", "reply_to" },
        };

        /// <summary>Columns that sp_update_alert and sp_update_operator change when given.</summary>
        private static readonly string[] AlertColumns = { "enabled", "message_id", "severity", "delay_between_responses", "notification_message",
            "database_name", "event_description_keyword", "occurrence_count", "count_reset_date", "count_reset_time", "last_occurrence_date",
            "last_occurrence_time", "last_response_date", "last_response_time", "performance_condition" };
        private static readonly string[] OperatorColumns = { "enabled", "email_address", "pager_address", "weekday_pager_start_time",
            "weekday_pager_end_time", "saturday_pager_start_time", "saturday_pager_end_time", "sunday_pager_start_time", "sunday_pager_end_time",
            "pager_days", "netsend_address" };

        public static void CreateTables(SqliteConnection master, SqliteConnection msdb)
        {
            Catalog.Run(master, "CREATE TABLE IF NOT EXISTS messages (message_id int, language_id smallint, severity tinyint, is_event_logged bit, "
                + "text nvarchar(2048), PRIMARY KEY (message_id, language_id)); CREATE VIEW IF NOT EXISTS sysmessages AS SELECT message_id AS error, severity, "
                + "CASE is_event_logged WHEN 1 THEN 128 ELSE 0 END AS dlevel, text AS description, language_id AS msglangid FROM messages");
            Catalog.Run(msdb, @"
CREATE TABLE IF NOT EXISTS sysalerts (id INTEGER PRIMARY KEY AUTOINCREMENT, name nvarchar(128) NOT NULL UNIQUE COLLATE NOCASE, event_source nvarchar(100),
  event_category_id int, event_id int, message_id int, severity int, enabled tinyint, delay_between_responses int, last_occurrence_date int,
  last_occurrence_time int, last_response_date int, last_response_time int, notification_message nvarchar(512), include_event_description tinyint,
  database_name nvarchar(512) COLLATE NOCASE, event_description_keyword nvarchar(100), occurrence_count int, count_reset_date int, count_reset_time int,
  job_id uniqueidentifier COLLATE NOCASE, has_notification int, flags int, performance_condition nvarchar(512), category_id int);
CREATE TABLE IF NOT EXISTS sysoperators (id INTEGER PRIMARY KEY AUTOINCREMENT, name nvarchar(128) NOT NULL UNIQUE COLLATE NOCASE, enabled tinyint,
  email_address nvarchar(100), last_email_date int, last_email_time int, pager_address nvarchar(100), last_pager_date int, last_pager_time int,
  weekday_pager_start_time int, weekday_pager_end_time int, saturday_pager_start_time int, saturday_pager_end_time int, sunday_pager_start_time int,
  sunday_pager_end_time int, pager_days tinyint, netsend_address nvarchar(100), last_netsend_date int, last_netsend_time int, category_id int);
CREATE TABLE IF NOT EXISTS sysnotifications (alert_id int, operator_id int, notification_method tinyint, PRIMARY KEY (alert_id, operator_id));");
        }

        public static int Call(Session session, string procedure, List<Param> arguments, TdsWriter writer)
        {
            var values = Agent.Bind(procedure, Signatures[procedure], arguments);
            Func<string, object> get = name => values.TryGetValue(name, out var p) ? p.Value : null;
            Func<string, object, object> or = (name, fallback) => get(name) ?? fallback;
            var msdb = session.Connection("msdb");
            switch (procedure.ToLowerInvariant())
            {
                case "sp_addmessage":
                    var number = Convert.ToInt64(get("msgnum"));
                    if (number <= 50000) throw new SqlError(15040, "User-defined error messages must have an ID greater than 50000.");
                    var language = Language(get("lang"));
                    var exists = session.Catalog.Master("SELECT 1 FROM messages WHERE message_id = @id AND language_id = @language",
                        "@id", number, "@language", language).Any();
                    if (exists && !"REPLACE".Equals(get("replace") as string, StringComparison.OrdinalIgnoreCase))
                        throw new SqlError(15043, "You must specify 'REPLACE' to overwrite an existing message.");
                    var withLog = Convert.ToString(or("with_log", "FALSE"), CultureInfo.InvariantCulture).ToUpperInvariant();
                    session.Catalog.Master("INSERT OR REPLACE INTO messages VALUES (@id, @language, @severity, @log, @text)", "@id", number,
                        "@language", language, "@severity", get("severity"), "@log", withLog == "TRUE" || withLog == "1" ? 1L : 0L, "@text", get("msgtext"));
                    break;
                case "sp_dropmessage":
                    number = Convert.ToInt64(get("msgnum"));
                    var all = "ALL".Equals(get("lang") as string, StringComparison.OrdinalIgnoreCase);
                    if (!session.Catalog.Master("SELECT 1 FROM messages WHERE message_id = @id AND (@all = 1 OR language_id = @language)",
                        "@id", number, "@all", all ? 1L : 0L, "@language", all ? 0L : Language(get("lang"))).Any())
                        throw new SqlError(15069, string.Format("The message number {0} or specified language version does not exist.", number));
                    session.Catalog.Master("DELETE FROM messages WHERE message_id = @id AND (@all = 1 OR language_id = @language)",
                        "@id", number, "@all", all ? 1L : 0L, "@language", all ? 0L : Language(get("lang")));
                    break;
                // Unlike SQL Server, this stub does not require a non-zero message_id or severity,
                // a performance condition or a WMI query. It also ignores job_id, job_name,
                // category_name, raise_snmp_trap and the WMI arguments.
                case "sp_add_alert":
                    if (Id(msdb, "sysalerts", get("name")) != null)
                        throw new SqlError(14261, string.Format("The specified @name ('{0}') already exists.", get("name")));
                    Check(session, get("message_id"), get("database_name"));
                    Catalog.Run(msdb, "INSERT INTO sysalerts (name, event_source, event_category_id, event_id, message_id, severity, enabled, "
                        + "delay_between_responses, last_occurrence_date, last_occurrence_time, last_response_date, last_response_time, notification_message, "
                        + "include_event_description, database_name, event_description_keyword, occurrence_count, count_reset_date, count_reset_time, job_id, "
                        + "has_notification, flags, performance_condition, category_id) VALUES (@name, 'MSSQLSERVER', NULL, NULL, @message, @severity, @enabled, "
                        + "@delay, 0, 0, 0, 0, @text, @include, @database, @keyword, 0, 0, 0, '00000000-0000-0000-0000-000000000000', 0, 0, @condition, 0)",
                        "@name", get("name"), "@message", or("message_id", 0L), "@severity", or("severity", 0L), "@enabled", or("enabled", 1L),
                        "@delay", or("delay_between_responses", 0L), "@text", get("notification_message"), "@include", or("include_event_description_in", 5L),
                        "@database", get("database_name"), "@keyword", get("event_description_keyword"), "@condition", get("performance_condition"));
                    break;
                case "sp_update_alert":
                    var alert = Required(msdb, "sysalerts", "name", get("name"));
                    Check(session, get("message_id"), get("database_name"));
                    Update(msdb, "sysalerts", alert, values, AlertColumns);
                    break;
                case "sp_delete_alert":
                    alert = Required(msdb, "sysalerts", "name", get("name"));
                    Catalog.Run(msdb, "DELETE FROM sysnotifications WHERE alert_id = @id; DELETE FROM sysalerts WHERE id = @id", "@id", alert);
                    break;
                case "sp_add_operator":
                    if (Id(msdb, "sysoperators", get("name")) != null)
                        throw new SqlError(14261, string.Format("The specified @name ('{0}') already exists.", get("name")));
                    Catalog.Run(msdb, "INSERT INTO sysoperators (name, enabled, email_address, last_email_date, last_email_time, pager_address, "
                        + "last_pager_date, last_pager_time, weekday_pager_start_time, weekday_pager_end_time, saturday_pager_start_time, saturday_pager_end_time, "
                        + "sunday_pager_start_time, sunday_pager_end_time, pager_days, netsend_address, last_netsend_date, last_netsend_time, category_id) "
                        + "VALUES (@name, @enabled, @email, 0, 0, @pager, 0, 0, @ws, @we, @ss, @se, @us, @ue, @days, @netsend, 0, 0, 0)",
                        "@name", get("name"), "@enabled", or("enabled", 1L), "@email", get("email_address"), "@pager", get("pager_address"),
                        "@ws", or("weekday_pager_start_time", 90000L), "@we", or("weekday_pager_end_time", 180000L),
                        "@ss", or("saturday_pager_start_time", 90000L), "@se", or("saturday_pager_end_time", 180000L),
                        "@us", or("sunday_pager_start_time", 90000L), "@ue", or("sunday_pager_end_time", 180000L),
                        "@days", or("pager_days", 0L), "@netsend", get("netsend_address"));
                    break;
                case "sp_update_operator":
                    Update(msdb, "sysoperators", Required(msdb, "sysoperators", "name", get("name")), values, OperatorColumns);
                    break;
                case "sp_delete_operator":
                    // This stub ignores reassign_to_operator and deletes the operator's
                    // notifications, whereas SQL Server moves them to the named operator.
                    var op = Required(msdb, "sysoperators", "name", get("name"));
                    Catalog.Run(msdb, "DELETE FROM sysnotifications WHERE operator_id = @id; DELETE FROM sysoperators WHERE id = @id; "
                        + "UPDATE sysalerts SET has_notification = (SELECT COUNT(*) FROM sysnotifications WHERE alert_id = sysalerts.id)", "@id", op);
                    break;
                case "sp_add_notification":
                case "sp_update_notification":
                case "sp_delete_notification":
                    alert = Required(msdb, "sysalerts", "alert_name", get("alert_name"));
                    op = Required(msdb, "sysoperators", "operator_name", get("operator_name"));
                    Catalog.Run(msdb, procedure.ToLowerInvariant() == "sp_delete_notification"
                        ? "DELETE FROM sysnotifications WHERE alert_id = @alert AND operator_id = @operator"
                        : "INSERT OR REPLACE INTO sysnotifications VALUES (@alert, @operator, @method)",
                        "@alert", alert, "@operator", op, "@method", or("notification_method", 1L));
                    Catalog.Run(msdb, "UPDATE sysalerts SET has_notification = (SELECT COUNT(*) FROM sysnotifications WHERE alert_id = @alert) WHERE id = @alert",
                        "@alert", alert);
                    break;
                case "sp_send_dbmail":
                    // Only the recipients, subject, body and profile name are used here. Unlike
                    // Database Mail, this stub ignores query, file_attachments, body_format,
                    // importance, sensitivity, from_address and reply_to, and does not return
                    // mailitem_id.
                    var to = string.Join(";", new[] { get("recipients"), get("copy_recipients"), get("blind_copy_recipients") }.Where(r => r != null));
                    if (to == "")
                        throw new SqlError(14624, "At least one of the following parameters must be specified. \"@recipients, @copy_recipients, @blind_copy_recipients\".");
                    Mail(session, (string)get("profile_name"), to, (string)get("subject") ?? "SQL Server Message", (string)get("body") ?? "");
                    // This stub always reports Id 1, whereas Database Mail reports the id of the
                    // new mail item.
                    writer.Message(new SqlError(0, "Mail (Id: 1) queued.", 0));
                    break;
            }
            return 0;
        }

        private static long Language(object name)
        {
            // Only us_english and english (id 1033) are accepted in this stub, whereas SQL Server
            // also accepts its other installed languages.
            if (name == null || new[] { "us_english", "english" }.Contains(name.ToString(), StringComparer.OrdinalIgnoreCase)) return 1033;
            throw new SqlError(15033, string.Format("'{0}' is not a valid official language name.", name));
        }

        /// <summary>An alert's message must be in sys.messages and its database must exist, as sp_add_alert checks.</summary>
        private static void Check(Session session, object message, object database)
        {
            if (message != null && Convert.ToInt64(message) != 0
                && !session.Catalog.Master("SELECT 1 FROM messages WHERE message_id = @id", "@id", message).Any())
                throw new SqlError(14262, string.Format("The specified @message_id ('{0}') does not exist.", message));
            if (database != null && session.Catalog.Canonical((string)database) == null)
                throw new SqlError(14262, string.Format("The specified @database_name ('{0}') does not exist.", database));
        }

        private static object Id(SqliteConnection msdb, string table, object name) => Agent.Scalar(msdb, "SELECT id FROM " + table + " WHERE name = @name", "@name", name);

        private static object Required(SqliteConnection msdb, string table, string parameter, object name) => Id(msdb, table, name)
            ?? throw new SqlError(14262, string.Format("The specified @{0} ('{1}') does not exist.", parameter, name));

        /// <summary>sp_update_*: the given columns, and @new_name, of the row whose key column holds the id.</summary>
        public static void Update(SqliteConnection msdb, string table, object id, Dictionary<string, Param> values, string[] columns, string key = "id")
        {
            foreach (var pair in values.Where(v => v.Key.Equals("new_name", StringComparison.OrdinalIgnoreCase)
                || columns.Contains(v.Key, StringComparer.OrdinalIgnoreCase)))
            {
                var column = pair.Key.Equals("new_name", StringComparison.OrdinalIgnoreCase) ? "name" : pair.Key.ToLowerInvariant();
                Catalog.Run(msdb, "UPDATE " + table + " SET " + column + " = @value WHERE " + key + " = @id", "@value", pair.Value.Value, "@id", id);
            }
        }

        /// <summary>RAISERROR: the message (a number in sys.messages or a text) with its arguments filled in; a logged one
        /// fires the matching enabled alerts. Gives the error or message that goes back to the client.</summary>
        public static SqlError Raise(Session session, object message, long severity, long state, object[] arguments, bool log)
        {
            long number = 50000;
            string text;
            if (message is string format) text = format;
            else
            {
                number = Convert.ToInt64(message);
                var row = session.Catalog.Master("SELECT severity, is_event_logged, text FROM messages WHERE message_id = @id AND language_id = 1033",
                    "@id", number).FirstOrDefault();
                if (row == null)
                    return new SqlError(18054, string.Format("Error {0}, severity {1}, state {2} was raised, but no message with that error number was found "
                        + "in sys.messages. If error is larger than 50000, make sure the user-defined message is added using sp_addmessage.", number, severity, state));
                if (severity < 0) severity = Convert.ToInt64(row[0]);
                log |= Convert.ToInt64(row[1]) != 0;
                text = (string)row[2];
            }
            text = Fill(text, arguments);
            if (log) Fire(session, number, severity, text);
            return new SqlError((int)number, text, (byte)Math.Max(0, Math.Min(severity, 25)));
        }

        /// <summary>printf-style placeholders as RAISERROR fills them: %d %i %u %s %x %X %o, flags, width and precision, %%.</summary>
        private static string Fill(string text, object[] arguments)
        {
            var next = 0;
            return Regex.Replace(text, @"%([-+ 0#]*)(\d+)?(?:\.(\d+))?(?:I64|l|h)?([diusxXo%])", match =>
            {
                var kind = match.Groups[4].Value;
                if (kind == "%") return "%";
                if (next >= arguments.Length || arguments[next] == null) { next++; return "(null)"; }
                var value = arguments[next++];
                string piece;
                switch (kind)
                {
                    case "s":
                        piece = Convert.ToString(value, CultureInfo.InvariantCulture);
                        if (match.Groups[3].Success) piece = piece.Substring(0, Math.Min(piece.Length, int.Parse(match.Groups[3].Value)));
                        break;
                    case "x": case "X": piece = Convert.ToInt64(value).ToString(kind, CultureInfo.InvariantCulture); break;
                    case "o": piece = Convert.ToString(Convert.ToInt64(value), 8); break;
                    default: piece = Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture); break;
                }
                var width = match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : 0;
                return match.Groups[1].Value.Contains("-") ? piece.PadRight(width) : piece.PadLeft(width, match.Groups[1].Value.Contains("0") ? '0' : ' ');
            });
        }

        /// <summary>What Agent does for a logged event: each enabled alert on its number (or severity), database and keyword
        /// counts it and mails each operator notified by e-mail.</summary>
        private static void Fire(Session session, long number, long severity, string text)
        {
            var msdb = session.Connection("msdb");
            var now = DateTime.Now;
            var date = long.Parse(now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            var time = long.Parse(now.ToString("HHmmss", CultureInfo.InvariantCulture));
            var alerts = Catalog.Query(msdb, "SELECT id, name, notification_message FROM sysalerts WHERE enabled = 1 "
                + "AND (message_id = @number OR message_id = 0 AND severity = @severity) AND (database_name IS NULL OR database_name = @database) "
                + "AND (event_description_keyword IS NULL OR instr(lower(@text), lower(event_description_keyword)) > 0)",
                "@number", number, "@severity", severity, "@database", session.Database, "@text", text);
            // Alerts fire at once inside RAISERROR, and delay_between_responses is ignored. SQL
            // Server Agent instead responds to the logged event later and waits that delay before
            // responding again. Only e-mail notifications (method bit 1) are sent here, never
            // pager or net send.
            foreach (var alert in alerts)
            {
                Catalog.Run(msdb, "UPDATE sysalerts SET occurrence_count = occurrence_count + 1, last_occurrence_date = @date, last_occurrence_time = @time, "
                    + "last_response_date = @date, last_response_time = @time WHERE id = @id", "@date", date, "@time", time, "@id", alert[0]);
                var body = alert[2] is string comment ? text + "\r\n\r\n" + comment : text;
                foreach (var op in Catalog.Query(msdb, "SELECT o.id, o.email_address FROM sysnotifications n JOIN sysoperators o ON o.id = n.operator_id "
                    + "WHERE n.alert_id = @id AND n.notification_method & 1 = 1 AND o.enabled = 1 AND o.email_address IS NOT NULL", "@id", alert[0]))
                {
                    Mail(session, null, (string)op[1], string.Format("SQL Server Alert System: '{0}' occurred on \\\\{1}", alert[1], session.ServerName), body);
                    Catalog.Run(msdb, "UPDATE sysoperators SET last_email_date = @date, last_email_time = @time WHERE id = @id",
                        "@date", date, "@time", time, "@id", op[0]);
                }
            }
        }

        /// <summary>Delivers one mail: a file in the mail folder, headers then the body.</summary>
        private static void Mail(Session session, string profile, string to, string subject, string body)
        {
            var folder = Path.GetFullPath(session.Settings.MailFolder);
            Directory.CreateDirectory(folder);
            var text = new StringBuilder()
                .Append("From: ").Append(profile ?? "SQL Server Agent").Append(" <").Append(session.ServerName.Replace('\\', '.')).Append(">\r\n")
                .Append("To: ").Append(to).Append("\r\n")
                .Append("Date: ").Append(DateTime.Now.ToString("r", CultureInfo.InvariantCulture)).Append("\r\n")
                .Append("Subject: ").Append(subject).Append("\r\n\r\n")
                .Append(body).Append("\r\n");
            File.WriteAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture) + "-"
                + Guid.NewGuid().ToString("N").Substring(0, 8) + ".eml"), text.ToString());
        }
    }
}
