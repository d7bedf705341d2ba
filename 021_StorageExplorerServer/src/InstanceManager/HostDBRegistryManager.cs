/*
 * Keeps a list of instance and database name pairs in one registry string value, and checks
 * instance names against the Storage Explorer instances found by HostDBQuery. The list is read
 * from the registry on first use and changed in memory by the add and remove methods. Each change
 * rewrites the whole value. The value has the form instance%database, with pairs joined by '|', so
 * reading and writing must keep the same separators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace StorageExplorerServer.InstanceManager{
   public class HostDBRegistryManager{
      private const string KEY_NAME = @"HKEY_CURRENT_USER\RegistrySetValueExample";
      private const string KEY_VALUE = @"temp";

      private HostDBQuery _HostDBQuery;
      private IList<DatabaseRegistryEntry> _DatabaseEntries;
      private IList<ServerData> _HostQueryInstancesWithStorageExplorer; // cache

      // Only works if the user is in the same database that will be querried
      internal void addRepositoryEntry(String instanceName){
         // Always records the database name StorageExplorer, and duplicates are not checked, so
         // adding the same instance twice stores two entries.
         DatabaseRegistryEntry dbRegistryEntry = new DatabaseRegistryEntry();
         dbRegistryEntry.InstanceName = instanceName;
         dbRegistryEntry.DatabaseName = "StorageExplorer";

         DatabaseEntries.Add(dbRegistryEntry);
         updateEntries();
      }
      
      // Only works if user is in database that will be querried
      internal void removeRepositoryEntry(String instanceName){
         // Loops over a copy of the list so that entries can be removed while iterating; every
         // entry whose name compares equal by culture-aware CompareTo is removed.
         foreach (DatabaseRegistryEntry entry in DatabaseEntries.ToList()) {
            if (entry.InstanceName.CompareTo(instanceName) == 0) {
               DatabaseEntries.Remove(entry);
            }
         }
         updateEntries();
      }

      private IList<DatabaseRegistryEntry> readEntries(){
         //get value from registry
         Object o = Microsoft.Win32.Registry.GetValue(KEY_NAME, KEY_VALUE, "");
         IList<DatabaseRegistryEntry> registryDBEntries = new List<DatabaseRegistryEntry>();
         if (o == null)
            return registryDBEntries;
         else{
         String key = o.ToString();
         // Empty elements, such as those from an empty string, are skipped and give no entry.
         String[] instance = key.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

         DatabaseRegistryEntry dbRegistryEntry;
         foreach (String e in instance){
            // For example, "SQL01%Reports" gives instance SQL01 and database Reports, while
            // "SQL02" or "a%b%c" keeps the first part as the instance and falls back to the
            // database StorageExplorer.
            String[] database = e.Split('%');
            if (database.Length == 2) {
               dbRegistryEntry.InstanceName = database[0];
               dbRegistryEntry.DatabaseName = database[1];
            }
            else {
               dbRegistryEntry.InstanceName = database[0];
               dbRegistryEntry.DatabaseName = "StorageExplorer";
            }
            registryDBEntries.Add(dbRegistryEntry);
         }
         return registryDBEntries;
         }
      }
      
      internal IList<DatabaseRegistryEntry> DatabaseEntries {
         get {
            // Loaded once per object, so registry changes made later by others are not seen.
            if (_DatabaseEntries == null) {
               _DatabaseEntries = readEntries();
            }
            return _DatabaseEntries;
         }
      }

      private void writeEntries(IList<DatabaseRegistryEntry> entries){
         IList<String> regStringEntries = new List<String>();
         entries.ToList().ForEach((entry) => { regStringEntries.Add(entry.InstanceName + '%' + entry.DatabaseName); });      
         String regEntries = String.Join("|", regStringEntries.ToArray());
         Registry.SetValue(KEY_NAME, KEY_VALUE, regEntries);
      }
      
      private void updateEntries(){
         this.writeEntries(this.DatabaseEntries);  // Writes to the registry
      }
      
      private IList<ServerData> HostQueryInstancesWithStorageExplorer {
         get {
            // Cached on first use, so storageExplorerExists reflects the instances found at that
            // moment.
            if (_HostQueryInstancesWithStorageExplorer == null) {
               _HostQueryInstancesWithStorageExplorer = HostDBQuery.Instance.InstancesWithStorageExplorer;
            }
            return _HostQueryInstancesWithStorageExplorer;
         }
      }

      public Boolean storageExplorerExists(String serverName){
         foreach (ServerData server in this.HostQueryInstancesWithStorageExplorer) {
            if (server.Name.CompareTo(serverName) == 0) {
               return true;
            }
         }
         return false;
      }
   }
}
