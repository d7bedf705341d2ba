// Stands in for SQL Server's instance catalog: the databases (one SQLite file each in the data folder, listed in
// master), CREATE/ALTER/DROP DATABASE, the views sys.databases, sys.master_files (the SQLite files, or the file paths of the
// settings DataFilePath and LogFilePath), sys.objects, sys.tables, sys.messages and
// sys.server_principals, and the built-in functions the project calls (DB_NAME, SERVERPROPERTY, OBJECT_ID, GETDATE, NEWID, …).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace Stubs.SqlServer
{
    public class Catalog
    {
        public static readonly HashSet<string> SystemViews = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "databases", "master_files", "objects", "tables", "messages", "server_principals", "syslanguages" };
        public static readonly string VersionText;
        public static readonly string[] FixedServerRoles = { "public", "sysadmin", "securityadmin", "serveradmin", "setupadmin", "processadmin",
            "diskadmin", "dbcreator", "bulkadmin" };
        private static readonly string[] Builtin = { "master", "tempdb", "model", "msdb" };
        private readonly object _lock = new object();

        static Catalog()
        {
            SQLitePCL.raw.SetProvider(new SQLitePCL.SQLite3Provider_e_sqlite3());
            VersionText = string.Format("SQL Server stand-in {0} (X64) on SQLite {1}", TdsServer.Version, SQLitePCL.raw.sqlite3_libversion().utf8_to_string());
        }

        public Catalog(string folder)
        {
            Folder = folder;
        }

        public string Folder { get; }

        public string PathOf(string database) => Path.Combine(Folder, database + ".sqlite");

        public void Open()
        {
            Directory.CreateDirectory(Folder);
            using (var master = Connect("master"))
            {
                Run(master, "CREATE TABLE IF NOT EXISTS databases (database_id INTEGER PRIMARY KEY, name nvarchar(128) NOT NULL UNIQUE COLLATE NOCASE, "
                    + "create_date datetime, recovery_model_desc nvarchar(60))");
                for (var i = 0; i < Builtin.Length; i++)
                    Run(master, "INSERT OR IGNORE INTO databases VALUES (@id, @name, @date, 'SIMPLE')", "@id", i + 1, "@name", Builtin[i], "@date", TdsWriter.DateText(DateTime.Now));
                using (var msdb = Connect("msdb"))
                {
                    Agent.CreateTables(msdb);
                    Alerts.CreateTables(master, msdb);
                }
            }
        }

        private SqliteConnection Connect(string database)
        {
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = PathOf(database), Pooling = false }.ToString());
            connection.Open();
            return connection;
        }

        public static int Run(SqliteConnection connection, string sql, params object[] parameters)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                for (var i = 0; i < parameters.Length; i += 2) command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                return command.ExecuteNonQuery();
            }
        }

        public static List<object[]> Query(SqliteConnection connection, string sql, params object[] parameters)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                for (var i = 0; i < parameters.Length; i += 2) command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                using (var reader = command.ExecuteReader())
                {
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                    return rows;
                }
            }
        }

        public List<object[]> Master(string sql, params object[] parameters)
        {
            lock (_lock)
                using (var master = Connect("master"))
                    return Query(master, sql, parameters);
        }

        /// <summary>The database's name as created, or null when there is no such database.</summary>
        public string Canonical(string database) => Master("SELECT name FROM databases WHERE name = @name", "@name", database).Select(r => (string)r[0]).FirstOrDefault();

        /// <summary>CREATE DATABASE name …, ALTER DATABASE name SET RECOVERY model, DROP DATABASE name.</summary>
        public void Change(string verb, string database, List<Token> rest, Session session)
        {
            var name = Canonical(database);
            switch (verb)
            {
                case "CREATE":
                    if (name != null) throw new SqlError(1801, string.Format("Database '{0}' already exists. Choose a different database name.", database));
                    Master("INSERT INTO databases (name, create_date, recovery_model_desc) VALUES (@name, @date, 'FULL')", "@name", database, "@date", TdsWriter.DateText(DateTime.Now));
                    using (var created = Connect(database)) Run(created, "PRAGMA user_version = 1");
                    break;
                case "ALTER":
                    if (name == null) throw new SqlError(5011, string.Format("User does not have permission to alter database '{0}', the database does not exist, or the database is not in a state that allows access checks.", database), 14);
                    // Only SET RECOVERY takes effect here; any other ALTER DATABASE option is
                    // accepted and ignored, whereas SQL Server applies it.
                    var recovery = rest.FindIndex(t => t.Is("RECOVERY"));
                    if (recovery >= 0) Master("UPDATE databases SET recovery_model_desc = @model WHERE name = @name", "@model", rest[recovery + 1].Text.ToUpperInvariant(), "@name", name);
                    break;
                case "DROP":
                    if (name == null || Builtin.Contains(name, StringComparer.OrdinalIgnoreCase))
                        throw new SqlError(3701, string.Format("Cannot drop the database '{0}', because it does not exist or you do not have permission.", database), 11);
                    // Only the dropping session's own current database counts as in use here; SQL
                    // Server also refuses with 3702 when any other connection is using the
                    // database.
                    if (name.Equals(session.Database, StringComparison.OrdinalIgnoreCase))
                        throw new SqlError(3702, string.Format("Cannot drop database \"{0}\" because it is currently in use.", name));
                    Master("DELETE FROM databases WHERE name = @name", "@name", name);
                    File.Delete(PathOf(name));
                    break;
                default:
                    throw Lexer.Syntax(string.Format("Incorrect syntax near '{0}'.", verb));
            }
        }

        /// <summary>A session's connection to a database, with the built-in functions and the catalog views.</summary>
        public SqliteConnection Connect(string database, Session session)
        {
            var name = Canonical(database) ?? throw new SqlError(911, string.Format("Database '{0}' does not exist. Make sure that the name is entered correctly.", database));
            var connection = Connect(name);
            var invariant = CultureInfo.InvariantCulture;
            connection.CreateFunction("getdate", () => TdsWriter.DateText(DateTime.Now));
            connection.CreateFunction("getutcdate", () => TdsWriter.DateText(DateTime.UtcNow));
            connection.CreateFunction("sysdatetime", () => TdsWriter.DateText(DateTime.Now));
            connection.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
            connection.CreateFunction("db_name", () => session.Database);
            connection.CreateFunction("db_name", (long id) => Master("SELECT name FROM databases WHERE database_id = @id", "@id", id).Select(r => (string)r[0]).FirstOrDefault());
            connection.CreateFunction("db_id", () => DatabaseId(session.Database));
            connection.CreateFunction("db_id", (string db) => DatabaseId(db));
            connection.CreateFunction("suser_sname", () => session.Login);
            // user_name always gives dbo in this stub, where SQL Server gives the current user's
            // name in the database.
            connection.CreateFunction("user_name", () => "dbo");
            // Any fixed server role gives 1 and the login argument is ignored, so every login is a
            // member of every fixed role here; SQL Server gives 0 when the login is not a member.
            connection.CreateFunction("is_srvrolemember", (string role) => FixedServerRoles.Contains(role, StringComparer.OrdinalIgnoreCase) ? 1L : (long?)null);
            connection.CreateFunction("is_srvrolemember", (string role, string login) => FixedServerRoles.Contains(role, StringComparer.OrdinalIgnoreCase) ? 1L : (long?)null);
            // schema_name and object_schema_name ignore the id and always give dbo, unlike SQL
            // Server, which looks up the schema.
            connection.CreateFunction("schema_name", () => "dbo");
            connection.CreateFunction("schema_name", (object id) => "dbo");
            connection.CreateFunction("object_schema_name", (object id) => "dbo");
            connection.CreateFunction("serverproperty", (string property) => ServerProperty(property, session));
            connection.CreateFunction("databasepropertyex", (string db, string property) => DatabaseProperty(db, property));
            connection.CreateFunction("object_id", (string objectName) => ObjectId(connection, objectName));
            connection.CreateFunction("len", (string text) => text?.TrimEnd(' ').Length);
            connection.CreateFunction("charindex", (string find, string text) => (long)((text ?? "").IndexOf(find ?? "", StringComparison.OrdinalIgnoreCase) + 1));
            // A number too wide for the length is only padded, never replaced, unlike SQL Server's
            // STR, which gives asterisks when the number does not fit.
            connection.CreateFunction("str", (double? number) => number?.ToString("0", invariant).PadLeft(10));
            connection.CreateFunction("str", (double? number, long length) => number?.ToString("0", invariant).PadLeft((int)length));
            connection.CreateFunction("str", (double? number, long length, long decimals) => number?.ToString("F" + decimals, invariant).PadLeft((int)length));
            // Only tables and views of the SQLite file appear, with schema_id 1 and object_id
            // taken from sqlite_master's rowid; SQL Server's sys.objects also lists procedures,
            // constraints, functions and other objects.
            Run(connection, "CREATE TEMP VIEW \"sys.objects\" AS SELECT rowid AS object_id, name, 1 AS schema_id, "
                + "CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS type, CASE type WHEN 'table' THEN 'USER_TABLE' ELSE 'VIEW' END AS type_desc "
                + "FROM main.sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%'");
            Run(connection, "CREATE TEMP VIEW \"sys.tables\" AS SELECT * FROM temp.\"sys.objects\" WHERE type = 'U'");
            return connection;
        }

        private long? DatabaseId(string database) => Master("SELECT database_id FROM databases WHERE name = @name", "@name", database).Select(r => (long?)r[0]).FirstOrDefault();

        private static object ObjectId(SqliteConnection connection, string objectName)
        {
            var parts = Lexer.Read(objectName ?? "").Where(t => t.IsName).Select(t => t.Text).ToList();
            if (parts.Count == 0) return null;
            // A database prefix is dropped, so the lookup always stays in this connection's
            // database, where SQL Server's OBJECT_ID looks in the named database.
            var name = parts.Count > 1 && !parts[parts.Count - 2].Equals("dbo", StringComparison.OrdinalIgnoreCase) ? parts[parts.Count - 2] + "." + parts.Last() : parts.Last();
            return Query(connection, "SELECT rowid FROM main.sqlite_master WHERE type IN ('table', 'view') AND name = @name COLLATE NOCASE", "@name", name)
                .Select(r => r[0]).FirstOrDefault();
        }

        private static object ServerProperty(string property, Session session)
        {
            switch ((property ?? "").ToLowerInvariant())
            {
                case "servername": return session.ServerName;
                case "machinename": case "computernamephysicalnetbios": return Environment.MachineName.ToUpperInvariant();
                case "instancename": return session.InstanceName == "" ? null : session.InstanceName;
                case "productversion": return TdsServer.Version;
                case "productlevel": return "RTM";
                case "edition": return session.Settings.Edition;
                case "engineedition": return session.Settings.Edition.StartsWith("Express") ? 4L : session.Settings.Edition.StartsWith("Standard") ? 2L : 3L;
                case "collation": return "SQL_Latin1_General_CP1_CI_AS";
                case "isclustered": case "isfulltextinstalled": case "isintegratedsecurityonly": case "issingleuser": return 0L;
                case "processid": return (long)System.Diagnostics.Process.GetCurrentProcess().Id;
                default: return null;
            }
        }

        private object DatabaseProperty(string database, string property)
        {
            var row = Master("SELECT name, recovery_model_desc FROM databases WHERE name = @name", "@name", database).FirstOrDefault();
            if (row == null) return null;
            switch ((property ?? "").ToLowerInvariant())
            {
                // Status, access and updateability are fixed, so every database in master reads as
                // online, multi-user and read-write; SQL Server reports each database's actual
                // state.
                case "status": return "ONLINE";
                case "recovery": return row[1];
                case "useraccess": return "MULTI_USER";
                case "updateability": return "READ_WRITE";
                case "collation": return "SQL_Latin1_General_CP1_CI_AS";
                default: return null;
            }
        }

        /// <summary>Fills the temporary table behind sys.databases or sys.master_files from the databases kept in master,
        /// sys.messages from the user messages kept there, sys.syslanguages (us_english), sys.server_principals from the logins and the fixed server roles.</summary>
        public void Fill(SqliteConnection connection, string view, Session session)
        {
            if (view.Equals("messages", StringComparison.OrdinalIgnoreCase))
            {
                Run(connection, "CREATE TEMP TABLE IF NOT EXISTS \"sys.messages\" (message_id int, language_id smallint, severity tinyint, "
                    + "is_event_logged bit, text nvarchar(2048)); DELETE FROM temp.\"sys.messages\"");
                foreach (var message in Master("SELECT * FROM messages ORDER BY message_id, language_id"))
                    Run(connection, "INSERT INTO temp.\"sys.messages\" VALUES (@id, @language, @severity, @logged, @text)",
                        "@id", message[0], "@language", message[1], "@severity", message[2], "@logged", message[3], "@text", message[4]);
                return;
            }
            if (view.Equals("syslanguages", StringComparison.OrdinalIgnoreCase))
            {
                // Only us_english is listed, where SQL Server's syslanguages has a row for each
                // installed language.
                Run(connection, "CREATE TEMP TABLE IF NOT EXISTS \"sys.syslanguages\" (langid smallint, name nvarchar(128), alias nvarchar(128), "
                    + "lcid int, msglangid smallint); DELETE FROM temp.\"sys.syslanguages\"; INSERT INTO temp.\"sys.syslanguages\" VALUES (0, 'us_english', 'English', 1033, 1033)");
                return;
            }
            if (view.Equals("server_principals", StringComparison.OrdinalIgnoreCase))
            {
                Run(connection, "CREATE TEMP TABLE IF NOT EXISTS \"sys.server_principals\" (name nvarchar(128), principal_id int, type char(1), "
                    + "type_desc nvarchar(60), is_disabled bit, is_fixed_role bit, default_database_name nvarchar(128)); DELETE FROM temp.\"sys.server_principals\"");
                var logins = session.Settings.SqlLogins.Keys.Select(l => (l, "S", "SQL_LOGIN")).ToList();
                if (!session.Settings.SqlLogins.ContainsKey(session.Login)) logins.Add((session.Login, "U", "WINDOWS_LOGIN"));
                var principals = logins.Select((l, i) => (l.Item1, (long)(i == 0 ? 1 : 256 + i), l.Item2, l.Item3, 0L))
                    .Concat(FixedServerRoles.Select((r, i) => (r, (long)(i + 2), "R", "SERVER_ROLE", 1L)));
                foreach (var (name, id, type, description, role) in principals)
                    Run(connection, "INSERT INTO temp.\"sys.server_principals\" VALUES (@name, @id, @type, @description, 0, @role, @database)", "@name", name,
                        "@id", id, "@type", type, "@description", description, "@role", role, "@database", role == 1 ? null : "master");
                return;
            }
            var databases = Master("SELECT database_id, name, create_date, recovery_model_desc FROM databases ORDER BY database_id");
            if (view.Equals("databases", StringComparison.OrdinalIgnoreCase))
            {
                Run(connection, "CREATE TEMP TABLE IF NOT EXISTS \"sys.databases\" (name nvarchar(128), database_id int, source_database_id int, "
                    + "create_date datetime, compatibility_level tinyint, collation_name nvarchar(128), user_access_desc nvarchar(60), state_desc nvarchar(60), "
                    + "recovery_model_desc nvarchar(60), log_reuse_wait_desc nvarchar(60), is_read_only bit); DELETE FROM temp.\"sys.databases\"");
                // compatibility_level is 110 for every database, where SQL Server keeps each
                // database's own level.
                foreach (var database in databases)
                    Run(connection, "INSERT INTO temp.\"sys.databases\" VALUES (@name, @id, NULL, @date, 110, 'SQL_Latin1_General_CP1_CI_AS', "
                        + "'MULTI_USER', 'ONLINE', @recovery, 'NOTHING', 0)", "@name", database[1], "@id", database[0], "@date", database[2], "@recovery", database[3]);
            }
            else if (view.Equals("master_files", StringComparison.OrdinalIgnoreCase))
            {
                Run(connection, "CREATE TEMP TABLE IF NOT EXISTS \"sys.master_files\" (database_id int, file_id int, file_guid uniqueidentifier, type tinyint, "
                    + "type_desc nvarchar(60), data_space_id int, name nvarchar(128), physical_name nvarchar(260), state_desc nvarchar(60), size int, "
                    + "max_size int, growth int, is_percent_growth bit); DELETE FROM temp.\"sys.master_files\"");
                foreach (var database in databases)
                {
                    var path = PathOf((string)database[1]);
                    var pages = File.Exists(path) ? (new FileInfo(path).Length + 8191) / 8192 : 0;
                    var settings = session.Settings;
                    // The log row always shows size 0, where SQL Server gives the log file's
                    // actual size in pages.
                    Run(connection, "INSERT INTO temp.\"sys.master_files\" VALUES (@id, 1, NULL, 0, 'ROWS', 1, @name, @path, 'ONLINE', @pages, -1, 128, 0), "
                        + "(@id, 2, NULL, 1, 'LOG', 0, @name || '_log', @log, 'ONLINE', 0, -1, 10, 1)", "@id", database[0], "@name", database[1],
                        "@path", settings.DataFilePath == "" ? path : settings.DataFilePath + database[1] + ".mdf", "@pages", pages,
                        "@log", settings.LogFilePath == "" ? path + "-journal" : settings.LogFilePath + database[1] + "_log.ldf");
                }
            }
        }
    }
}
