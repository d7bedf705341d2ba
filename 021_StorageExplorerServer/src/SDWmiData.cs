/*
 * A cmdlet that locates the host's partitions and writes the whole collection to the pipeline as
 * one object; any failure is logged with a formatted resource message and rethrown.
 */
using System;
using Logger;
using Storage.Terms.Resources;
using System.Management.Automation;
using StorageExplorerServer.Cmdlets;

namespace StorageExplorerServer
{
    #region SDWmiData
    [Cmdlet(VerbsCommon.Get, "SDWmiData")]
    public class SDWmiData : ServerInstanceCmdletBase
    {
        protected override void RunProcessRecord()
        {
            try
            {
                var partitionLocator = new PartitionLocator();
                var partitions = partitionLocator.LocatePartitions();
                WriteObject(partitions);
            }
            catch (Exception e)
            {
                string errMsg = string.Format(Storage.Terms.Properties.Resources.ERROR_EXECUTE_WMIDATA, e.Message);
                CmdletBase.Logger.LogException("SDWmiData", e, errMsg);
                // The new exception carries only the message text; the original exception survives
                // only in the log entry.
                throw new Exception(errMsg);
            }
        }
    }
    #endregion SDWmiData
}
