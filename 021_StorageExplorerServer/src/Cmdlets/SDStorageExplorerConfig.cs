using Storage.Terms.Resources;
using StorageExplorerServer.InstanceManager;
using System.Data.SqlClient;
using System.IO;
using System.Management.Automation;

namespace StorageExplorerServer.Cmdlets
{
   using Microsoft.SqlServer.Management.Smo;
   using StorageExplorerServer.InstanceManager;
   using System;
   using System.Collections.Generic;
   using System.Management.Automation;
   using System.Management.Automation.Runspaces;

   /// <summary>
   /// <para type="synopsis">
   /// Installs, uninstalls, lists, and modifies an existing Storage Explorer instance.
   ///
   /// Install:
   /// ========
   /// Creates a Storage Explorer instance for use on the server. The server is specified
   /// by SQLInstanceName parameter. The directories for the database files is specified by the
   /// DBDirectory and LogDirectory parameters. These directories must exist. The database name is retrieved
   /// from the environment settings.
   ///
   /// UnInstall:
   /// ==========
   /// Removes a Storage Explorer instance. The server is specified by SQLInstanceName parameter. 
   /// If specified, the database files will also be deleted. Otherwise, the database files will 
   /// only be detached from the server. 
   ///
   /// List:
   /// =====
   /// Lists the Storage Explorer instance names in the server.
   ///
   /// RemoveJobs:
   /// ===========
   /// Removes the scheduled jobs associated with Storage Explorer.
   ///
   /// CreateJobs:
   /// ===========
   /// Creates the scheduled jobs for Storage Explorer.
   ///
   /// </para>
   /// <para type="description">
   /// Installs, uninstalls, lists and modifies an existing Storage Explorer instance.
   ///
   /// Install:
   /// ========
   /// Creates a Storage Explorer instance for use on the server. The directories for the
   /// database files is specified by the DBDirectory and LogDirectory parameters.
   /// These directories must exist. 
   ///
   /// UnInstall:
   /// ==========
   /// Removes a Storage Explorer instance. If specified, the database files will also be deleted. 
   /// Otherwise, the database files will only be detached from the server. 
   ///
   /// List:
   /// =====
   /// Lists the Storage Explorer instance names in the server.
   ///
   /// RemoveJobs:
   /// ==========
   /// Removes the scheduled jobs associated with Storage Explorer.
   ///
   /// CreateJobs:
   /// ===========
   /// Creates the scheduled jobs for Storage Explorer.
   /// 
   /// </para>
   /// <para>You can pipe the information returned by SQLInstanceName from Get-SDInstances.</para>
   /// <example>
   ///   <para>This example creates a Storage Explorer instance on the specified instance named "INSTANCE01". </para>
   ///   <code>Get-SDStorageExplorerConfig -SQLInstanceName INSTANCE01 -Install -LogDirectory D:\Logs -DBDirectory E:\Database</code>
   /// </example>
   /// 
   /// <example>
   ///   <para>This example removes a Storage Explorer instance on the specified instance named "INSTANCE01". </para>
   ///   <code>Get-SDStorageExplorerConfig -SQLInstanceName INSTANCE01 -UnInstall</code>
   /// </example>
   /// 
   /// <example>
   ///   <para>This example returns all Storage Explorer instances on the specified instance named "INSTANCE01". </para>
   ///   <code>Get-SDStorageExplorerConfig -SQLInstanceName INSTANCE01 -List</code>
   /// </example>
   /// 
   /// <example>
   ///   <para>This example removes the scheduled jobs associated with Storage Explorer.</para>
   ///   <code>Get-SDStorageExplorerConfig -SQLInstanceName INSTANCE01 -RemoveJobs</code>
   /// </example>
   ///
   /// <example>
   ///   <para>This example creates the scheduled jobs for Storage Explorer.</para>
   ///   <code>Get-SDStorageExplorerConfig -SQLInstanceName INSTANCE01 -CreateJobs</code>
   /// </example>
   /// 
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "SDStorageExplorerConfig")]
   public class SDStorageExplorerConfig : ServerInstanceCmdletBase
   {
      /// <summary>
      /// <para type="description">
      /// -Install flag. Creates a Storage Explorer instance.
      /// </para>
      /// </summary>
      [Parameter(Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
                    HelpMessage = "Does an install", ParameterSetName = "InstallParams")
      ]
      public SwitchParameter Install { get; set; }

      /// <summary>
      /// <para type="description">
      /// -LogDirectory specifies the log directory path for the database files during install.
      /// </para>
      /// </summary>
      [Parameter(Mandatory = true,
                 ValueFromPipeline = true,
                 ValueFromPipelineByPropertyName = true,
                 HelpMessage = "The directory for the database logs",
                 ParameterSetName = "InstallParams")]
      public string LogDirectory { get; set; }

      /// <summary>
      /// <para type="description">
      /// -DBDirectory specifies the directory path for the database files during an install.
      /// </para>
      /// </summary>
      [Parameter(Mandatory = true,
                 ValueFromPipeline = true,
                 ValueFromPipelineByPropertyName = true,
                 HelpMessage = "The directory for the database files",
                 ParameterSetName = "InstallParams")]
      public string DBDirectory { get; set; }

      /// <summary>
      /// <para type="description">
      /// -Uninstall flag. Removes a Storage Explorer instance.
      /// </para>
      /// </summary>
      [Parameter(Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
                    HelpMessage = "Does an uninstall", ParameterSetName = "UnInstallParams")
      ]
      public SwitchParameter UnInstall { get; set; }

      /// <summary>
      /// <para type="description">
      /// -DeleteFiles flag - only used with an uninstall. This flag specifies that the 
      /// database files should also be removed.
      /// </para>
      /// </summary>
      [Parameter(Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
                    HelpMessage = "When uninstalling, this requests that the database files be deleted",
                    ParameterSetName = "UnInstallParams")
      ]
      public SwitchParameter DeleteFiles { get; set; }

      /// <summary>
      /// <para type="description">
      /// -RemoveJobs - removes the scheduled jobs associated with Storage Explorer.
      /// </para>
      /// </summary>
      [Parameter(Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
                    HelpMessage = "Deletes any jobs related with the database", ParameterSetName = "RemoveJobParams")
      ]
      public SwitchParameter RemoveJobs { get; set; }

      /// <summary>
      /// <para type="description">
      /// -CreateJobs - creates the scheduled jobs  for Storage Explorer.
      /// </para>
      /// </summary>
      [Parameter(Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
                    HelpMessage = "Creates jobs related with the database", ParameterSetName = "CreateJobParams")
      ]
      public SwitchParameter CreateJobs { get; set; }

      /// <summary>
      /// <para type="description">
      /// -List flag - list all  Storage Explorer instances.
      /// </para>
      /// </summary>
      [Parameter(Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
                    HelpMessage = "Lists instances", ParameterSetName = "ListDatabases")
      ]
      public SwitchParameter List { get; set; }
      
      /// <summary>
      /// <para type="description">
      /// -All flag - list of all SQL instances with the name of the server hosting the instance
      /// </para>
      /// </summary>
      [Parameter(Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
                    HelpMessage = "Will List all the instances", ParameterSetName = "ListDatabases")
      ]
      public SwitchParameter All { get; set; }
      
      /// <summary>
      /// <para type="description">
      /// -SEInstances flag - list all SQL instances configured as Storage Explorer instances the name of the host server
      /// </para>
      /// </summary>
      [Parameter(Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
                    HelpMessage = "Will List only the instances where the server contains Storage Explorer instances", ParameterSetName = "ListDatabases")
      ]
      public SwitchParameter SEInstances { get; set; }

      /// <summary>
      /// Special methods for performing per-record processing, initialization, and termination.
      /// </summary>
      protected override void RunProcessRecord()
      {
         // Any exception is reported with WriteError and then rethrown, so the pipeline still
         // stops.
         try {
            var processedRequest = false;

            // Check all parameters that make this a server specific request.
            var allServerOperations = new SwitchParameter[] { Install, UnInstall, RemoveJobs, CreateJobs };
            // The first switch that is present sends the request to ProcessServerSpecificRequests,
            // which checks them again in the same order: Install, UnInstall, RemoveJobs,
            // CreateJobs. The parameter sets keep these switches apart.
            foreach (var operationSwitch in allServerOperations) {
               if (operationSwitch.IsPresent) {
                  ProcessServerSpecificRequests();
                  processedRequest = true;
                  break;
               }
            }

            // Reached only when no server operation was requested. Without -List nothing is
            // written. -All is accepted but never checked, so it gives the same output as -List
            // alone.
            if (!processedRequest) {
               // This block gets executed when the user does not specify 
               // one of the flags -INSTALL/UNINSTALL/REMOVEJOBS/CREATEJOBS
               if (List.IsPresent) {
                  if (SEInstances.IsPresent) {
                     // Lists only the instances that host Storage Explorer. Otherwise all local
                     // instances are listed.
                     WriteObject(StorageExplorerServer.InstanceManager.HostDBQuery.Instance.InstancesWithStorageExplorer);
                  }
                  else {
                     WriteObject(StorageExplorerServer.InstanceManager.HostDBQuery.Instance.LocalInstances);
                  }
               }
            }
         }
         catch (Exception e) {
            var errorRecord = new ErrorRecord(e, "StorageExplorerConfig", ErrorCategory.NotSpecified, this);
            WriteError(errorRecord);
            throw;   
         }
      }

      /// <summary>
      /// Runs one server-level operation against SQLInstanceName, using the database name taken
      /// from EnvironmentSettings.
      /// </summary>
      private void ProcessServerSpecificRequests()
      {
         // These operations are currently for the server, not a specific Storage Explorer instance ...
         var serverData = new ServerData(new Server(SQLInstanceName));
         // databaseData is looked up here but not used below.
         var databaseData = serverData.GetDatabase( EnvironmentSettings.GetDatabaseName() );
         var databaseManager = new StorageExplorerDBManager(serverData);
         // Integrated security is applied only after ServerData and the manager have been built,
         // and before any operation runs.
         serverData.applyIntegratedSecurity();

         if (Install) {
            // DirectoryInfo does not check that the path exists. The directories must already be
            // there before ExecuteFullCreation is called.
            databaseManager.DataDirectory = new DirectoryInfo(DBDirectory);
            databaseManager.LogDirectory = new DirectoryInfo(LogDirectory);
            databaseManager.ExecuteFullCreation();
         }
         else if (UnInstall) {
            // DeleteFiles picks between deleting the database files and only detaching them.
            databaseManager.ExecuteDeletion(DeleteFiles.IsPresent);
         }
         else if (RemoveJobs) {
            databaseManager.ExecuteDeleteJobs();
         }
         else if (CreateJobs) {
            databaseManager.ExecuteCreateJobs();
         }
      }
   }
}
