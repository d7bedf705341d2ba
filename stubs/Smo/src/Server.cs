// Stands in for SMO's Microsoft.SqlServer.Management.Smo: Server, its databases and user-defined messages,
// read and changed in T-SQL (sys.databases, sys.messages, sp_addmessage, sp_dropmessage) over the caller's connection.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo.Agent;

namespace Microsoft.SqlServer.Management.Smo
{
    public enum SqlSmoState
    {
        Pending,
        Creating,
        Existing,
        ToBeDropped,
        Dropped
    }

    /// <summary>The default folders of an instance's data and log files.</summary>
    public interface IServerInformation
    {
        string MasterDBLogPath { get; }

        string MasterDBPath { get; }
    }

    public class Server : IServerInformation
    {
        /// <summary>The local default instance, signed in with integrated security.</summary>
        public Server() : this(".")
        {
        }

        /// <summary>The named instance (host[\instance][,port]), signed in with integrated security.</summary>
        public Server(string name) : this(new ServerConnection(new SqlConnection(new SqlConnectionStringBuilder { DataSource = name, IntegratedSecurity = true }.ConnectionString)))
        {
        }

        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
            JobServer = new JobServer(this);
            Databases = new DatabaseCollection(this);
            UserDefinedMessages = new UserDefinedMessageCollection(this);
        }

        public ServerConnection ConnectionContext { get; }

        public DatabaseCollection Databases { get; }

        public JobServer JobServer { get; }

        public string ComputerNamePhysicalNetBIOS => (string)ConnectionContext.ExecuteScalar("SELECT CONVERT(nvarchar(128), SERVERPROPERTY('ComputerNamePhysicalNetBIOS'))");

        public string Edition => (string)ConnectionContext.ExecuteScalar("SELECT CONVERT(nvarchar(128), SERVERPROPERTY('Edition'))");

        public bool IsClustered => System.Convert.ToInt32(ConnectionContext.ExecuteScalar("SELECT CONVERT(int, SERVERPROPERTY('IsClustered'))")) == 1;

        /// <summary>The folder of master's log file.</summary>
        public string MasterDBLogPath => Path.GetDirectoryName((string)ConnectionContext.ExecuteScalar("SELECT physical_name FROM sys.master_files WHERE database_id = 1 AND type = 1"));

        /// <summary>The folder of master's data file.</summary>
        public string MasterDBPath => Path.GetDirectoryName((string)ConnectionContext.ExecuteScalar("SELECT physical_name FROM sys.master_files WHERE database_id = 1 AND type = 0"));

        /// <summary>The instance as the connection names it (its data source).</summary>
        public string Name => new SqlConnectionStringBuilder(ConnectionContext.ConnectionString).DataSource;

        public UserDefinedMessageCollection UserDefinedMessages { get; }
    }

    /// <summary>Objects read by name from the server on each use; a name not there gives null.</summary>
    public abstract class SmoCollection<T> : IEnumerable<T> where T : class
    {
        public int Count => Read(null).Count();

        public T this[string name] => Read(name).FirstOrDefault();

        public bool Contains(string name) => this[name] != null;

        public IEnumerator<T> GetEnumerator() => Read(null).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>All objects when name is null, else those of that name.</summary>
        protected abstract IEnumerable<T> Read(string name);
    }

    public class Database
    {
        internal Database(Server parent, string name, int id)
        {
            Parent = parent;
            Name = name;
            ID = id;
        }

        public int ID { get; }

        public string Name { get; }

        public Server Parent { get; }
    }

    /// <summary>The databases of sys.databases, read on each use.</summary>
    public class DatabaseCollection : SmoCollection<Database>
    {
        private readonly Server _server;

        internal DatabaseCollection(Server server)
        {
            _server = server;
        }

        protected override IEnumerable<Database> Read(string name)
        {
            var rows = _server.ConnectionContext.Table("SELECT name, database_id FROM sys.databases WHERE @name IS NULL OR name = @name ORDER BY name",
                "@name", name);
            return rows.Rows.Cast<DataRow>().Select(r => new Database(_server, (string)r["name"], System.Convert.ToInt32(r["database_id"]))).ToList();
        }
    }

    public class UserDefinedMessage
    {
        public UserDefinedMessage(Server server, int id) : this(server, id, "us_english")
        {
        }

        public UserDefinedMessage(Server server, int id, string language)
        {
            Parent = server;
            ID = id;
            Language = language;
        }

        public int ID { get; }

        public bool IsLogged { get; set; }

        public string Language { get; set; }

        public Server Parent { get; }

        public int Severity { get; set; }

        public string Text { get; set; }

        public void Create()
        {
            Parent.ConnectionContext.Execute("EXEC sp_addmessage @msgnum = @id, @severity = @severity, @msgtext = @text, @lang = @lang, @with_log = @log",
                "@id", ID, "@severity", Severity, "@text", Text, "@lang", Language, "@log", IsLogged ? "TRUE" : "FALSE");
        }

        public void Drop()
        {
            Parent.ConnectionContext.Execute("EXEC sp_dropmessage @msgnum = @id, @lang = @lang", "@id", ID, "@lang", Language);
        }
    }

    /// <summary>The user-defined messages of sys.messages (IDs above 50000).</summary>
    public class UserDefinedMessageCollection
    {
        private readonly Server _server;

        internal UserDefinedMessageCollection(Server server)
        {
            _server = server;
        }

        /// <summary>The message with that ID in that language (name or alias of sys.syslanguages), or null.</summary>
        public UserDefinedMessage ItemByIdAndLanguage(int id, string language)
        {
            var rows = _server.ConnectionContext.Table("SELECT m.text, m.severity, m.is_event_logged FROM sys.messages m "
                + "JOIN sys.syslanguages l ON l.lcid = m.language_id WHERE m.message_id = @id AND (l.name = @lang OR l.alias = @lang)",
                "@id", id, "@lang", language);
            if (rows.Rows.Count == 0) return null;
            var row = rows.Rows[0];
            return new UserDefinedMessage(_server, id, language)
            {
                Text = (string)row["text"],
                Severity = System.Convert.ToInt32(row["severity"]),
                IsLogged = System.Convert.ToBoolean(row["is_event_logged"])
            };
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    public static class SmoApplication
    {
        /// <summary>The instances that answer the SQL Browser's broadcast (Name, Server, Instance, IsClustered, Version, IsLocal);
        /// with localOnly, those on this machine.</summary>
        public static DataTable EnumAvailableSqlServers(bool localOnly)
        {
            var table = new DataTable();
            foreach (var column in new[] { "Name", "Server", "Instance", "IsClustered", "Version", "IsLocal" })
                table.Columns.Add(column, column == "IsClustered" || column == "IsLocal" ? typeof(bool) : typeof(string));
            var sources = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();
            foreach (DataRow source in sources.Rows)
            {
                var server = source["ServerName"].ToString();
                var instance = source["InstanceName"].ToString();
                var isLocal = string.Equals(server, System.Environment.MachineName, System.StringComparison.OrdinalIgnoreCase);
                if (localOnly && !isLocal) continue;
                table.Rows.Add(instance.Length == 0 ? server : server + "\\" + instance, server, instance,
                    "Yes".Equals(source["IsClustered"]), source["Version"].ToString(), isLocal);
            }
            return table;
        }
    }
}
