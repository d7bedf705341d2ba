using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.Collections.Generic;

namespace StorageExplorerServer.InstanceManager
{
   /// <summary>
   /// Class that holds a Map of database names to Databases for each instance
   /// so that you do not lose your mind when using Databases.Item(x), and you
   /// get null when the client is not connected to SQL ...
   /// </summary>
   class DatabaseCache
   {
      private IDictionary<string, IList<Database>> _DatabaseCache;

      /// <summary>
      /// Results are cached by server name. A failed connection returns an empty or partial list
      /// that is not cached, so a later call lists the databases again.
      /// </summary>
      public IList<Database> getCachedInstanceDatabases(Server instance)
      {
         string serverName = instance.ToString();

         // Check in the expensive cache ...
         if (Cache.ContainsKey(serverName))
            return Cache[serverName];

         // --------------------------
         DatabaseCollection dbs = instance.Databases;
         IList<Database> newDatabases = new List<Database>();
         try {
            // SMO may throw ConnectionFailureException while enumerating. Databases read before
            // the failure are kept.
            foreach (Database database in dbs) {
               newDatabases.Add(database);
            }
         }
         catch (ConnectionFailureException)
         {
            return newDatabases;
         }
         // --------------------------

         // Cache for future ...
         Cache[serverName] = newDatabases;
         return Cache[serverName];
      }

      /// <summary>
      /// Created lazily. The cache is never cleared and is not thread-safe.
      /// </summary>
      internal IDictionary<string, IList<Database>> Cache
      {
         get {
            if (_DatabaseCache == null) {
               _DatabaseCache = new Dictionary<string, IList<Database>>();
            }

            return _DatabaseCache;
         }
      }

      public Database GetDatabase(Server server, string databaseName)
      {
         foreach (Database database in getCachedInstanceDatabases(server)) {
            // The name comparison is ordinal and case-sensitive. It returns null if the name is
            // not found, including when the list is empty because of a connection failure.
            if (database.Name.Equals(databaseName)) {
               return database;
            }
         }
         
         return null;
      }
   }
}
