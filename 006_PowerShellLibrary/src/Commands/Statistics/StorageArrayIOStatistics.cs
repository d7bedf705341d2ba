/*
 * Writes one StorageSystemStatisticsModel for each connected storage system, built directly from
 * that IStorageSystem. No filtering or parameters are involved, so the output has one object per
 * system that ArrayCmdletBase provides.
 */
using System.Net;
using System.Management.Automation;
using PowerShellLibrary.Client.Factory;
using PowerShellLibrary.Commands;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Models;

namespace PowerShellLibrary.Commands.Statistics
{
    /// <summary>
    /// Gets the I/O statistics from the storage system.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "SDArrayIOStatistics", DefaultParameterSetName = "CredentialParameterSet")]
    public class StorageArrayIOStatistics : ArrayCmdletBase
    {
        #region Cmdlet Overrides

        protected override void ProcessRecord()
        {
            foreach (var ss in StorageSystems)
            {
                WriteObject(new StorageSystemStatisticsModel(ss));
            }
        }
        #endregion

        // Helper methods
        private IPAddress parseIPString(string ip)
        {
            // Any parse failure, including a null argument, yields null instead of an exception.
            try
            {
                return IPAddress.Parse(ip);
            }
            catch
            {
                return null;
            }
        }
    }
}
