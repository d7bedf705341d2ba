/*
 * Gathers one volume's array configuration for a controller IP and returns it as a
 * ControllerConfigData holding both controller IPs, the volume's pool drives and the volume. The
 * controller's credential finds the volume by WWN, and the drives of its parent storage pool are
 * wrapped as DriveData. The calling cmdlet is kept in a static field shared by all calls and
 * receives the verbose dump. Any exception is logged and turned into an all-null result.
 */
using System;
using System.Collections.Generic;
using Logger;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Units;
using GeneralStorageAccess.Process;
using Utilities;
using StorageTypeLibrary.Type;

namespace StorageExplorerServer
{
    public static class CollectConfigData
    {
        public static ServerTypes.ControllerConfigData CollectData(string desiredVolWwn, string desiredCtlrIP, ServerInstanceCmdletBase parent)
        {
            // Static field, so with concurrent calls the most recent caller's cmdlet gets the
            // verbose output.
            parentCmdlet = parent;
            List<ServerTypes.DriveData> drvList = new List<ServerTypes.DriveData>();
            // drvList is shared with the success result, which reuses it once filled.
            ServerTypes.ControllerConfigData data = new ServerTypes.ControllerConfigData(
                string.Empty,
                string.Empty,
                drvList,
                null);

            try
            {
                // Retrieve Storage credentials.
                IStorageSystemCredential cred = ArrayProcessing.GetCredential(desiredCtlrIP);
                var credList = ArrayProcessing.GetCredList(desiredCtlrIP, cred);

                var volColl = new VolumeCollector(credList)
                {
                    WorldWideName = new WWN(desiredVolWwn)
                };

                var volumes = volColl.FindItems();
                // Only the first volume matching the WWN is used.
                var volume = volumes[0];

                // Collect the underlying drive data.
                foreach (var driveId in volume.ParentStoragePool.DiskDrives)
                {
                    var drv = new ServerTypes.DriveData(driveId);
                    drvList.Add(drv);
                }

                // Collect controller and config info.
                data = new ServerTypes.ControllerConfigData(
                    cred.IP1,
                    cred.IP2,
                    drvList,
                    volume);

                // Write result.
                parentCmdlet.WriteVerbose(data.PrintConfigData());
            }
            catch (Exception e)
            {
                Logger.Error(e, "An error occurred while gathering volume data from the array");
                // The all-null result is the failure signal: SDConfigScript checks IP1 for null
                // and skips that controller IP.
                data = new ServerTypes.ControllerConfigData(null, null, null, null);
            }

            return data;
        }
        public static ServerInstanceCmdletBase parentCmdlet = null;
        private static ILogger Logger = EnvironmentSettings.ServerLogger;
    }
}
