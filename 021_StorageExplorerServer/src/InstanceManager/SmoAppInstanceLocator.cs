/*
 * Lists the SQL Server instances visible to SMO on the local machine only, as the true argument
 * requests, and returns one Server object per row.
 */
using Logger;
using Microsoft.SqlServer.Management.Smo;
using System.Collections.Generic;
using System.Data;

namespace StorageExplorerServer.InstanceManager
{
   public class SmoAppInstanceLocator : InstanceLocatorAlgorithm
   {
      private static readonly ILogger Logger = EnvironmentSettings.ServerLogger;

      public IList<Server> LocateInstances()
      {
         IList<Server> serverInstanceList = new List<Server>();
         DataTable ssData = SmoApplication.EnumAvailableSqlServers(true);
         foreach (DataRow row in ssData.Rows)
         {
            string serversName = row["Server"] != null ? row["Server"].ToString() : "";
            string theInstanceName = row["Name"] != null ? row["Name"].ToString() : "";
            Logger.Debug("Found a instance whose name is \"{0}\" and whose server is \"{1}\"", serversName, theInstanceName);
            // Only the Name column builds the Server; the Server column is used just for the log
            // line.
            serverInstanceList.Add(new Server(theInstanceName));
         }

         return serverInstanceList;
      }
   }
}
