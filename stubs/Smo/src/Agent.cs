// Stands in for SMO's Microsoft.SqlServer.Management.Smo.Agent: the Agent's jobs, alerts, operators and
// notifications, read from msdb (sysjobs, sysalerts, sysoperators) and changed through msdb's procedures
// (sp_add_alert, sp_delete_alert, sp_add_operator, sp_update_operator, sp_delete_operator,
// sp_add_notification, sp_send_dbmail) over the caller's connection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo.Agent
{
    [Flags]
    public enum NotifyMethods
    {
        None = 0,
        NotifyEmail = 1,
        Pager = 2,
        NetSend = 4,
        NotifyAll = 7
    }

    public class JobServer
    {
        internal JobServer(Server parent)
        {
            Parent = parent;
            Alerts = new AlertCollection(this);
            Jobs = new JobCollection(this);
            Operators = new OperatorCollection(this);
        }

        public AlertCollection Alerts { get; }

        public JobCollection Jobs { get; }

        public OperatorCollection Operators { get; }

        public Server Parent { get; }

        internal ServerConnection Connection => Parent.ConnectionContext;

        /// <summary>Sends a test mail through the Database Mail profile to the operators' e-mail addresses.</summary>
        public void TestMailProfile(string profileName)
        {
            var recipients = string.Join(";", Operators.Select(o => o.EmailAddress).Where(a => !string.IsNullOrEmpty(a)));
            Connection.Execute("EXEC msdb.dbo.sp_send_dbmail @profile_name = @profile, @recipients = @recipients, @subject = @subject, @body = @body",
                "@profile", profileName, "@recipients", recipients, "@subject", "Test mail", "@body", "Test mail through profile " + profileName);
        }
    }

    public class Alert
    {
        public Alert(JobServer jobServer, string name)
        {
            Parent = jobServer;
            Name = name;
        }

        public string DatabaseName { get; set; }

        public string EventDescriptionKeyword { get; set; }

        public NotifyMethods IncludeEventDescription { get; set; }

        public int MessageID { get; set; }

        public string Name { get; }

        public JobServer Parent { get; }

        public int Severity { get; set; }

        public void AddNotification(string operatorName, NotifyMethods notifyMethod)
        {
            Parent.Connection.Execute("EXEC msdb.dbo.sp_add_notification @alert_name = @alert, @operator_name = @operator, @notification_method = @method",
                "@alert", Name, "@operator", operatorName, "@method", (int)notifyMethod);
        }

        public void Create()
        {
            Parent.Connection.Execute("EXEC msdb.dbo.sp_add_alert @name = @name, @message_id = @message, @severity = @severity, "
                + "@database_name = @database, @event_description_keyword = @keyword, @include_event_description_in = @include",
                "@name", Name, "@message", MessageID, "@severity", Severity, "@database", DatabaseName, "@keyword", EventDescriptionKeyword,
                "@include", (int)IncludeEventDescription);
        }

        public void Drop()
        {
            Parent.Connection.Execute("EXEC msdb.dbo.sp_delete_alert @name = @name", "@name", Name);
        }
    }

    /// <summary>The alerts of msdb.dbo.sysalerts, read on each use.</summary>
    public class AlertCollection : SmoCollection<Alert>
    {
        private readonly JobServer _jobServer;

        internal AlertCollection(JobServer jobServer)
        {
            _jobServer = jobServer;
        }

        /// <summary>
        /// The query reads msdb as it is at the moment of the call; SMO's own collections keep the
        /// objects they have loaded until Refresh is called.
        /// </summary>
        protected override IEnumerable<Alert> Read(string name)
        {
            var rows = _jobServer.Connection.Table("SELECT name, message_id, severity, database_name, event_description_keyword, include_event_description "
                + "FROM msdb.dbo.sysalerts WHERE @name IS NULL OR name = @name ORDER BY name", "@name", name);
            return rows.Rows.Cast<DataRow>().Select(r => new Alert(_jobServer, (string)r["name"])
            {
                MessageID = Convert.ToInt32(r["message_id"]),
                Severity = Convert.ToInt32(r["severity"]),
                DatabaseName = r["database_name"] as string,
                EventDescriptionKeyword = r["event_description_keyword"] as string,
                IncludeEventDescription = (NotifyMethods)Convert.ToInt32(r["include_event_description"])
            }).ToList();
        }
    }

    public class Operator
    {
        public Operator(JobServer jobServer, string name)
        {
            Parent = jobServer;
            Name = name;
        }

        public string EmailAddress { get; set; }

        public string Name { get; }

        public JobServer Parent { get; }

        public void Alter()
        {
            // Always passes the e-mail address; SMO's Alter sends only the properties changed
            // since the object was read or created.
            Parent.Connection.Execute("EXEC msdb.dbo.sp_update_operator @name = @name, @email_address = @email", "@name", Name, "@email", EmailAddress);
        }

        public void Create()
        {
            Parent.Connection.Execute("EXEC msdb.dbo.sp_add_operator @name = @name, @email_address = @email", "@name", Name, "@email", EmailAddress);
        }

        public void Drop()
        {
            Parent.Connection.Execute("EXEC msdb.dbo.sp_delete_operator @name = @name", "@name", Name);
        }
    }

    /// <summary>The operators of msdb.dbo.sysoperators, read on each use.</summary>
    public class OperatorCollection : SmoCollection<Operator>
    {
        private readonly JobServer _jobServer;

        internal OperatorCollection(JobServer jobServer)
        {
            _jobServer = jobServer;
        }

        protected override IEnumerable<Operator> Read(string name)
        {
            var rows = _jobServer.Connection.Table("SELECT name, email_address FROM msdb.dbo.sysoperators WHERE @name IS NULL OR name = @name ORDER BY name",
                "@name", name);
            return rows.Rows.Cast<DataRow>().Select(r => new Operator(_jobServer, (string)r["name"]) { EmailAddress = r["email_address"] as string }).ToList();
        }
    }

    public class Job
    {
        /// <summary>
        /// This constructor is internal, so jobs come only from reading msdb.dbo.sysjobs; SMO's Job
        /// has a public constructor for creating new jobs.
        /// </summary>
        internal Job(JobServer parent, string name, Guid jobID)
        {
            Parent = parent;
            Name = name;
            JobID = jobID;
        }

        public Guid JobID { get; }

        public string Name { get; }

        public JobServer Parent { get; }
    }

    /// <summary>The jobs of msdb.dbo.sysjobs, read on each use.</summary>
    public class JobCollection : SmoCollection<Job>
    {
        private readonly JobServer _jobServer;

        internal JobCollection(JobServer jobServer)
        {
            _jobServer = jobServer;
        }

        protected override IEnumerable<Job> Read(string name)
        {
            var rows = _jobServer.Connection.Table("SELECT name, job_id FROM msdb.dbo.sysjobs WHERE @name IS NULL OR name = @name ORDER BY name", "@name", name);
            return rows.Rows.Cast<DataRow>().Select(r => new Job(_jobServer, (string)r["name"], new Guid(r["job_id"].ToString()))).ToList();
        }
    }
}
