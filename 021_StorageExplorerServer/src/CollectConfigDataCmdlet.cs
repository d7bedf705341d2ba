using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;
using StorageExplorerServer.Cmdlets;

namespace StorageExplorerServer
{
    [Cmdlet(
        VerbsCommon.Get,
        "SDConfigScript")]

    public class SDConfigScript : ServerInstanceCmdletBase {

      #region Methods
      //-----------------------------------------------------------------
      /// <summary>
      /// Main processing loop.
      /// </summary>
      protected override
      void RunProcessRecord()
      {

          WriteVerbose("SDConfigScript()  *Begin* Passed-in Instance Name: " + SQLInstanceName);


          // A schema mismatch stops the run before any data is gathered, and the cmdlet still
          // writes a single false.
          if (SchemaUpgrade())
          {
              // File database has incorrect schema.
              // Will be reported in SchemaUpgrade()
              // Just write False
              WriteObject(false);
              return;
          }


          //
          // Collect data from Several sources and build a complete list of data for all volumes
          //
          Hashtable mergedData = CollectData(SQLInstanceName);


          // Empty when partitions could not be read or no DB file path matched a mount point; both
          // end with false.
          if ( mergedData.Count == 0)
          {
              string sMsg = "Hashtable with all the data in it is empty.";
              Logger.Error(sMsg);
              WriteVerbose(sMsg);

              WriteObject(false);
              return;
          }

          DebugOutString("Merged Data", mergedData, ServerTypes.PrintHashTable);



          List<ServerTypes.ControllerConfigData> ctlDataList = new List<ServerTypes.ControllerConfigData>();
          List<string> checkedIPs = new List<string>();

          foreach (ServerTypes.HashConfigData hashConfigData in mergedData.Values)
          {
              // Skip any volumes that don't have a mountpoint ... the logic in the storage explorer portion
              // of the app will not create a linked server for the volume.
              if(hashConfigData.MountPoint.Equals("N/A")){
                  WriteVerbose(string.Format("Volume {0} doesn't not have a mountpoint, so skipping it. ", hashConfigData.VolumeWWN));
                  continue;
              }


              string desiredVolWwn = hashConfigData.VolumeWWN;

              //Check to see if we've already build the configdata for this IP.
              if (checkedIPs.Contains(hashConfigData.ControllerIP1) == false)
              {
                  // Use Storage Access API to gather array volume configuration data.
                  ServerTypes.ControllerConfigData data = CollectConfigData.CollectData(desiredVolWwn, hashConfigData.ControllerIP1, this);

                  // Null IP1 means the lookup failed; the IP is marked as checked so later volumes
                  // on the same array are not retried.
                  if (data.IP1 == null)
                  {
                      WriteVerbose("No data was found, so skipping this array.");
                      checkedIPs.Add(hashConfigData.ControllerIP1);
                      continue;
                  }

                  if (data.IP1.Length < 7)
                  {
                      WriteVerbose("IP address size < 7 characters: " + data.IP1.Length + ", so skipping it.");
                      continue;
                  }
                  else
                  {
                      ctlDataList.Add(data);
                      WriteVerbose(data.PrintConfigData());
                  }
              }

          }

          bool bRetVal = false;
          // With no controller data nothing is inserted and the cmdlet reports false.
          if ( ctlDataList.Count > 0 )
          {
              bRetVal = InsertConfigData.InsertData(mergedData, ctlDataList, SQLInstanceName, this);
          }

          WriteObject(bRetVal);
          WriteVerbose("SDConfigScript()  *End* Passed-in Instance Name: " + SQLInstanceName);
      }


