// Stands in for the WMI repository and its providers, for the namespaces and classes the code queries:
// root\cimv2 disks, partitions and logical disks from the data file disks.xml (setting DisksFile); the SQL Server
// stand-in's service in root\Microsoft\SqlServer\ComputerManagement11 and 12 (SqlServiceAdvancedProperty) from that
// stand-in's config file (setting SqlServerConfig: its InstanceName and Edition); root\MSCluster with no cluster.
// Settings come from the program's appSettings; relative paths are taken from the program's folder.
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace System.Management
{
    internal static class Repository
    {
        private const string ComputerManagement = @"root\Microsoft\SqlServer\ComputerManagement";

        public static List<Dictionary<string, object>> Instances(string scope, string className)
        {
            var path = scope.StartsWith(@"\\") ? scope.Substring(scope.IndexOf('\\', 2) + 1) : scope;
            Dictionary<string, List<Dictionary<string, object>>> classes;
            if (path.Equals(@"root\cimv2", StringComparison.OrdinalIgnoreCase)) classes = Disks();
            else if (path.Equals(ComputerManagement + "11", StringComparison.OrdinalIgnoreCase) || path.Equals(ComputerManagement + "12", StringComparison.OrdinalIgnoreCase))
                classes = SqlServices();
            else if (path.Equals(@"root\MSCluster", StringComparison.OrdinalIgnoreCase))
                classes = new Dictionary<string, List<Dictionary<string, object>>>(StringComparer.OrdinalIgnoreCase) { ["MSCluster_Resource"] = new List<Dictionary<string, object>>() };
            else throw new ManagementException("Invalid namespace ");
            List<Dictionary<string, object>> instances;
            if (!classes.TryGetValue(className, out instances)) throw new ManagementException("Invalid class ");
            return instances;
        }

        private static string Setting(string key, string fallback)
        {
            var value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(value) ? fallback : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value);
        }

        private static Dictionary<string, object> Instance(params object[] pairs)
        {
            var instance = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < pairs.Length; i += 2) instance[(string)pairs[i]] = pairs[i + 1];
            return instance;
        }

        /// <summary>Win32_DiskDrive, Win32_DiskPartition, Win32_LogicalDisk and the associations Win32_DiskDriveToDiskPartition
        /// and Win32_LogicalDiskToPartition, one partition per disk.</summary>
        private static Dictionary<string, List<Dictionary<string, object>>> Disks()
        {
            var host = @"\\" + Environment.MachineName.ToUpperInvariant() + @"\root\cimv2:";
            var file = Setting("DisksFile", Path.Combine(Path.GetDirectoryName(typeof(Repository).Assembly.Location), "disks.xml"));
            var classes = new[] { "Win32_DiskDrive", "Win32_DiskPartition", "Win32_LogicalDisk", "Win32_DiskDriveToDiskPartition", "Win32_LogicalDiskToPartition" }
                .ToDictionary(c => c, c => new List<Dictionary<string, object>>(), StringComparer.OrdinalIgnoreCase);
            foreach (var disk in XDocument.Load(file).Root.Elements("disk"))
            {
                var index = (uint)disk.Attribute("index");
                var size = (ulong)disk.Attribute("size");
                var drive = @"\\.\PHYSICALDRIVE" + index;
                var partitions = disk.Elements("partition").ToList();
                classes["Win32_DiskDrive"].Add(Instance("DeviceID", drive, "Index", index, "Caption", (string)disk.Attribute("model"), "Model", (string)disk.Attribute("model"),
                    "SerialNumber", (string)disk.Attribute("serialNumber"), "Size", size, "InterfaceType", "SCSI", "MediaType", "Fixed hard disk media",
                    "Partitions", (uint)partitions.Count));
                for (var number = 0; number < partitions.Count; number++)
                {
                    var partition = partitions[number];
                    var id = string.Format("Disk #{0}, Partition #{1}", index, number);
                    var letter = (string)partition.Attribute("driveLetter");
                    classes["Win32_DiskPartition"].Add(Instance("DeviceID", id, "DiskIndex", index, "Index", (uint)number, "Size", size - 1048576,
                        "StartingOffset", 1048576UL, "Type", "GPT: Basic Data", "BootPartition", false, "PrimaryPartition", true));
                    classes["Win32_LogicalDisk"].Add(Instance("DeviceID", letter, "Name", letter, "Caption", letter, "VolumeName", (string)partition.Attribute("label"),
                        "FileSystem", (string)partition.Attribute("fileSystem"), "Size", size - 1048576, "FreeSpace", (ulong)partition.Attribute("freeSpace"), "DriveType", 3u));
                    var partitionPath = host + "Win32_DiskPartition.DeviceID=\"" + id + "\"";
                    classes["Win32_DiskDriveToDiskPartition"].Add(Instance("Antecedent", host + "Win32_DiskDrive.DeviceID=\"" + drive.Replace(@"\", @"\\") + "\"",
                        "Dependent", partitionPath));
                    classes["Win32_LogicalDiskToPartition"].Add(Instance("Antecedent", partitionPath, "Dependent", host + "Win32_LogicalDisk.DeviceID=\"" + letter + "\"",
                        "StartingAddress", 0UL, "EndingAddress", size - 1048577));
                }
            }
            return classes;
        }

        /// <summary>SqlServiceAdvancedProperty: SKUNAME (the edition), VSNAME (no virtual server), INSTANCEID and CLUSTERED of the
        /// SQL Server service (type 1) and SKUNAME and VSNAME of its Agent (type 2).</summary>
        private static Dictionary<string, List<Dictionary<string, object>>> SqlServices()
        {
            var properties = new List<Dictionary<string, object>>();
            var file = Setting("SqlServerConfig", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe.config"));
            if (File.Exists(file))
            {
                var settings = XDocument.Load(file).Descendants("add").ToDictionary(a => (string)a.Attribute("key"), a => (string)a.Attribute("value"), StringComparer.OrdinalIgnoreCase);
                string instance, edition;
                if (!settings.TryGetValue("InstanceName", out instance) || instance == "") instance = "MSSQLSERVER";
                if (!settings.TryGetValue("Edition", out edition) || edition == "") edition = "Developer Edition (64-bit)";
                var named = instance != "MSSQLSERVER";
                foreach (var (service, type) in new[] { (named ? "MSSQL$" + instance : instance, 1u), (named ? "SQLAgent$" + instance : "SQLSERVERAGENT", 2u) })
                {
                    var values = new List<(string, object)> { ("SKUNAME", edition), ("VSNAME", "") };
                    if (type == 1) values.AddRange(new[] { ("INSTANCEID", (object)("MSSQL11." + instance)), ("CLUSTERED", (object)0u) });
                    properties.AddRange(values.Select((v, i) => Instance("ServiceName", service, "SqlServiceType", type, "PropertyName", v.Item1, "PropertyIndex", (uint)i,
                        "PropertyValueType", v.Item2 is string ? 0u : 1u, "PropertyStrValue", v.Item2 as string, "PropertyNumValue", v.Item2 as uint?, "IsReadOnly", true)));
                }
            }
            return new Dictionary<string, List<Dictionary<string, object>>>(StringComparer.OrdinalIgnoreCase) { ["SqlServiceAdvancedProperty"] = properties };
        }
    }
}
