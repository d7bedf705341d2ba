/*
 * Lists the drive trays of the connected storage systems through TypeCmdletBase, filtered by
 * serial number or by ID. Each accepted tray is written as a TrayModel unless -RawOutput is set.
 * With no filter, every tray is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Client;
using PowerShellLibrary.Commands;
using StorageTypeLibrary.Models;

namespace PowerShellLibrary.Commands.Tray
{
    /// <summary>
    /// Gets the drive trays from the storage array.
    /// By default all the drives trays in the array are returned; however,
    /// it is possible to supply additional parameters to filter and obtain a
    /// specific ITray.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "SDTray", DefaultParameterSetName = "CredentialParameterSet")]
    public class GetTrayCmd : TypeCmdletBase<ITray>
    { 
        private String sn;
        /// <summary>
        /// The value -1 means no ID filter, so passing -ID -1 explicitly also returns every tray.
        /// </summary>
        private int id = -1;

        
        #region Cmdlet Properties

        [ValidateNotNullOrEmpty()]
        [Parameter(Position = 0, Mandatory = false,
                   ValueFromPipelineByPropertyName = false,
                   ValueFromPipeline = false,
                   HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings",
                   HelpMessageResourceId = "HELPMSG_TRAY_SERIALNUM")]
        [Alias("SN")]
        public String SerialNumber
        {
            get
            {
                return this.sn;
            }

            set
            {
                // Trimming lets " ABC " match a tray whose serial is "ABC"; the tray's own serial
                // is not trimmed before comparison.
                this.sn = value.Trim();
            }
        }

        [Parameter(Position = 0, Mandatory = false, ValueFromPipelineByPropertyName = true,
               HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings", HelpMessageResourceId = "HELPMSG_TRAY_ID")]
        [ValidateNotNullOrEmpty()]
        public int ID
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }
        #endregion

        #region TypeCmdletBase Members

        protected override List<ITray> ObtainAllItems(IStorageSystem ss)
        {
            return ss.Trays;
        }

        protected override bool filterItem(ITray item)
        {
            // Serial number wins: when both filters are given, the ID is ignored. The comparison
            // is exact and case-sensitive.
            if (SerialNumber != null)
            {
                return SerialNumber == item.SerialNumber;
            }
            else if (ID != -1)
            {
                return item.ID == ID;
            }
            return true;
        }

        protected override Object WrapObject(ITray obj)
        {
            return new TrayModel(obj);
        }
        #endregion
    }
}
