/*
 * Wraps one SMO Server and keeps the credentials, the verification state and the cached directory
 * paths used to reach it. You pick an authentication mode with applyIntegratedSecurity,
 * applySQLCredentials or removeAllCredentials, and CreateConnectionString builds the connection
 * string from that mode. verifyConnection rebuilds the Server on a fresh connection and marks the
 * configuration valid only for a sysadmin login on a reachable node. Lookups made through
 * authenticateFunction or authenticateAction send any failure to handleFailedAuthentication. That
 * method records the error, raises verificationFailedOfCredentials and rethrows, so
 * IsValidConfiguration turns false again.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;

using Logger;

using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using StorageTypeLibrary.Utility;

#endregion

namespace StorageExplorerServer.InstanceManager
{
    public class ServerData
    {
        #region Fields

        /// <summary>
        /// Each ServerData holds its own reference to the shared server logger.
        /// </summary>
        private ILogger Logger = EnvironmentSettings.ServerLogger;

        /// <summary>
        /// Filled lazily by DataDirectory and then kept, even if the credentials or the connection
        /// change later.
        /// </summary>
        private DirectoryInfo _DataDirectory;
        private DirectoryInfo _LogDirectory;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Starts with no authentication mode, so CreateConnectionString returns null and
        /// createConnection throws until credentials are applied.
        /// </summary>
        public ServerData(Server server)
        {
            this.Server = server;
            this.CurrentAuthenticationMethod = AuthenticationType.NONE;
            // connectionError is set to null only by a successful verifyConnection, and
            // IsValidConfiguration reads that.
            this.connectionError = InstanceManagerException.VOID_EXCEPTION;
        }

        #endregion

        #region Public Events

        public event CredentialsFailure verificationFailedOfCredentials;

        public event CredentialsVerified verificationOfCredentialsSucceeded;

        #endregion

        #region Public Properties

        public AuthenticationType CurrentAuthenticationMethod { get; private set; }

        public DirectoryInfo DataDirectory
        {
            get
            {
                // The path is fetched only while the configuration is valid. Otherwise the getter
                // returns whatever is cached, which is null on first use.
                if (this.IsValidConfiguration && this._DataDirectory == null)
                {
                    // If reading the path fails, authenticateFunction rethrows, so this getter can
                    // throw and leaves the cache empty.
                    var masterDBPath = this.authenticateFunction(() => this.Server.MasterDBPath);
                    this._DataDirectory = new DirectoryInfo(masterDBPath);
                }

                return this._DataDirectory;
            }
        }

        public bool IsClustered { get { return this.Server.IsClustered; } }

        public bool IsClusteredActiveNode
        {
            get
            {
                if (!this.IsClustered)
                    return false;

                var computerName = Dns.GetHostName();
                var physicalnetBIOSName = this.Server.ComputerNamePhysicalNetBIOS;
                this.Logger.Verbose("Comparing host name (\"{0}\") to Cluster physical net bios name (\"{1}\") to see if this is the active node" , computerName , physicalnetBIOSName);
                // The node owns the clustered instance when the local host name equals the
                // physical NetBIOS name. The comparison ignores case, so "node1" and "NODE1" count
                // as the active node.
                var result = string.Equals(computerName , physicalnetBIOSName , StringComparison.OrdinalIgnoreCase);

                return result;
            }
        }

        public bool IsValidConfiguration { get { return this.connectionError == null; } }

        public DirectoryInfo LogDirectory
        {
            get
            {
                if (this.IsValidConfiguration && this._LogDirectory == null)
                {
                    // Same lazy and cached pattern as DataDirectory, using the master database log
                    // path.
                    var masterDBLogPath = this.authenticateFunction(() => this.Server.MasterDBLogPath);
                    this._LogDirectory = new DirectoryInfo(masterDBLogPath);
                }

                return this._LogDirectory;
            }
        }

        public string Name { get { return this.Server.Name; } }

        public Server Server { get; private set; }

        #endregion

        #region Properties

        private InstanceManagerException connectionError { get; set; }

        private string SQLPassword { get; set; }

        private string SQLUserName { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Clears the stored SQL login so that only the Windows identity is used for later
        /// connections.
        /// </summary>
        public void applyIntegratedSecurity()
        {
            this.SQLUserName = null;
            this.SQLPassword = null;
            this.CurrentAuthenticationMethod = AuthenticationType.INTEGRATED;
        }

        public void applySQLCredentials(string userName , string passWord)
        {
            this.SQLUserName = userName;
            this.SQLPassword = passWord;
            this.CurrentAuthenticationMethod = AuthenticationType.SQL;
        }

        /// <summary>
        /// Uses GetDatabase, so the name match is case-sensitive and a failed lookup throws rather
        /// than returning false.
        /// </summary>
        public bool ContainsDatabase(string name) { return this.GetDatabase(name) != null; }

        public SqlConnection createConnection()
        {
            var destination = this.CreateConnectionString();
            if (string.IsNullOrEmpty(destination) )
            {
                var msg = "Unable to create a connection as the connection string is empty";
                this.Logger.Warning(msg);
                throw new InvalidOperationException(msg);
            }

            return new SqlConnection(destination);
        }

        public string CreateConnectionString()
        {
            // With no mode chosen there is nothing to connect with, and createConnection turns
            // this null into an InvalidOperationException.
            if (this.CurrentAuthenticationMethod == AuthenticationType.NONE)
                return null;

            var connectionBuilder = new SqlConnectionStringBuilder();
            connectionBuilder.DataSource = this.Server.Name;

            if (this.CurrentAuthenticationMethod == AuthenticationType.SQL)
            {
                // A null user name or password becomes an empty string, so the builder always
                // receives a value in SQL mode.
                connectionBuilder.UserID = this.SQLUserName != null ? this.SQLUserName : string.Empty;
                connectionBuilder.Password = this.SQLPassword != null ? this.SQLPassword : string.Empty;
            }

            // Set after the SQL branch, so it is true only in INTEGRATED mode and false in SQL
            // mode.
            connectionBuilder.IntegratedSecurity = this.CurrentAuthenticationMethod == AuthenticationType.INTEGRATED;
            var connectionString = connectionBuilder.ToString();
            // The logged copy has its password scrubbed. The returned string still contains it.
            this.Logger.Debug("Creating connection string: " + StringUtility.ScrubPasswordFromConnectionString(connectionString));
            return connectionString;
        }

        /// <summary>
        /// Runs the callback against a separate Server on a new connection, not against
        /// this.Server. The connection is disposed once the callback returns.
        /// </summary>
        public void ExecuteQuery(Action<Server> query)
        {
            using (var connection = this.createConnection())
            {
                var server = new Server(new ServerConnection(connection));
                this.authenticateAction(() => query(server));
            }
        }

        public Database GetDatabase(string name)
        {
            // Only fetching the collection goes through authenticateFunction. Errors raised while
            // enumerating it reach the caller directly.
            var databases = this.authenticateFunction(() => this.Server.Databases);
            foreach (Database database in databases)
            {
                // Exact, case-sensitive comparison. The first match wins, and null means no
                // database has that name.
                if (database.Name.Equals(name))
                    return database;
            }

            return null;
        }

        /// <summary>
        /// The stored user name and password stay in place, but CreateConnectionString ignores them
        /// unless the mode is SQL again.
        /// </summary>
        public void removeAllCredentials() { this.CurrentAuthenticationMethod = AuthenticationType.NONE; }

        public override string ToString() { return this.Server.Name; }

        public void UpdateConnection()
        {
            // Replaces the wrapped Server, so later property reads go over the new connection. The
            // cached directories are not reset.
            this.Server = new Server(new ServerConnection(this.createConnection()));
        }

        public bool verifyConnection()
        {
            // Returns false without changing connectionError.
            if (this.CurrentAuthenticationMethod == AuthenticationType.NONE)
                return false;

            // Built before the try block so that each catch can log it with the password scrubbed.
            var connectionString = this.CreateConnectionString();
            try
            {
                // Must run first, so that the cluster and role checks below query the newly built
                // connection.
                this.UpdateConnection();

                if (this.IsClustered && !this.IsClusteredActiveNode)
                {
                    this.Logger.Info("Part of a cluster but is currently not the active node, reporting {0} as unverified" , this.Server.Name);
                    // This branch and the non-sysadmin branch return false but leave
                    // connectionError as it was.
                    return false;
                }

                this.Logger.Info("Server Roles of this connection : {0}" , this.Server.ConnectionContext.FixedServerRoles);
                FixedServerRoles roles = this.Server.ConnectionContext.FixedServerRoles;

                // The SysAdmin flag is tested bitwise. Any other role without that bit counts as
                // not verified.
                bool isSysAdmin = !((roles & FixedServerRoles.SysAdmin) == 0);
                if(!isSysAdmin)
                    return false;
                // Reached only for a sysadmin login on a non-clustered server or on the active
                // cluster node.
                this.connectionError = null;
            }
            catch (SqlException e)
            {
                // Exceptions of other types than the three caught here propagate to the caller.
                this.connectionError = new InstanceManagerException("verifyConnection()" , e);
                this.Logger.Info("Unable to connect with the string\"{0}\" because : {1}" , StringUtility.ScrubPasswordFromConnectionString(connectionString) , e.Message);
                return false;
            }
            catch (InstanceManagerException e)
            {
                this.connectionError = e;
                this.Logger.Info("Unable to connect with the string\"{0}\" because : {1}" , StringUtility.ScrubPasswordFromConnectionString(connectionString) , e.Message);
                return false;
            }
            catch (ConnectionException e)
            {
                this.connectionError = new InstanceManagerException("verifyConnection()" , e);
                this.Logger.Info("Unable to connect with the string\"{0}\" because : {1}" , StringUtility.ScrubPasswordFromConnectionString(connectionString) , e.Message);
                return false;
            }

            return true;
        }

        #endregion

        private void authenticateAction(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                this.handleFailedAuthentication(e);
            }
        }

        private T authenticateFunction<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (Exception e)
            {
                this.handleFailedAuthentication(e);
                // handleFailedAuthentication ends by throwing, so this return is not reached as
                // the code stands.
                return default(T);
            }
        }

        private DataSet ExecuteQuery2(string query)
        {
            DataSet resultSet = null;
            using (var connection = this.createConnection())
            {
                var serverConnection = new ServerConnection(connection);
                resultSet = serverConnection.ExecuteWithResults(query);
            }
            return resultSet;
        }

        private void handleFailedAuthentication(Exception e)
        {
            // The error is stored before the event fires, so listeners already see
            // IsValidConfiguration as false.
            this.connectionError = new InstanceManagerException("An authentication action failed" , e);

            this.Logger.Error(e , "An authentication action failed");

            if (this.verificationFailedOfCredentials != null)
                this.verificationFailedOfCredentials(this);

            throw this.connectionError;
        }

        #region Delegates

        public delegate void CredentialsFailure(ServerData serverData);

        public delegate void CredentialsVerified();

        #endregion
    }
}
