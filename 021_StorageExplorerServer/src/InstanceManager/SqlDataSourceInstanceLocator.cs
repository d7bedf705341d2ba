/*
 * Lists the SQL Server instances that answer the network-wide data source enumeration and wraps
 * each one in a Server object.
 */
using Logger;
using Microsoft.SqlServer.Management.Smo;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;

namespace StorageExplorerServer.InstanceManager
{
   public class SqlDataSourceInstanceLocator : InstanceLocatorAlgorithm
   {
      private static readonly ILogger Logger = EnvironmentSettings.ServerLogger;

      public IList<Server> LocateInstances()
      {
         IList<Server> serverInstanceList = new List<Server>();
         // The result depends on which hosts respond during the enumeration, so repeated calls can
         // return different lists.
         DataTable table = SqlDataSourceEnumerator.Instance.GetDataSources();
         foreach (DataRow row in table.Rows)
         {
            string serversName = row["ServerName"] != null ? row["ServerName"].ToString() : "";
            string theInstanceName = row["InstanceName"] != null ? row["InstanceName"].ToString() : "";
            Logger.Debug("Found a instance whose server name is \"{0}\" and whose instance name is \"{1}\"", serversName, theInstanceName);
            // The Server is built from the InstanceName column alone; ServerName is read only for
            // logging.
            serverInstanceList.Add(new Server(theInstanceName));
         }

         return serverInstanceList;
      }
   }
}
