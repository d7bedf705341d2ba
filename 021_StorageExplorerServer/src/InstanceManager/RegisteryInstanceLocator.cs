/*
 * Finds the SQL Server instances installed on this machine by reading instance names from the
 * registry and connecting to each one. Non-Express instances that answer are returned as Server
 * objects, and instances that fail to connect are logged and skipped.
 */
using Logger;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.Win32;
using System;
using System.Collections.Generic;

namespace StorageExplorerServer.InstanceManager
{
   public class RegisteryInstanceLocator : InstanceLocatorAlgorithm
   {
      private static readonly ILogger Logger = EnvironmentSettings.ServerLogger;

      /// <summary>
      /// Builds the server name to connect to, using the machine name when no virtual server is
      /// given. For example, on host HOST1 the default instance MSSQLSERVER gives HOST1, a
      /// clustered instance SQL2 gives SQL2, and an unclustered SQL2 gives HOST1\SQL2.
      /// </summary>
      public static string GetConnectionString(string virtualServerName, string instanceName, bool isClustered)
      {
         string serverName = String.IsNullOrEmpty(virtualServerName) ? System.Environment.MachineName : virtualServerName;
         
         if (instanceName.Equals("MSSQLSERVER"))
         {
            return serverName;
         }
         else if (isClustered)
         {
            return instanceName;
         }
         else
         {
            return serverName + "\\" + instanceName;
         }
      }

      public IList<Server> LocateInstances()
      {
         IList<Server> serverInstanceList = new List<Server>();

         Dictionary<string, string> serverNameMap = GetServerNameMap();
         foreach (string serverInstanceName in serverNameMap.Keys)
         {
            try {
               Server currentServer = new Server(GetConnectionString(null, serverInstanceName, false));
               if (currentServer.Edition.Contains("Express"))
                  continue;
               // Reading this property needs a live connection, so an unreachable server throws
               // here and is never added.
               string dbPath = currentServer.MasterDBPath;   // Do not remove this, because it validates the connection
               serverInstanceList.Add(currentServer);
            }
            catch (Exception e)
            {
               Logger.Info("When looking for server instances from the registry, unable to connect with the server '{0}': {1}", serverInstanceName, e.Message);
               // If we cannot connect to this server, move along ...
            }
         }

         return serverInstanceList;
      }

      private Dictionary<string, string> GetServerNameMap()
      {
         var _localServerMap = new Dictionary<string, string>();

         using (RegistryKey rkInstances = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server\\Instance Names"))
         {
            if (rkInstances == null)
               return _localServerMap;

            // Each subkey groups instances by service type, and every value name under it is taken
            // as an instance name; the dictionary keeps one entry per name even if it appears
            // under several subkeys.
            foreach (string valueName in rkInstances.GetSubKeyNames())
            {
               RegistryKey rkCluster = rkInstances.OpenSubKey(valueName);
               if (rkCluster != null)
               {
                  foreach (string instance in rkCluster.GetValueNames())
                  {
                     Logger.Debug("Found an instance in the registry whose server name is \"{0}\" ", instance);
                     _localServerMap[instance] = instance;
                  }
                  rkCluster.Close();
               }
            }
         }
         return _localServerMap;
      }
   }
}
