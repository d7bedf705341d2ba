/*
 * Finds the SQL Server instances on the local host and caches them as ServerData entries keyed by
 * server name, behind a lazily created single instance. The name map is built on first access
 * through the instance locator, which then raises ServerInfoUpdate. A second list, also built on
 * demand from that map, holds the instances whose SQL Agent has a job with the performance job's
 * name. Reset clears both caches so the next read rebuilds them, and ReInitialize also rebuilds
 * the map right away.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.SqlServer.Management.Smo;
using Storage.Terms.Resources;
using Logger;
using Microsoft.SqlServer.Management.Smo.Agent;


namespace StorageExplorerServer.InstanceManager
{
    /// <summary>
    /// This class provides general information about the local server
    /// instances, such as whether they have StorageExplorer installed,
    /// keyed by the actual server's name.
    /// </summary>
    public class HostDBQuery
    {
        private static readonly ILogger Logger = EnvironmentSettings.ServerLogger;
        private static HostDBQuery _Instance;

        private InstanceLocatorAlgorithm _InstanceLocatorAlgorithm;
        private readonly string SEDatabaseName = EnvironmentSettings.GetDatabaseName();
        private IList<ServerData> _InstancesWithStorageExplorer;
        private Dictionary<string, ServerData> _LocalInstancesMap;

        public event ServerInformationUpdated ServerInfoUpdate;
        public delegate void ServerInformationUpdated();

        private HostDBQuery() {}

        public static HostDBQuery Instance
        {
            // The single instance is created on the first read of this property.
            get { return _Instance ?? (_Instance = new HostDBQuery()); }
        }

        public IList<ServerData> InstancesWithStorageExplorer
        {
            get
            {
                if (_InstancesWithStorageExplorer == null)
                {
                    // If the search throws, the cache is set to an empty list before rethrowing.
                    // The current caller sees the exception, but later reads return that empty
                    // list until Reset is called.
                    try
                    {
                        _InstancesWithStorageExplorer = FindStorageExplorerInstances();
                    }
                    catch (Exception e)
                    {
                        _InstancesWithStorageExplorer = new List<ServerData>();
                        Logger.LogException("Finding instances with the storage explorer databases on it", e, e.Message);
                        throw;
                    }
                }
                return _InstancesWithStorageExplorer;
            }
        }
        
        public bool IsInitialized
        {
            // True once the map has been built, even if the locator found no instances.
            get { return _LocalInstancesMap != null; }
        }

        public IList<ServerData> LocalInstances
        {
            // Returns a new list on each call, so callers can change it without touching the
            // cache. Reading it builds the map if needed.
            get { return new List<ServerData>(LocalInstancesMap.Values); }
        }
        
        private InstanceLocatorAlgorithm InstanceLocatorAlgorithm
        {
            // Uses WmiManagedInstanceLocator unless a locator was already set.
            get { return _InstanceLocatorAlgorithm ?? (_InstanceLocatorAlgorithm = new WmiManagedInstanceLocator()); }
        }
        
        private Dictionary<string, ServerData> LocalInstancesMap
        {
            get
            {
                if (_LocalInstancesMap == null)
                {
                    _LocalInstancesMap = new Dictionary<string, ServerData>();
                    foreach (Server server in InstanceLocatorAlgorithm.LocateInstances())
                    {
                        // If two located servers have the same Name, the later one replaces the
                        // earlier entry.
                        _LocalInstancesMap[server.Name] = new ServerData(server);    
                    }
                    
                    // The event fires only when the map is rebuilt, not on cached reads. The field
                    // is already assigned, so handlers that read LocalInstances get the new map
                    // and do not start another build.
                    if (ServerInfoUpdate != null)
                    {
                        ServerInfoUpdate();
                    }
                }
                return _LocalInstancesMap;
            }
        }

        public void Initialize()
        {
            // Reads Count only to force the map build and its ServerInfoUpdate event.
            int _ = LocalInstances.Count;
        }
        
        public void ReInitialize()
        {
            Reset();
            Initialize();
        }

        public void Reset()
        {
            // Both caches are cleared together because the Storage Explorer list is derived from
            // the map.
            _LocalInstancesMap = null;
            _InstancesWithStorageExplorer = null;
        }

        private IList<ServerData> FindInstances(bool containsSEDatabase)
        {
            IList<ServerData> instancesWithStorageExplorer = new List<ServerData>();
            foreach (ServerData instance in LocalInstances)
            {
                try
                {
                    // With true, an instance is kept when it has the job, and with false, when it
                    // lacks it. An error for one instance is logged and that instance is skipped,
                    // so the rest are still checked.
                    if (InstalledOnServer(instance) == containsSEDatabase)
                        instancesWithStorageExplorer.Add(instance);

                }
                catch (Exception e)
                {
                    Logger.LogException("Finding instances with the storage explorer databases on it", e, e.Message);
                }
            }

            return instancesWithStorageExplorer;
        }

        private IList<ServerData> FindStorageExplorerInstances()
        {
            return FindInstances(true);
        }

        private bool InstalledOnServer(ServerData seServer)
        {
            try
            {
                // A missing JobServer is treated as "not installed" rather than as an error.
                if (seServer.Server.JobServer == null)
                {
                    //This normally happens because the user context doesn't have
                    //sysadmin membership in the server
                    Logger.Verbose("No JobServer for the server '{0}'", seServer.Server.Name);
                    return false;
                }

                foreach (Job job in seServer.Server.JobServer.Jobs)
                {
                    // Matches the job name exactly, with case-sensitive ordinal equality.
                    if (job.Name.Equals(DatabaseStrings.JOB_PERFORMANCE_BASENAME))
                        return true;
                }

                return false;
            }
            catch (Exception e)
            {
                Logger.LogException("Finding Storage Explorer Database", e, string.Format("Unable to determine if an storage explorer instance exists on the server '{0}' due to the error: {1}", seServer.Name, e.Message));
                // Any failure while reading jobs also counts as "not installed", so the caller's
                // catch block seldom sees errors from here.
                return false;
            }
        }

        private DirectoryInfo ServerDefaultDataDir(IServerInformation server)
        {
            // Wraps the path without checking that the directory exists.
            return new DirectoryInfo(server.MasterDBPath);
        }

        private DirectoryInfo ServerDefaultLogDir(IServerInformation server)
        {
            return new DirectoryInfo(server.MasterDBLogPath);
        }
    }
}
