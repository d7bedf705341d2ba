/*
 * Connects the alerting component to a SQL Server instance and exposes its pending standard alert
 * notifications; construction initializes the shared AlertManager, and CheckForOptimal reads from
 * it afterwards.
 */
namespace StorageExplorerServer
{
	using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using Microsoft.SqlServer.Management.Common;
    using Microsoft.SqlServer.Management.Smo;
    using Alerting.Alerting;
    using Logger;

	public class AlertProcessor
	{
        private static readonly ILogger Logger = EnvironmentSettings.ServerLogger;

        public AlertProcessor(SqlConnection sqlConn)
        {
            try
            {
                Alerting.Alerting.AlertManager.Initialize(new Microsoft.SqlServer.Management.Smo.Server(new ServerConnection(sqlConn)));
            }
            catch (Exception ex)
            {
                Logger.Error(@"Error occurred when initializing the Alert Manager : " + ex.Message);
                // The bare throw rethrows the original exception with its stack after logging, so
                // a failed initialization still aborts construction.
                throw;
            }
        }

        public List<StandardAlertNotification> CheckForOptimal()
        {
            return Alerting.Alerting.AlertManager.get().StandardAlertManager.ProcessUpdates();
        }
	}
}
