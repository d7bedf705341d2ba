/*
 * Implements Get-StorageDevice. For each credential it tries to connect to the array and writes
 * one DiskSystem to the pipeline. A failed connection, whether it throws or returns no client,
 * still yields an object marked not connected that carries the credential's addresses and WWN, so
 * an unreachable array still appears in the output.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using Logger.TraceFile;
using PowerShellLibrary.Client;
using PowerShellLibrary.Commands;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;
using ResourceLib;

namespace PowerShellLibrary.Command.Array
{
    [Cmdlet(VerbsCommon.Get, "StorageDevice",
    DefaultParameterSetName = "CredentialParameterSet")]
    public class GetStorageArrayCmd : ArrayCmdletBase
    {
        List<DiskSystem> arrays = new List<DiskSystem>();
        private ArrayClient client;

        protected override void ProcessRecord()
        {
            foreach (ArrayCredential cred in Credentials)
            {
                // Reset for each credential so a failed connect cannot leave the previous
                // credential's client in place and report the wrong array as connected.
                client = null;
                try
                {
                    // Any exception from GetClient is discarded by the empty catch, so the null
                    // check below handles a throw and a null return the same way.
                    client = ManagedSYMbol.GetClient(cred.GetIPList(), cred.Port);

                }catch(Exception)
                {

                }
                if (client == null)
                {
                    m_Log.LogError("Connect", TraceStatus.Failure, String.Format("Failed to connect to the {0} at: {1} and {2}", Strings.STORAGE_ARRAY_LOWER, cred.IP1, cred.IP2));

                    // create a disk system that has a not connected status
                    DiskSystem notConnectedDiskSystem = new DiskSystem();
                    notConnectedDiskSystem.StatusCode =
                        (int)DiskSystemStatus.NotConnected;
                    notConnectedDiskSystem.Status =
                        SystemStatusUtil.GetStatusString(DiskSystemStatus.NotConnected);
                    notConnectedDiskSystem.IP1 = cred.IP1;
                    notConnectedDiskSystem.IP2 = cred.IP2;
                    notConnectedDiskSystem.WWN = cred.WWN;
                    WriteObject(notConnectedDiskSystem);
                }
                else
                {
                    // now get all of the storage stuff we want:
                    DiskSystem array = client.getStorageArray(null);
                    // A reachable array's object comes straight from the client; its status is
                    // whatever getStorageArray sets.
                    WriteObject(array);
                }
            }
        }
    }
}
