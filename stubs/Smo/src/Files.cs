// Stands in for SMO's database status and files (Microsoft.SqlServer.Management.Smo): DatabaseStatus, FileGroup,
// DataFile and LogFile, read from sys.databases and sys.master_files over the caller's connection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Microsoft.SqlServer.Management.Smo
{
    [Flags]
    public enum DatabaseStatus
    {
        Normal = 1,
        Restoring = 2,
        RecoveryPending = 4,
        Recovering = 8,
        Suspect = 16,
        Offline = 32,
        Standby = 64,
        Shutdown = 128,
        EmergencyMode = 256,
        AutoClosed = 512,
        Inaccessible = 1024
    }

    /// <summary>A file of a database: a row of sys.master_files.</summary>
    public abstract class DatabaseFileBase
    {
        internal DatabaseFileBase(DataRow row)
        {
            ID = Convert.ToInt32(row["file_id"]);
            Name = (string)row["name"];
            FileName = (string)row["physical_name"];
            Size = Convert.ToDouble(row["size"]) * 8;
        }

        public int ID { get; }

        public string Name { get; }

        public string FileName { get; }

        /// <summary>Size in kilobytes (pages of 8 KB).</summary>
        public double Size { get; }
    }

    public class DataFile : DatabaseFileBase
    {
        internal DataFile(DataRow row) : base(row)
        {
        }
    }

    public class LogFile : DatabaseFileBase
    {
        internal LogFile(DataRow row) : base(row)
        {
        }
    }

    public class FileGroup
    {
        internal FileGroup(string name, List<DataFile> files)
        {
            Name = name;
            Files = files;
        }

        public string Name { get; }

        public List<DataFile> Files { get; }
    }

    /// <summary>The file groups of a database: its data files by data space (the primary group is 1).</summary>
    public class FileGroupCollection : SmoCollection<FileGroup>
    {
        private readonly Database _database;

        internal FileGroupCollection(Database database)
        {
            _database = database;
        }

        protected override IEnumerable<FileGroup> Read(string name)
        {
            // Groups other than PRIMARY are named "FG" plus their data_space_id (data space 3
            // gives "FG3"), not by their names in sys.filegroups as in SMO.
            return _database.Files(0).Rows.Cast<DataRow>()
                .GroupBy(r => Convert.ToInt32(r["data_space_id"]))
                .Select(g => new FileGroup(g.Key == 1 ? "PRIMARY" : "FG" + g.Key, g.Select(r => new DataFile(r)).ToList()))
                .Where(g => name == null || g.Name == name).ToList();
        }
    }

    public partial class Database
    {
        public DatabaseStatus Status
        {
            get
            {
                var state = (string)Parent.ConnectionContext.ExecuteScalar("SELECT state_desc FROM sys.databases WHERE name = @name", "@name", Name);
                // Gives a single flag, and never Standby, AutoClosed, Shutdown or Inaccessible,
                // where SMO can combine flags. OFFLINE, any other state and a database that is
                // missing (a null state) all give Offline.
                switch (state)
                {
                    case "ONLINE": return DatabaseStatus.Normal;
                    case "RESTORING": return DatabaseStatus.Restoring;
                    case "RECOVERING": return DatabaseStatus.Recovering;
                    case "RECOVERY_PENDING": return DatabaseStatus.RecoveryPending;
                    case "SUSPECT": return DatabaseStatus.Suspect;
                    case "EMERGENCY": return DatabaseStatus.EmergencyMode;
                    default: return DatabaseStatus.Offline;
                }
            }
        }

        public FileGroupCollection FileGroups => new FileGroupCollection(this);

        public List<LogFile> LogFiles => Files(1).Rows.Cast<DataRow>().Select(r => new LogFile(r)).ToList();

        /// <summary>The database's rows of sys.master_files of one type (0 data, 1 log).</summary>
        internal DataTable Files(int type)
        {
            return Parent.ConnectionContext.Table("SELECT file_id, name, physical_name, size, data_space_id FROM sys.master_files "
                + "WHERE database_id = @id AND type = @type ORDER BY file_id", "@id", ID, "@type", type);
        }
    }
}
