using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Storage.Terms.Resources;
using Utilities.Database;

namespace StorageExplorerServer.InstanceManager
{
    /// <summary>
    /// Creates and removes the Storage Explorer database (SCRIPT_CREATE_DB, then the schema of
    /// SCRIPT_CREATE_DB_TABLES) and its Agent jobs on one instance.
    /// </summary>
    public class StorageExplorerDBManager : IStorageExplorerDBManager
    {
        private readonly ServerData _ServerData;
        private DirectoryInfo _DataDirectory;
        private DirectoryInfo _LogDirectory;

        public StorageExplorerDBManager(ServerData serverData)
        {
            _ServerData = serverData;
            JobManager = new StorageExplorerJobManager(serverData);
        }

        public StorageExplorerJobManager JobManager { get; private set; }

        /// <summary>The folder for the data files: the instance's default unless set.</summary>
        public DirectoryInfo DataDirectory
        {
            get { return _DataDirectory ?? _ServerData.DataDirectory; }
            set { _DataDirectory = value; }
        }

        /// <summary>The folder for the log files: the instance's default unless set.</summary>
        public DirectoryInfo LogDirectory
        {
            get { return _LogDirectory ?? _ServerData.LogDirectory; }
            set { _LogDirectory = value; }
        }

        public bool IsValidConfiguration
        {
            get { return _ServerData.IsValidConfiguration; }
        }

        /// <summary>True when the instance holds the database.</summary>
        public bool IsExisting
        {
            get { return _ServerData.ContainsDatabase(DatabaseName); }
        }

        private static string DatabaseName
        {
            get { return EnvironmentSettings.GetDatabaseName(); }
        }

        /// <summary>True when the instance has Storage Explorer's Agent jobs.</summary>
        public static bool SEJobsExistOnServer(ServerData server)
        {
            foreach (Microsoft.SqlServer.Management.Smo.Agent.Job job in server.Server.JobServer.Jobs)
            {
                if (job.Name.StartsWith(DatabaseStrings.JOB_NAME_PREFIX))
                    return true;
            }
            return false;
        }

        /// <summary>Creates the database, its tables and the jobs.</summary>
        public void ExecuteFullCreation()
        {
            using (var connection = _ServerData.createConnection())
            {
                connection.Open();
                SQLUtilities.RunNonQuery(connection, DatabaseStrings.SCRIPT_CREATE_DB);
                connection.ChangeDatabase(DatabaseName);
                // The script's batches end at GO lines, which SQL Server does not take inside a batch.
                foreach (string batch in Regex.Split(DatabaseStrings.SCRIPT_CREATE_DB_TABLES, @"^\s*GO\s*$", RegexOptions.Multiline))
                {
                    if (batch.Trim().Length > 0)
                        SQLUtilities.RunNonQuery(connection, batch);
                }
            }
            ExecuteCreateJobs();
        }

        /// <summary>Creation on the server that the caller has verified.</summary>
        public void ExecuteCreation(ServerData serverData)
        {
            new StorageExplorerDBManager(serverData) { DataDirectory = _DataDirectory, LogDirectory = _LogDirectory }.ExecuteFullCreation();
        }

        public void ExecuteCreateJobs()
        {
            JobManager.CreateJobs();
        }

        public void ExecuteDeleteJobs()
        {
            JobManager.DeleteJobs();
        }

        /// <summary>Removes the jobs, then drops the database (deleteFiles) or detaches it, leaving its files.</summary>
        public void ExecuteDeletion(bool deleteFiles)
        {
            ExecuteDeleteJobs();
            using (var connection = _ServerData.createConnection())
            {
                connection.Open();
                if (deleteFiles)
                {
                    SQLUtilities.RunNonQuery(connection, "DROP DATABASE [" + DatabaseName.Replace("]", "]]") + "]");
                }
                else
                {
                    using (var command = new SqlCommand("EXEC master.dbo.sp_detach_db @dbname = @name", connection))
                    {
                        command.Parameters.AddWithValue("@name", DatabaseName);
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