      /// <summary>
      /// Collect data from WMI, Oem_Devices_Defaults.txt, and Databsae tables.
      /// </summary>
      /// <param name="instanceName"></param>
      /// <returns>A hashtable with Oem and WMI info</returns>
      Hashtable CollectData(string instanceName)
      {

          var oemData = GetOEMDevicesData();

          IList<HostPartition> wmiList = GetWMIData();
          // A null partition list yields an empty table, which the caller treats as failure.
          if (wmiList == null)
          {
              return new Hashtable();
          }

          IEnumerable<string> dbDataList = GetDatabaseFilenames(instanceName);

          Hashtable mergedData = new Hashtable();
          int mergedDataIdx = 0;


        //
        //  Merge in WMI and OemDevices Data
        //
          for (int ctr = 0; ctr < wmiList.Count; ctr++)
          {
              // Partitions are kept only when their physical device number has an entry in the
              // device defaults; the rest are dropped.
              bool bFound = oemData.ContainsKey(wmiList[ctr].PhysDevNum);
              if (bFound == true)
              {
                  ServerTypes.HashConfigData v = oemData[wmiList[ctr].PhysDevNum];


                  // Each merged entry gets its own fresh DB file list, so appends below never
                  // reach the device defaults entry.
                  List<string> dbFiles = new List<string>();

                  ServerTypes.HashConfigData hashConfigData = new ServerTypes.HashConfigData(
                                                                                              v.Hostname,
                                                                                              v.MountPoint,
                                                                                              dbFiles,
                                                                                              v.RawPhysicalDisk,
                                                                                              v.DeviceLun,
                                                                                              v.LunId,
                                                                                              v.VolumeLabel,
                                                                                              v.VolumeWWN,
                                                                                              v.SaWWN,
                                                                                              v.ControllerIP1,
                                                                                              v.HostIpAddress)
                  {
                      MountPoint = wmiList[ctr].DriveLetter,
                      DriveLabel = wmiList[ctr].VolumeLabel
                  };


                  // Keys are consecutive ints from 0, so later code can cast each key back to int.
                  mergedData[mergedDataIdx++] = hashConfigData;
              }
          }



          // Process the Database File Data
          // Determine a ClusterDisk for each DB File entry.
          //
          // (1)  Walk list of DB files
          // (2)  Find the longest mount point that is contained in the db filename
          // Build list of [volIdx, "dbFileName"]
          Hashtable list1 = new Hashtable();
          int list1Idx = 0;

          foreach (string dbRecord in dbDataList)
          {
              char[] delimiter = { '|' };
              string[] fields = dbRecord.Split(delimiter);
              // The file path is the sixth '|'-separated field; a record with fewer fields throws
              // here.
              string dbName = fields[5];

              // Check for a full DB path.  Sometimes there is just a db filename.
              if (dbName.LastIndexOf(@":") > 0)
              {
                  List<string> h = new List<string>();

                  //
                  // Locate the longest Mount Point that is contained in this dbname.
                  // Use this Mount Point to associate this DB file with a disk.
                  //
                  bool volMatch = false;
                  string hvMatchIdx = "";
                  string hvMatch = "";
                  string hvMatchMountName = "";

                  foreach (int wmiKey in mergedData.Keys)
                  {
                      ServerTypes.HashConfigData v = (ServerTypes.HashConfigData)mergedData[wmiKey];

                      // Comparison ignores case by upper-casing both sides.
                      string mountPoint = v.MountPoint.ToUpper();
                      string dbNameStripped = dbName.ToUpper();

                      // Plain substring test, not a prefix test, so a mount point may match
                      // anywhere inside the path.
                      if (dbNameStripped.Contains(mountPoint))
                      {
                          if (volMatch == false)
                          {
                              // First Match
                              hvMatchIdx = wmiKey.ToString();
                              hvMatch = dbRecord;
                              hvMatchMountName = mountPoint;
                              volMatch = true;
                          }
                          else
                          {
                              // Check for longest match
                              if (mountPoint.Length > hvMatchMountName.Length)
                              {
                                  hvMatchIdx = wmiKey.ToString();
                                  hvMatch = dbRecord;
                                  hvMatchMountName = mountPoint;
                              }
                          }

                      }

                  }

                  if (volMatch)                            // A Match
                  {
                      h.Add(hvMatchIdx);
                      // The whole '|' record is stored, not just the file name.
                      h.Add(hvMatch);
                      list1.Add(list1Idx++, h);
                  }

              }
          }


          // Walk list of DB Files and append to the HashConfigData entry
          Hashtable list2 = new Hashtable();
          foreach (List<string> volBack in list1.Values)
          {
              // The key was saved as text above and is parsed back to the int key of mergedData.
              int volIdx = Convert.ToInt32(volBack[0]);
              string dbFilename = volBack[1];

              ServerTypes.HashConfigData v = (ServerTypes.HashConfigData)mergedData[volIdx];

              v.DatabaseFileInfo.Add(dbFilename);

              mergedData[volIdx] = v;
              list2[volIdx] = v;
          }

          // Only volumes holding at least one matched DB file are returned; volumes without one
          // drop out here.
          return list2;
      }



