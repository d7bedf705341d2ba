using System.Collections.Generic;
using System.Data.SqlClient;
using System.Management.Automation;                       // Windows PowerShell namespace.
using Storage.Terms.Resources;
using StorageExplorerServer.Types;
using Storage.Terms;
using Logger;

namespace StorageExplorerServer.Cmdlets
{
   /// <summary>
   /// <para type="synopsis">
   /// Returns the database files associated with the server instance.
   ///  
   /// Returned are all registered database files 
   /// associated with the Storage Explorer database. The Storage Explorer server instance name
   /// can be specified by the optional SQLInstanceName parameter. If the optional DatabaseName parameter is
   /// specified, Get-SDDabaseFiles returns the database files.
   /// If neither the instance name nor the database name is specified, the default instance will be used with 
   /// the normal database name.
   /// </para>
   /// <para type="description">
   /// Returns the database files associated with the server instance
   ///  
   /// Returned are all registered database files 
   /// associated with the Storage Explorer database. The Storage Explorer server instance name
   /// can be specified by the optional SQLInstanceName parameter. If the optional DatabaseName parameter is
   /// specified, Get-SDDabaseFiles returns the database files.
   /// If neither the instance name nor the database name is specified, the default instance will be used with 
   /// the normal database name.
   /// </para>
   /// <para>You can pipe the information returned by SQLInstanceName from Get-SDServerInstances.</para>
   /// <example>
   ///   <para>This example returns all databases files associated with the specified instance named "INSTANCE01". </para>
   ///   <code>Get-SDDatabaseFiles -SQLInstanceName INSTANCE01</code>
   /// </example>
   /// <example>
   ///   <para>This Example returns the data and log file associated with a server instance.</para>
   ///   <code>Get-SDDatabaseFiles</code>
   /// </example>
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "SDDatabaseFiles")]
   public class SDDatabaseFiles : ServerInstanceCmdletBase
   {
      /// <summary>
      /// Special methods for performing per-record processing, initialization, and termination.
      /// </summary>
      protected override void RunProcessRecord()
      {
         // Get the requested database files, and write them out.
         WriteObject(GetDatabaseFilenames());
      }

      /// <summary>
      /// Get the database file names 
      /// </summary>
      /// <returns>database filenames</returns>
      private List<DatabaseFile> GetDatabaseFilenames()
      {
         // Stays empty when the query returns no rows, so the caller always gets a list back and
         // never null.
         List<DatabaseFile> queriedDatabaseFiles = new List<DatabaseFile>();
         // First, make a database connection to get data file information
         string connectstring = string.Format(DatabaseStrings.DB_CONNECTION_STRING,
                                                SQLInstanceName, DatabaseStrings.DB_MASTER_NAME);
         // The query text comes from DatabaseStrings. Each row it returns must have the columns
         // that the DatabaseFile constructor reads.
         string querystring = DatabaseStrings.SELECT_SQL_FILES;
         // The nested using blocks close the reader, the command and the connection in that order,
         // even when the query throws. An error here is not caught and goes up to the cmdlet.
         using (var conn = new SqlConnection(connectstring)) {
            using (var cmd = new SqlCommand(querystring, conn)) {
               // The connection has to be opened before ExecuteReader, because SqlCommand does not
               // open it by itself.
               cmd.Connection.Open();
               using (var reader = cmd.ExecuteReader()) {
                  while (reader.Read()) {
                     // Each DatabaseFile is built from the reader's current row, so it must be
                     // created inside this loop, before the next Read moves the reader on.
                     queriedDatabaseFiles.Add(new DatabaseFile(reader));
                  }
               }
            }
         }
         // The whole list is passed to WriteObject as one object and is not enumerated into the
         // pipeline.
         return queriedDatabaseFiles;
      }
   }
}
