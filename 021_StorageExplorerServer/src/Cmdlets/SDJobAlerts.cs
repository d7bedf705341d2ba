using System;
using System.Data.SqlClient;
using System.Management.Automation;
using Alerting.Alerting;
using Alerting.Alerting.Jobs;
using Alerting.Entity;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace StorageExplorerServer.Cmdlets
{
    /// <summary>
    /// The alert job's cmdlet: runs the non-optimal alerts (AlertProcessor) on the instance's Storage Explorer database
    /// and writes the notifications it sent.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "SDAlertScript")]
    public class SDAlertScript : ServerInstanceCmdletBase
    {
        protected override void RunProcessRecord()
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                WriteObject(new AlertProcessor(connection).CheckForOptimal(), true);
            }
        }
    }

    /// <summary>
    /// Base of the job-alert cmdlets: the job type, and the alert manager on the instance.
    /// </summary>
    public abstract class SDJobAlertCmdletBase : ServerInstanceCmdletBase
    {
        [Parameter(Mandatory = true, HelpMessage = "The job: CONFIG, PERFORMANCE or ALERT")]
        public JobType JobType { get; set; }

        protected override void RunProcessRecord()
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                AlertManager.Initialize(new Server(new ServerConnection(connection)));
                WriteObject(Run(AlertManager.get().JobAlertManager));
            }
        }

        protected abstract object Run(JobAlertManager jobAlertManager);
    }

    /// <summary>
    /// Raises the job-failure alert of a job (a failure action of its Agent job), or clears it with -Clear.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, SDJobAlertConstants.CMDLETNAME_JOB_FAIL_ALERT_NOTIFICATION)]
    public class SDJobFailAlert : SDJobAlertCmdletBase
    {
        [Parameter(Mandatory = false)]
        public SwitchParameter Clear { get; set; }

        protected override object Run(JobAlertManager jobAlertManager)
        {
            return Clear ? jobAlertManager.ClearJobFailed(JobType) : jobAlertManager.DoJobFailed(JobType);
        }
    }

    /// <summary>
    /// Raises the time-out alert of a job that ran longer than its time-out value, or clears it with -Clear.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, SDJobAlertConstants.CMDLETNAME_JOB_TIMEOUT_ALERT_NOTIFICATION)]
    public class SDJobTimeoutAlert : SDJobAlertCmdletBase
    {
        [Parameter(Mandatory = false)]
        public SwitchParameter Clear { get; set; }

        protected override object Run(JobAlertManager jobAlertManager)
        {
            return Clear ? jobAlertManager.ClearJobTimeoutValueExceeded(JobType) : jobAlertManager.DoJobTimeoutValueExceeded(JobType);
        }
    }

    /// <summary>
    /// Stores the alert configuration of a job: the e-mail address, whether failures and time-outs are alerted, and the
    /// time-out value in minutes.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, SDJobAlertConstants.CMDLETNAME_JOB_ALERT_CONFIGURATION)]
    public class SDJobAlertConfig : SDJobAlertCmdletBase
    {
        [Parameter(Mandatory = true)]
        public string EmailAddress { get; set; }

        [Parameter(Mandatory = false)]
        public SwitchParameter JobFailAlerts { get; set; }

        [Parameter(Mandatory = false)]
        public SwitchParameter JobTimeoutAlerts { get; set; }

        [Parameter(Mandatory = false)]
        public int JobTimeoutValue { get; set; }

        protected override object Run(JobAlertManager jobAlertManager)
        {
            var configuration = jobAlertManager.GetJobAlertConfiguration(JobType) ?? JobAlertConfiguration.New(JobType);
            configuration.UpdateEmailAddress(EmailAddress);
            configuration.UpdateEmailAlerting(true);
            configuration.UpdateJobErrorAlerting(JobFailAlerts);
            configuration.UpdateJobTimeoutAlerting(JobTimeoutAlerts);
            if (JobTimeoutValue > 0)
                configuration.UpdateJobTimeoutValue(TimeSpan.FromMinutes(JobTimeoutValue));
            configuration.EnsureOnServer();
            AlertManager.get().UsingSQLConnection(conn => configuration.StoreAlertConfigurations(conn));
            return configuration.AlertConfigurationItem;
        }
    }
}