      /// <summary>
      /// Dump a string for debugging purposes
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <param name="header"></param>
      /// <param name="o"></param>
      /// <param name="printAction"></param>

      void DebugOutString<T>(string header, T o, Func<T, string> printAction)
      {
          WriteVerbose(header + ":");
          // An underline as long as the header plus its colon, e.g. 7 '=' for "WMI Info" minus the
          // space... for "Merged Data" 12.
          WriteVerbose(new string('=', (header.Length + 1)));
          WriteVerbose(printAction(o));
          WriteVerbose(" ");
      }



      //-----------------------------------------------------------------
      /// <summary>
      /// This function is used to retrieve a list of
      /// database files on this host, using SMO commands.
      /// The storageExplorer UI will call this function to
      /// retrieve a list of potential database files for
      /// selection.  This list will then be used as a label
      /// to reference volumes on storage.
      /// </summary>
      /// <param name="instanceName"></param>

      private IEnumerable<string> GetDatabaseFilenames(string instanceName)
      {
          DatabaseFilenames databaseFilenames = new DatabaseFilenames(instanceName);
          var ret = databaseFilenames.GetDatabaseFilenames();
          DebugOutString("Database Filenames", ret, ServerTypes.PrintDatabaseFilenames);
          return ret;
      }

      private IDictionary<string, ServerTypes.HashConfigData> GetOEMDevicesData()
      {
          // Passing true sets the Cluster switch, which per its help text means the failover
          // cluster check is not attempted.
          var ret = OemDevicesParser.ReadDefaultOemDevices(true);
          return ret;
      }

      //-----------------------------------------------------------------
      /// <summary>
      /// Retrieve a list of Volumes from the server.
      ///
      /// Returns a list of volume drives and their
      /// configuraton info.
      ///
      /// </summary>
      /// <returns></returns>

      private IList<HostPartition> GetWMIData()
      {
          var ret = new PartitionLocator().LocatePartitions();
          DebugOutString("WMI Info", ret, ServerTypes.PrintWmiData);
          return ret;
      }
      #endregion  // Methods
    }


    //=================================================================
    /// <summary>
    /// A Powershell Cmdlet that returns the database filenames
    /// of the SQL instance.
    /// </summary>
    [Cmdlet(
        VerbsCommon.Get,
        "SDDatabaseFilenames")]
    public
    class SDDatabaseFilenames : ServerInstanceCmdletBase
    {
        protected
        override void RunProcessRecord()
        {
            DatabaseFilenames databaseFilenames = new DatabaseFilenames(SQLInstanceName);
            WriteObject(databaseFilenames.GetDatabaseFilenames());
        }
    }

    //=================================================================
    [Cmdlet(
      VerbsCommon.Get,
      "SDOemDevices")]
    public class SDOemDevices : ServerInstanceCmdletBase
    {
        private bool _clusterCheck;

        /// <summary>
        /// Present means do not check for failover cluster membership; absent means the check is
        /// attempted.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "If set, do not attempt to determine if the host participates in a failover cluster.")]
        public SwitchParameter Cluster
        {
            get { return _clusterCheck; }
            set { _clusterCheck = value; }
        }

        protected override void RunProcessRecord()
        {
            WriteObject(OemDevicesParser.ReadDefaultOemDevices(Cluster));
        }
    }
}
