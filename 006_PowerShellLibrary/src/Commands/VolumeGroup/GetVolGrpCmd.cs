/*
 * Lists the volume groups and disk pools of the connected storage systems through TypeCmdletBase.
 * filterItem matches on world wide name when one is given and otherwise on ID. WrapObject picks a
 * disk pool or volume group model from each pool's RAID type.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using PowerShellLibrary.Commands;
using StorageTypeLibrary.Models;

namespace PowerShellLibrary.Commands.VolumeGroup
{
    /// <summary>
    ///  Gets the volume groups and disk pools from the storage array.
    ///  It is possible to filter them by ID or by world wide name.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "SDVolGrp", DefaultParameterSetName = "CredentialParameterSet")]
    public class GetVolGrpCmd : TypeCmdletBase<IStoragePool>
    {
        /// <summary>
        /// The value -1 stands for no ID filter, so with neither filter set every pool is accepted.
        /// </summary>
        private int id = -1;
        private String _WWN;

        [ValidateNotNullOrEmpty()]
        [Parameter(Position = 0, Mandatory = false,
                   ValueFromPipelineByPropertyName = true,
                   HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings",
                   HelpMessageResourceId = "HELPMSG_VOLGRP_ID")]
        [Alias("SequenceNumber")]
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

        [ValidateNotNullOrEmpty()]
        [Parameter(Position = 0, Mandatory = false,
                   ValueFromPipelineByPropertyName = false,
                   ValueFromPipeline = false,
                   HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings",
                   HelpMessageResourceId = "HELPMSG_VOLGRP_WWN")]
        [Alias("WWN")]
        public String WorldWideName
        {
            get
            {
                return _WWN;
            }
            set
            {
                // Trimmed before it is stored, so filterItem converts the address without
                // surrounding spaces.
                _WWN = value.Trim();
            }
        }

        protected override  List<IStoragePool> ObtainAllItems(IStorageSystem ss)
        {
            return ss.VolumeGroups;
        }


        protected override bool filterItem(IStoragePool item)
        {

            // WWN outranks ID: when both are given, the ID is ignored.
            if (WorldWideName != null)
            {
                WWN wwn = wwnStringToWWN(WorldWideName);
                return item.WWN == wwn;
            }
            else 
            {
                return ID == -1 || item.ID == this.ID;
            }
        }

        protected override Object WrapObject(IStoragePool obj)
        {
            // Only the DiskPool2 RAID type gets a DiskPoolModel; every other RAID level becomes a
            // VolumeGroupModel.
            if (obj.RAIDLevel.RAIDType == RAIDLevel.RAIDLevelType.DiskPool2)
            {
                return new DiskPoolModel(obj);
            }
            else
            {
                return new VolumeGroupModel(obj);
            }
        }
    }
}
