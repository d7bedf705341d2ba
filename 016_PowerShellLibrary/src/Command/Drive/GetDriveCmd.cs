/*
 * Implements Get-SDDisk. It connects to each array in Credentials and gathers all of their disk
 * drives into one list, then writes either the whole list or a filtered subset of it. Only one
 * filter applies, chosen in a fixed order: serial number first, then the assigned state if it was
 * given, then tray matched against the drive's enclosure. An unreachable array produces a
 * non-terminating error and is skipped. A ManagedSYMbolException during collection, or any
 * exception while filtering, ends the command.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Linq;

using ResourceLib;
using PowerShellLibrary.Client;
using PowerShellLibrary.Commands;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;

namespace PowerShellLibrary.Command.Drive
{
    [Cmdlet(VerbsCommon.Get, "SDDisk",
    DefaultParameterSetName = "CredentialParameterSet")]
    public class GetDriveCmd : ArrayCmdletBase
    {
        /// <summary>
        /// This list holds the drives collected in the current ProcessRecord call.
        /// </summary>
        List<DiskDrive> driveList = new List<DiskDrive>();

        private string sn;
        private string tray;
        /// <summary>
        /// Holds the parsed Assigned value; on its own it cannot tell an explicit false from no
        /// value at all, which is why assignedParameter exists.
        /// </summary>
        private bool assigned;
        /// <summary>
        /// Set only by the Assigned setter, and it selects the assigned filter in ProcessRecord
        /// even when the parsed value is false.
        /// </summary>
        private bool assignedParameter;

        [
        Alias("sn"),
        Parameter(
            Position = 0,
            Mandatory = false,
            ValueFromPipelineByPropertyName = false,
            ValueFromPipeline=false
            , HelpMessage="The drive serial number as set by the manufacturer")
        ]
        [ValidateNotNullOrEmpty()]
        public string SerialNumber
        {
            get { return sn; }
            set { sn = value; }
        }

        [
        Parameter(
            Position = 0,
            Mandatory = false,
            ValueFromPipelineByPropertyName = true,
            HelpMessage = "The location of the drive.")
        ]
       public string Tray
        {
            get 
            {
                return tray;
            }
            set
            {
                this.tray = value;
            }
        }

        [
        Parameter(
            Position = 0,
            Mandatory = false,
            ValueFromPipelineByPropertyName = true,
            HelpMessage = "Is the drive assigned to a existing storage.")
        ]
        public string Assigned 
        {
            get
            {
                if (assigned)
                {
                    return bool.TrueString;
                }
                // user did not specify any parameter - always return false.
                return bool.FalseString;
            }
            // bool.Parse accepts only "True" or "False", ignoring case and surrounding whitespace,
            // so a value such as "yes" throws a FormatException while the parameter is bound.
            set
            {
                // flip from the string to the boolean value
                if (bool.Parse(value))
                {
                    assigned = true;
                }
                else
                {
                    assigned = false;
                }
                // mark that the user specified this parameter so will get value the user wants
                assignedParameter = true;
            }
        }

        /// <summary>
        /// This method "helps" to sort the lists by the means the user selects.
        /// </summary>
        protected override void ProcessRecord()
        {
            List<DiskDrive> drives;
            // Rebuilt on every ProcessRecord call, so each pipeline record filters only the drives
            // gathered for its own credentials and not drives from earlier records.
            driveList = new List<DiskDrive>();
            try
            {
                foreach (ArrayCredential cred in Credentials)
                {
                    drives = new List<DiskDrive>();
                    // The credential's addresses and port are passed in; a null result is treated
                    // as a failed connection.
                    m_ArrayClient = ManagedSYMbol.GetClient(cred.GetIPList(), cred.Port);
                    if (m_ArrayClient == null)
                    {
                        ErrorRecord error = new ErrorRecord(new Client.Exceptions.ManagedSYMbolException(),
                                                                String.Format("Unable to connect to {0}.",Strings.STORAGE_ARRAY_LOWER),
                                                                ErrorCategory.DeviceError,
                                                                this
                                                            );
                        this.WriteError(error);
                        // Moves on to the next credential, so one unreachable array does not stop
                        // drives from the others being collected.
                        continue;
                    }
                    else
                    {
                        // now get all of the drives we want:
                        drives = m_ArrayClient.getDrives();
                        // Drives from all arrays are merged into one list, so a later filter
                        // searches across every array given.
                        driveList.AddRange(drives);
                    }
                }
            }
            catch(Client.Exceptions.ManagedSYMbolException mse)
            {
                ErrorRecord error = new ErrorRecord(mse,
                    "ERROR: Querying disk drives.",
                    ErrorCategory.DeviceError,
                    m_ArrayClient
                );
                // A terminating error stops the whole pipeline, so drives already gathered from
                // other arrays are never written.
                ThrowTerminatingError(error);
            }

            // Find drives from the request from the user.  The key factor for drives is the sn.
            {
                try
                {
                    // A serial number wins over the other filters; with both SerialNumber and Tray
                    // given, only drives matching the serial number are returned.
                    if (sn != null)
                    {
                        IEnumerable<DiskDrive> query =
                        from drive in driveList
                        where drive.SerialNumber == sn
                        select drive;
                        // WriteObject without the enumerate flag passes the query to the pipeline
                        // as one object, so its filter runs when a later stage or the host
                        // enumerates it.
                        WriteObject(query);
                    }
                    else if (assignedParameter)
                    {
                        // Reached only when Assigned was given explicitly and no serial number
                        // was; e.g. Assigned "False" keeps just the drives whose Assigned is
                        // false.
                        IEnumerable<DiskDrive> query =
                        from drive in driveList
                        where drive.Assigned == assigned
                        select drive;
                        WriteObject(query);
                    }
                    else if (tray != null)
                    {
                        // Compares the drive's Enclosure to the tray text with ordinary
                        // case-sensitive string equality.
                        IEnumerable<DiskDrive> query =
                        from drive in driveList
                        where drive.Enclosure == tray
                        select drive;
                        WriteObject(query);
                    }
                    else
                    {
                        // With no filter set, the full merged list is also written as a single
                        // object.
                        WriteObject(driveList);
                    }
                }
                catch (System.Exception exp)
                {
                    // The exception message is added to the record text so it shows even though
                    // the record wraps the exception itself.
                    ErrorRecord queryError = new ErrorRecord(
                        exp,
                        "An error occured while querying disk drives: \n " + exp.Message,
                        ErrorCategory.DeviceError,
                        m_ArrayClient
                    );
                    ThrowTerminatingError(queryError);
                }
            }
        }
    }
}
