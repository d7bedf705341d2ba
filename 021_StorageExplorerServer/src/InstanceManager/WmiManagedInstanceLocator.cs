/*
 * Finds SQL Server instances on the local machine through WMI and turns each one into an SMO
 * Server. Standalone instances come from the ComputerManagement namespaces, and clustered
 * instances come from cluster network-name resources. Both lookups key their entries by the
 * upper-cased instance name, and CombineServerData merges the entries the two lookups share.
 * Express editions are dropped. A WMI query that fails is logged and skipped, so a namespace or
 * cluster service that is missing only leaves out its entries.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;

using Logger;
using Microsoft.SqlServer.Management.Smo;

using StorageExplorerServer.Properties;

using Utility;

#endregion

namespace StorageExplorerServer.InstanceManager
{
    using Resources = StorageExplorerServer.Properties.Resources;
    public class WmiManagedInstanceLocator : InstanceLocatorAlgorithm
    {
        #region Constants

        private static readonly ILogger Logger = EnvironmentSettings.ServerLogger;
        /// <summary>
        /// Queried in this order. An instance reported by more than one namespace shares one entry,
        /// and later rows overwrite its Edition or VirtualServerName.
        /// </summary>
        private static readonly string[] NAMESPACES = new[] { "root\\Microsoft\\SqlServer\\ComputerManagement10" , "root\\Microsoft\\SqlServer\\ComputerManagement11" , "root\\Microsoft\\SqlServer\\ComputerManagement12" };
        /// <summary>
        /// Captures the text between the parentheses. For example, "SQL Network Name (INST1)"
        /// yields "INST1" once trimmed.
        /// </summary>
        private static readonly Regex NETWORK_NAME_REGEX = new Regex("SQL Network Name \\((.*)\\)");

        #endregion

        #region Inner Types

        /// <summary>
        /// A mutable holder that the WMI rows fill in field by field. ToString exists only for the
        /// merge log lines.
        /// </summary>
        private class WMIServerData
        {
            #region Public Methods and Operators

            public override string ToString()
            {
                return string.Format("virtualServerName '{0}'; serviceName '{1}'; edition '{2}'; clustered {3}", this.VirtualServerName, this.ServiceName, this.Edition, this.Clustered);
            }

            #endregion

            #region Public Fields

            public bool Clustered;

            public string Edition;

            public string ServiceName;

            public string VirtualServerName;

            #endregion
        }

        #endregion

        #region Methods

        public IList<Server> LocateInstances()
        {
            Logger.Debug("Starting LocateInstances()");
            var nonClusteredInstancesDict = FindNonClusteredInstances();
            var clusteredInstancesDict = FindClusteredInstances();

            // Both dictionaries use upper-cased instance names as keys, and CombineServerData is
            // the merge passed for their entries.
            var serverDataDict = GeneralUtilities.CombineDictionaries(nonClusteredInstancesDict , clusteredInstancesDict , CombineServerData);
            var serverData = serverDataDict.Values.ToList();

            IList<Server> resultList = new List<Server>();

            foreach (var serverdatum in serverData)
            {
                Logger.Debug("Found an instance named '{0}' whose edition is '{1}' and serviceName is '{2}'" , serverdatum.VirtualServerName , serverdatum.Edition , serverdatum.ServiceName);

                // A standalone entry that got no SKUNAME row has a null Edition and is kept.
                if (serverdatum.Edition != null && serverdatum.Edition.Contains("Express"))
                    continue;

                var s = new Server();
                // The Clustered flag and the virtual server name are passed on, so a clustered
                // instance gets a connection string built from its network name.
                var str = RegisteryInstanceLocator.GetConnectionString(serverdatum.VirtualServerName , serverdatum.ServiceName , serverdatum.Clustered);
                Logger.Debug("Constructing new server for the string : '{0}'" , str);
                s = new Server(str);

                resultList.Add(s);
            }
            Logger.Debug("Located a total of {0} server instances" , resultList.Count);
            return resultList;
        }

        private WMIServerData CombineServerData(WMIServerData serverData1 , WMIServerData serverData2)
        {
            WMIServerData newData = new WMIServerData();
            Logger.Debug("Merging [{0}] with [{1}]", serverData1, serverData2);

            // An instance counts as clustered if either side says so.
            newData.Clustered = serverData1.Clustered || serverData2.Clustered;
            //always true for something in both dictionaries, and it is the same as well
            newData.ServiceName = serverData1.ServiceName;
            newData.Edition = serverData1.Edition;

            // The clustered side stores an empty VirtualServerName, so an empty value in
            // serverData1 falls back to serverData2. This keeps a VSNAME reported by WMI.
            newData.VirtualServerName = !string.IsNullOrEmpty(serverData1.VirtualServerName) ? serverData1.VirtualServerName : serverData2.VirtualServerName;
            Logger.Debug("Result of merge [{0}]", newData);

            return newData;
        }

        private Dictionary<string , WMIServerData> FindClusteredInstances()
        {
            var results = new Dictionary<string , WMIServerData>();

            try
            {
                // The query text comes from the Resources string, formatted with the cluster
                // resource class name.
                using (var searcher = new ManagementObjectSearcher("root\\MSCluster" , string.Format(Resources.WMI_QUERY_CLUSTERED_INSTANCES , "MSCluster_Resource")))
                using (var instances = searcher.Get())
                {
                    foreach (var instance in instances)
                    {
                        using (instance)
                        {
                            var instanceName = instance["Name"].ToString();
                            // Cluster resources whose Name does not match the network-name pattern
                            // are skipped.
                            if (!NETWORK_NAME_REGEX.IsMatch(instanceName) )
                                continue;

                            var serviceName = NETWORK_NAME_REGEX.Match(instanceName).Groups[1].Value.Trim();

                            var serverData = new WMIServerData { Clustered = true };

                            var serviceNameKey = serviceName.ToUpper();
                            // A repeated name reuses the existing entry, so duplicate resources
                            // still produce one instance.
                            if (results.ContainsKey(serviceNameKey) )
                                serverData = results[serviceNameKey];
                            else
                            {
                                results[serviceNameKey] = serverData;
                                serverData.ServiceName = serviceName;
                            }

                            // Fixed values: the edition only marks the entry as clustered and
                            // avoids the Express filter. The empty name lets the merge take the
                            // real VSNAME.
                            serverData.Edition = "SQL SERVER CLUSTERED";
                            serverData.VirtualServerName = string.Empty;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The try wraps the whole loop, so an error partway through returns the entries
                // collected up to that point.
                Logger.Info("Searching for clustered instances through WMI, error when querying the name space '{0}', {1}" , "root\\MSCluster" , e.Message);
            }

            return results;
        }

        private Dictionary<string , WMIServerData> FindNonClusteredInstances()
        {
            var results = new Dictionary<string , WMIServerData>();

            foreach (var nameSpace in NAMESPACES)
            {
                try
                {
                    Logger.Debug("Searching for instances in the {0} namespace" , nameSpace);

                    // Each row carries one property of one SQL Server service, either SKUNAME or
                    // VSNAME. An instance therefore arrives as up to two rows, which fill the same
                    // entry.
                    using (var searcher = new ManagementObjectSearcher(nameSpace , "select * from SqlServiceAdvancedProperty where SQLServiceType = 1 and (PropertyName = 'SKUNAME' or PropertyName = 'VSNAME')"))
                    {
                        foreach (var instance in searcher.Get())
                        {
                            using (instance)
                            {
                                var serviceName = instance["ServiceName"].ToString();
                                Logger.Debug("Examing the service {0}" , serviceName);

                                var colPos = serviceName.IndexOf('$');
                                var actualInstanceName = serviceName;
                                // "MSSQL$INST1" becomes "INST1", while "MSSQLSERVER" has no '$'
                                // and is kept whole. A '$' at position 0 also leaves the name
                                // unchanged.
                                if (colPos > 0)
                                    actualInstanceName = serviceName.Substring(colPos + 1);

                                var serverData = new WMIServerData();
                                var instanceNameKey = actualInstanceName.ToUpper();
                                if (results.ContainsKey(instanceNameKey) )
                                    serverData = results[instanceNameKey];
                                else
                                {
                                    results[instanceNameKey] = serverData;
                                    serverData.ServiceName = actualInstanceName;
                                }

                                // Each row sets only the field that matches its property name.
                                // Other property names are ignored.
                                switch (instance["PropertyName"].ToString())
                                {
                                    case "SKUNAME":
                                        serverData.Edition = instance["PropertyStrValue"].ToString();
                                        break;
                                    case "VSNAME":
                                        serverData.VirtualServerName = instance["PropertyStrValue"].ToString();
                                        break;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Logged at Verbose only, then the loop moves on to the next namespace.
                    Logger.Verbose("Searching for instances through WMI, error when querying the name space '{0}', {1}" , nameSpace , e.Message);
                }
            }

            return results;
        }

        #endregion
    }
}
