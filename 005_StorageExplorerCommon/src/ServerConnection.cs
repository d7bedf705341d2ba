using System.Data.SqlClient;

namespace StorageExplorer.Common
{
    /// <summary>
    /// The SQL Server that the explorer works on: one shared connection description, set from the
    /// host's active connection and read by every query.
    /// </summary>
    public class ServerConnection
    {
        private static readonly ServerConnection _Current = new ServerConnection();

        private SqlConnectionStringBuilder _Builder = new SqlConnectionStringBuilder();

        public static ServerConnection CurrentConnection()
        {
            return _Current;
        }

        public string ServerName
        {
            get { return _Builder.DataSource; }
        }

        public string ConnectionString
        {
            get { return _Builder.ConnectionString; }
        }

        /// <summary>
        /// Integrated security, or the SQL login given.
        /// </summary>
        public void SetCurrentServer(string serverName, bool integratedSecurity, string userName, string password)
        {
            var builder = new SqlConnectionStringBuilder { DataSource = serverName, IntegratedSecurity = integratedSecurity };
            if (!integratedSecurity)
            {
                builder.UserID = userName;
                builder.Password = password;
            }
            _Builder = builder;
        }

        public void SetCurrentDatabase(string databaseName)
        {
            _Builder.InitialCatalog = databaseName;
        }
    }
}
