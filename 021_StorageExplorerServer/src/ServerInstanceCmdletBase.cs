using System;
using System.Data.SqlClient;
using System.Management.Automation;
using Logger;
using StorageExplorerServer.DatabaseMigration;

namespace StorageExplorerServer
{
    /// <summary>
    /// Base of the cmdlets that work on one SQL Server instance: the instance parameter, the connection
    /// string of the Storage Explorer database there, and the schema check before collecting.
    /// </summary>
    public abstract class ServerInstanceCmdletBase : Cmdlet
    {
        [Parameter(Mandatory = false, Position = 0, ValueFromPipelineByPropertyName = true,
                   HelpMessage = "The SQL Server instance")]
        public string SQLInstanceName { get; set; }

        /// <summary>
        /// Writes the SQL queries' results to the debug output when set.
        /// </summary>
        public bool DEBUG_SCRIPT { get; set; }

        public ILogger Logger
        {
            get { return EnvironmentSettings.ServerLogger; }
        }

        /// <summary>
        /// The connection string of the Storage Explorer database on SQLInstanceName.
        /// </summary>
        public string ConnectionString
        {
            get { return SqlCommon.GetConnectionString(SQLInstanceName); }
        }

        protected abstract void RunProcessRecord();

        protected override void ProcessRecord()
        {
            RunProcessRecord();
        }

        /// <summary>
        /// Brings the database's schema to this version.
        /// </summary>
        /// <returns>true when the schema is not at this version (the upgrade failed); the reason is written as a warning.</returns>
        protected bool SchemaUpgrade()
        {
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();
                    SchemaAuditor.EnsureProperDatabaseVersion(connection);
                }
                return false;
            }
            catch (Exception e)
            {
                Logger.LogException("SchemaUpgrade", e, e.Message);
                WriteWarning(e.Message);
                return true;
            }
        }
    }
}
