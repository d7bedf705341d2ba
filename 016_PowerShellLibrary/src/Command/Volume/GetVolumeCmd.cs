/*
 * Implements the Get-SDVolume cmdlet. For each credential it gets an array client, collects the
 * volumes of every reachable array into one list, and then writes either the whole list or only
 * the volumes whose name equals the given name. An array that cannot be reached yields a
 * non-terminating error, and the loop moves on to the next credential. A ManagedSYMbolException
 * while querying stops the whole command. Credentials and m_ArrayClient come from ArrayCmdletBase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Management.Automation.Provider;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Diagnostics;
using StorageTypeLibrary.Type;
using ResourceLib;
using PowerShellLibrary.Client;
using PowerShellLibrary.Client.Exceptions;
using PowerShellLibrary.Commands;

namespace PowerShellLibrary.Command.Volume
{
    [Cmdlet(VerbsCommon.Get, "SDVolume", DefaultParameterSetName = "CredentialParameterSet")]
    public class GetVolumeCmd : ArrayCmdletBase
    {
        private string volumeName = null;
        /// <summary>
        /// This is an instance field, replaced at the start of each ProcessRecord call on the
        /// same cmdlet object, so lists already written are not changed.
        /// </summary>
        private List<StorageTypeLibrary.Type.Volume> volumeList = new List<StorageTypeLibrary.Type.Volume>();

        /// <summary>
        /// Position 0 lets the name be passed without typing -VolumeName. ValidateNotNullOrEmpty
        /// rejects an empty string, so null can only mean the parameter was not given.
        /// </summary>
        [Parameter(Position = 0, Mandatory = false, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, HelpMessage = "The volume name")]
        [Alias("name")]
        [ValidateNotNullOrEmpty()]
        public string VolumeName
        {
            get { return volumeName; }
            set { volumeName = value; }
        }

        protected override void ProcessRecord()
        {
            volumeList = new List<StorageTypeLibrary.Type.Volume>();
            try
            {
                foreach (ArrayCredential arrayCredential in Credentials)
                {
                    List<StorageTypeLibrary.Type.Volume> volumes = null;
                    // The client is built from the credential's IP list and port and stored in the
                    // shared base field, so each catch block reports whichever client was set
                    // last.
                    m_ArrayClient = ManagedSYMbol.GetClient(arrayCredential.GetIPList(), arrayCredential.Port);

                    // A null client only writes an error, so volumes from the other arrays are
                    // still gathered and returned.
                    if (m_ArrayClient == null)
                    {
                        ErrorRecord errorRecord = new ErrorRecord(new ManagedSYMbolException(), string.Format("Unable to connect to {0}.", Strings.STORAGE_ARRAY_LOWER), ErrorCategory.ConnectionError, this);
                        WriteError(errorRecord);
                    }
                    else
                    {
                        volumes = m_ArrayClient.getVolumes();
                        // Volumes from all arrays are merged in credential order.
                        volumeList.AddRange(volumes);
                    }
                }
            }
            catch (ManagedSYMbolException exception)
            {
                string message = exception.Message;
                ErrorRecord errorRecord = new ErrorRecord(exception, "ERROR: Querying disk drives.", ErrorCategory.ConnectionError, m_ArrayClient);
                // A terminating error ends the command, and no volumes gathered before the failure
                // are written.
                ThrowTerminatingError(errorRecord);
            }

            try
            {
                if (VolumeName != null)
                {
                    // The match uses exact, case-sensitive equality, so "vol1" does not match
                    // "Vol1". No match gives an empty sequence, not an error.
                    IEnumerable<StorageTypeLibrary.Type.Volume> matchingVolumes = volumeList.Where(volume => volume.Name == VolumeName);
                    WriteObject(matchingVolumes);
                }
                else
                {
                    WriteObject(volumeList);
                }
            }
            catch (Exception exception)
            {
                // Any exception raised while writing the output is also made terminating.
                ErrorRecord errorRecord = new ErrorRecord(exception, "An error occured while querying volumes: \n " + exception.Message, ErrorCategory.ConnectionError, m_ArrayClient);
                ThrowTerminatingError(errorRecord);
            }
        }
    }
}
