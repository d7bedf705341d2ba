/*
 * Lists the disk drives of the connected storage systems and writes those that pass one optional
 * filter. TypeCmdletBase's sealed ProcessRecord calls ObtainAllItems for each storage system and
 * passes every drive to filterItem. It writes each accepted drive as a DriveModel from WrapObject,
 * or as the raw drive when -RawOutput is set. The setters only store values that filterItem reads
 * later. One filter applies per call, chosen in the order serial number, assigned state, tray;
 * with none given every drive is written.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using PowerShellLibrary.Commands;
using StorageTypeLibrary.Models;

namespace PowerShellLibrary.Command.Drive
{
    /// <summary>
    /// Gets drives from the storage array.
    /// By default all the drives in the array are returned; however,
    /// it is possible to supply additional parameter to filter and obtain a
    /// specific IDrive.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "SDDisk", DefaultParameterSetName = "CredentialParameterSet")]
    public class GetDriveCmd : TypeCmdletBase<IDiskDrive>
    {
        private List<IDiskDrive> driveList = new List<IDiskDrive>();
        private string sn;
        private string tray;
        private bool assigned;
        /// <summary>
        /// Only the Assigned setter sets this. A false value in assigned alone cannot tell "false
        /// requested" from "not given", so filterItem checks this flag first.
        /// </summary>
        private bool assignedParameter;


        #region Cmdlet Properties

        [ValidateNotNullOrEmpty()]
        [Parameter(Position = 0, Mandatory = false,
                   ValueFromPipelineByPropertyName = false,
                   ValueFromPipeline = false,
                   HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings",
                   HelpMessageResourceId = "HELPMSG_SDDISK_SERIALNUMBER")]
        [Alias("SN")]
        public String SerialNumber
        {
            get
            {
                return this.sn;
            }

            set
            {
                this.sn = value;
            }
        }

        [Parameter(Position = 0, Mandatory = false,
                   ValueFromPipelineByPropertyName = true,
                   HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings",
                   HelpMessageResourceId = "HELPMSG_SDDISK_TRAY")]
        public String Tray
        {
            get
            {
                return this.tray;
            }
            set
            {
                this.tray = value;
            }
        }

        [Parameter(Position = 0, Mandatory = false,
                   ValueFromPipelineByPropertyName = true,
                   HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings",
                   HelpMessageResourceId = "HELPMSG_SDDISK_ASSIGNED")]
        public string Assigned
        {
            get
            {
                return assigned.ToString();
            }

            set
            {
                // Boolean.Parse accepts "true" or "false" in any case, with surrounding whitespace
                // allowed. Any other text throws FormatException and null throws
                // ArgumentNullException, so a value like "yes" fails when the parameter is bound.
                if (Boolean.Parse(value))
                    assigned = true;
                else
                    assigned = false;

                assignedParameter = true;
            }
        }
        #endregion

        #region TypeCmdletBase Members

        protected override List<IDiskDrive> ObtainAllItems(IStorageSystem ss)
        {
            return ss.DiskDrives;
        }

        protected override bool filterItem(IDiskDrive item)
        {
            // Serial number outranks the other filters. With -SerialNumber X -Tray T the tray is
            // ignored, and only drives whose SerialNumber equals X by exact, case-sensitive
            // comparison pass.
            if (this.sn != null)
            {
                return item.SerialNumber == sn;
            }
            else if (assignedParameter)
            {
                return item.Assigned == assigned;
            }
            else // tray filter
            {
                // Reached only when neither the serial nor the assigned filter was given. A null
                // tray accepts every drive; otherwise the string must equal the GUID of the
                // drive's tray.
                return tray == null || item.Location.Tray.GUID == tray;
            }
        }

        protected override Object WrapObject(IDiskDrive obj)
        {
            return new DriveModel(obj);
        }
        #endregion
    }
}
