// Stands in for SMO's Microsoft.SqlServer.Management.Common: ServerConnection over the caller's own
// System.Data.SqlClient.SqlConnection; each member runs its T-SQL on that connection, values as parameters.
using System;
using System.Data;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    public class ConnectionSettings
    {
        private readonly SqlConnection _connection;

        protected ConnectionSettings(SqlConnection connection)
        {
            _connection = connection;
        }

        public string ConnectionString => _connection.ConnectionString;

        public SqlConnection SqlConnectionObject => _connection;
    }

    [Flags]
    public enum FixedServerRoles
    {
        None = 0,
        SysAdmin = 1,
        ServerAdmin = 2,
        SetupAdmin = 4,
        SecurityAdmin = 8,
        ProcessAdmin = 16,
        DBCreator = 32,
        DiskAdmin = 64,
        BulkAdmin = 128
    }

    public class ServerConnection : ConnectionSettings
    {
        private static readonly string[] RoleNames = { "sysadmin", "serveradmin", "setupadmin", "securityadmin", "processadmin", "dbcreator", "diskadmin", "bulkadmin" };

        public ServerConnection(SqlConnection sqlConnection) : base(sqlConnection)
        {
        }

        /// <summary>The fixed server roles the login is a member of (IS_SRVROLEMEMBER of each).</summary>
        public FixedServerRoles FixedServerRoles
        {
            get
            {
                var roles = FixedServerRoles.None;
                for (var i = 0; i < RoleNames.Length; i++)
                    if (ExecuteScalar("SELECT IS_SRVROLEMEMBER(@role)", "@role", RoleNames[i]) as int? == 1)
                        roles |= (FixedServerRoles)(1 << i);
                return roles;
            }
        }

        public DataSet ExecuteWithResults(string sqlCommand)
        {
            var set = new DataSet();
            using (var adapter = new SqlDataAdapter(Command(sqlCommand)))
                adapter.Fill(set);
            return set;
        }

        public int ExecuteNonQuery(string sqlCommand)
        {
            using (var command = Command(sqlCommand)) return command.ExecuteNonQuery();
        }

        /// <summary>A command on the caller's connection (opened when closed) with named parameter values.</summary>
        internal SqlCommand Command(string sqlCommand, params object[] namesAndValues)
        {
            if (SqlConnectionObject.State != ConnectionState.Open) SqlConnectionObject.Open();
            var command = new SqlCommand(sqlCommand, SqlConnectionObject);
            for (var i = 0; i < namesAndValues.Length; i += 2)
                command.Parameters.AddWithValue((string)namesAndValues[i], namesAndValues[i + 1] ?? DBNull.Value);
            return command;
        }

        internal object ExecuteScalar(string sqlCommand, params object[] namesAndValues)
        {
            using (var command = Command(sqlCommand, namesAndValues)) return command.ExecuteScalar();
        }

        internal void Execute(string sqlCommand, params object[] namesAndValues)
        {
            using (var command = Command(sqlCommand, namesAndValues)) command.ExecuteNonQuery();
        }

        internal DataTable Table(string sqlCommand, params object[] namesAndValues)
        {
            var table = new DataTable();
            using (var command = Command(sqlCommand, namesAndValues))
            using (var adapter = new SqlDataAdapter(command))
                adapter.Fill(table);
            return table;
        }
    }
}

namespace Microsoft.SqlServer.Management.Common
{
    public class ConnectionException : Exception
    {
        public ConnectionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class ConnectionFailureException : ConnectionException
    {
        public ConnectionFailureException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
