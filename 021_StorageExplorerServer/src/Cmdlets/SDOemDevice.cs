using System;
using System.Collections.Generic;
using System.IO;
using System.Management.Automation;                       // Windows PowerShell namespace.
using ServerConfigurationTypes;
using Storage.Terms;
using Storage.Terms.Properties;
using StorageTypeLibrary.Units;

namespace StorageExplorerServer.Cmdlets
{
   using Resources = Storage.Terms.Properties.Resources;
   /// <summary>
   /// <para type="synopsis">
   /// Returns all OEM devices.
   ///
   /// Returns a hash table of all OEM devices on the server.
   /// The server is specified by the SQLInstance parameter.
   /// </para>
   /// <para type="description">
   /// Returns all OEM devices.
   ///
   /// Returns a hash table of all OEM devices on the server.
   /// The server is specified by the SQLInstance parameter.
   /// </para>
   /// <para>You can pipe the information returned by SQLInstanceName from Get-SDInstances.</para>
   /// <example>
   ///   <para>This example returns all OEM devices on the specified instance named "INSTANCE01". </para>
   ///   <code>Get-SDOemDevice -SQLInstanceName INSTANCE01</code>
   /// </example>
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "SDOemDevice")]
   public class SDOemDevice : ServerInstanceCmdletBase
   {
      /// <summary>
      /// These Win32 error codes are declared but not used in this class.
      /// </summary>
      private const int ERROR_FILE_NOT_FOUND = 2;
      private const int ERROR_ACCESS_DENIED = 5;
      /// <summary>
      /// Backing field for the Cluster switch. The rest of this class never reads it.
      /// </summary>
      private bool _clusterCheck;

      /// <summary>
      /// <para type="description">
      /// -Cluster flag.
      /// </para>
      /// </summary>
      [Parameter(Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
         HelpMessage = "If set, do not attempt to determine if the host participates in a failover cluster.")
      ]
      public SwitchParameter Cluster
      {
         get { return _clusterCheck; }
         set { _clusterCheck = value; }
      }

      /// <summary>
      /// Special methods for performing per-record processing, initialization, and termination.
      /// </summary>
      protected override void RunProcessRecord()
      {
         // Get the OEM devices, and write them out.
         var oemDevices = GetOemDevices();
         // The dictionary goes out as a single pipeline object, keyed by device instance.
         WriteObject(oemDevices);
      }
      
      /// <summary>
      /// Get the OEM devices 
      /// </summary>
      /// <returns>a dictionary of OEM device configuration data.</returns>
      private Dictionary<string, HostConfigurationData> GetOemDevices()
      {
         // Keys are instance strings, and Dictionary.Add throws on a duplicate key. That exception
         // is not caught inside the loop.
         var oemDevices = new Dictionary<string, HostConfigurationData>();

         // First, get the raw strings. 
         string[] rawBusscanOutputLines = GetOemDevicesRaw();

         // Second, process the strings from the output of busscan.exe
         foreach (string busscanLine in rawBusscanOutputLines) {
            // Only lines that start with a backslash are device records. Any other line is logged
            // and skipped.
            WriteVerbose(String.Format("Processing the oem file line \"{0}\"", busscanLine));
            if (busscanLine.IndexOf(@"\") == 0) {
               int lineNumber = 0;
               string name = String.Empty;
               string deviceType = String.Empty;
               string osId = String.Empty;
               string busType = String.Empty;
               string targetId = String.Empty;
               string lun = String.Empty;
               string controllerType = String.Empty;
               string currentControllerIdOrLangId = String.Empty;
               string firmwareConfigInfo = String.Empty;
               string addr = String.Empty;
               string extendedProductId = String.Empty;
               // A record is colon-separated and needs at least 11 fields, in this order: name,
               // controller type, device type, bus type, address, target id, OS id, LUN, current
               // controller/lang id, firmware info, extended product id. Extra fields are ignored.
               var fieldValues = busscanLine.Split(':');
               // With fewer than 11 fields, the indexing throws IndexOutOfRangeException and the
               // line is skipped.
               try {
                  name = fieldValues[lineNumber++];
                  controllerType = fieldValues[lineNumber++];
                  deviceType = fieldValues[lineNumber++];
                  busType = fieldValues[lineNumber++];
                  addr = fieldValues[lineNumber++];
                  targetId = fieldValues[lineNumber++];
                  osId = fieldValues[lineNumber++];
                  lun = fieldValues[lineNumber++];
                  currentControllerIdOrLangId = fieldValues[lineNumber++];
                  firmwareConfigInfo = fieldValues[lineNumber++];
                  // lineNumber is 10 here, so this reads the eleventh field without moving past
                  // it.
                  extendedProductId = fieldValues[lineNumber];
               }
               catch (Exception e) {
                  // if the fields have an unknown format, don't crash,
                  // just go to the next line and grab the information.
                  WriteVerbose("Caught exception while reading in busscan.txt:");
                  WriteVerbose(e.ToString());
                  continue;
               }

               // take the last part of the path.
               name = name.Substring(name.LastIndexOf('\\') + 1);


               // the instance is the part of the name after the last 'E'.
               string instance = name.Substring(name.LastIndexOf('E') + 1);
               // Name and instance come from the first field. For example, "\\A\\B\\DEVE3" gives
               // the name "DEVE3" and the instance "3". If the name has no 'E', LastIndexOf
               // returns -1 and the whole name becomes the instance.
               var hostConfigData = new HostConfigurationData(name,
                                                              instance,
                                                              busType,
                                                              firmwareConfigInfo,
                                                              new WWN(currentControllerIdOrLangId),
                                                              new WWN(osId),
                                                              extendedProductId);
               WriteVerbose(hostConfigData.ToString());
               // Throws ArgumentException if two lines give the same instance.
               oemDevices.Add(instance, hostConfigData);
            }
         }
         return oemDevices;
      }

      /// <summary>
      /// Get the raw strings from the busscan.txt file.
      /// </summary>
      /// <returns>strings array of the raw strings from the OEM devices file</returns>
      private string[] GetOemDevicesRaw()
      {
         // The default is one empty line. A missing or unreadable file therefore gives an empty
         // device dictionary, because that line does not start with a backslash.
         var oemDevices = new string[] { string.Empty }; 
         string fullNameOfEsmBase = EnvironmentSettings.GetInstallPathName();
         // This is plain string concatenation. The result file resource must carry its own leading
         // separator.
         string fullName = fullNameOfEsmBase + Resources.BUSSCAN_RESULT_FILE; 
         try {
            WriteVerbose("GetOemDevicesRaw(): Full install pathname is: " + fullNameOfEsmBase);
            WriteVerbose("GetOemDevicesRaw(): Full filename is: " + fullName);
            if (System.IO.File.Exists(fullName)) {
               oemDevices = System.IO.File.ReadAllLines(fullName);
            }
            else {
               WriteVerbose(String.Format(Resources.WARN_OEMDEVICES_FILE_MISSING, fullName));
            }
         }
         catch (Exception e) {
            // I/O failures are only written as verbose output, so the cmdlet returns no devices
            // rather than an error.
            WriteVerbose(String.Format(Resources.ERR_IO_OEMDEVICES_FILE, e.ToString(), fullName));
         }
         return oemDevices;
      }
   }
}
