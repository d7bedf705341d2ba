using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace StorageExplorerServer
{
    using TermsResources = Storage.Terms.Properties.Resources;

    /// <summary>
    /// Reads the bus scanner's result file (BUSSCAN_RESULT_FILE in the install folder) into the
    /// configuration data of each array disk, keyed by the disk's physical device number. A record is
    /// <c>\\.\PHYSICALDRIVE&lt;n&gt;:controller type:device type:bus type:controller address:target id:
    /// volume WWN:LUN:array WWN:firmware:extended product id</c>; other lines are skipped.
    /// </summary>
    public static class OemDevicesParser
    {
        private const int FIELD_COUNT = 11;

        /// <param name="cluster">set: do not ask whether the host is a node of a failover cluster; the host name is this machine's.</param>
        public static IDictionary<string, ServerTypes.HashConfigData> ReadDefaultOemDevices(bool cluster)
        {
            var devices = new Dictionary<string, ServerTypes.HashConfigData>();
            string fileName = EnvironmentSettings.GetInstallPathName() + TermsResources.BUSSCAN_RESULT_FILE;
            if (!File.Exists(fileName))
            {
                EnvironmentSettings.ServerLogger.Warning(TermsResources.WARN_OEMDEVICES_FILE_MISSING, fileName, EnvironmentSettings.GetInstallPathName());
                return devices;
            }

            string hostName = cluster ? Environment.MachineName : ClusterOrMachineName();
            string hostAddress = HostAddress();
            foreach (string line in File.ReadAllLines(fileName))
            {
                var fields = line.Split(':');
                if (!line.StartsWith(@"\") || fields.Length < FIELD_COUNT)
                    continue;
                string name = fields[0].Substring(fields[0].LastIndexOf('\\') + 1);
                string instance = name.Substring(name.LastIndexOf('E') + 1);
                devices[instance] = new ServerTypes.HashConfigData(hostName, "N/A", new List<string>(), fields[0],
                    fields[7], fields[5], fields[10], fields[6], fields[8], fields[4], hostAddress);
            }
            return devices;
        }

        /// <summary>The cluster's name when this host is a cluster node (WMI root\MSCluster), else this machine's.</summary>
        private static string ClusterOrMachineName()
        {
            try
            {
                using (var searcher = new System.Management.ManagementObjectSearcher("root\\MSCluster", "SELECT Name FROM MSCluster_Cluster"))
                using (var clusters = searcher.Get())
                {
                    foreach (var found in clusters)
                        return found["Name"].ToString();
                }
            }
            catch (Exception e)
            {
                EnvironmentSettings.ServerLogger.Verbose("No failover cluster: {0}", e.Message);
            }
            return Environment.MachineName;
        }

        private static string HostAddress()
        {
            var address = Dns.GetHostAddresses(Dns.GetHostName())
                             .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return (address ?? IPAddress.Loopback).ToString();
        }
    }
}
