/*
 * Lists the volumes of the connected storage systems through TypeCmdletBase, filtered by name or
 * world wide name. ObtainAllItems copies each system's volumes into a new list. filterItem accepts
 * a volume by exact name or, when no name is given, by WWN. WrapObject then picks a thin or
 * regular model for each accepted volume. With neither filter set every volume is written.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using PowerShellLibrary.Commands;
using StorageTypeLibrary.Models;

namespace PowerShellLibrary.Command.Volume
{
    /// <summary>
    /// Gets volumes or thin volumes from the storage array.
    /// By default all the volumes in the storage array are returned.
    /// It is possible to supply additional parameters to filter and obtain a
    /// specific IVolume or IThinVolume.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "SDVolume", DefaultParameterSetName = "CredentialParameterSet")]    
    public class GetVolumeCmd : TypeCmdletBase<IVolume>
    {
        private string volumeName;
        private string _WWN;

        /// <summary>
        /// Created lazily by the KnownThinVolumes getter, so it stays null until that getter is
        /// first read.
        /// </summary>
        private Dictionary<WWN, IThinVolume> _KnownThinVolumes;

        #region properties
        [ValidateNotNullOrEmpty()]
        [Parameter(Position = 0, Mandatory = false,
                   ValueFromPipelineByPropertyName = false,
                   ValueFromPipeline = false,
                   HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings",
                   HelpMessageResourceId = "HELPMSG_VOL_NAME")]
        [Alias("name")]
        public string VolumeName 
        {
            get
            {
                return volumeName;
            }

            set
            {
                volumeName = value;
            }
        }

        [ValidateNotNullOrEmpty()]
        [Parameter(Position = 0, Mandatory = false,
                   ValueFromPipelineByPropertyName = false,
                   ValueFromPipeline = false,
                   HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings",
                   HelpMessageResourceId = "HELPMSG_VOL_WWN")]
        [Alias("WWN")]
        public String WorldWideName
        {
            get
            {
                return _WWN;
            }
            set
            {
                _WWN = value;
            }
        }
        #endregion
        
        private Dictionary<WWN,IThinVolume> KnownThinVolumes
        {
            get
            {
                if (_KnownThinVolumes == null)
                {
                    _KnownThinVolumes = new Dictionary<WWN,IThinVolume>();
                }

                return _KnownThinVolumes;
            }
        }

        #region TypeCmdletBase Members

        protected override List<IVolume> ObtainAllItems(IStorageSystem ss)
        {
            // Copies ss.Volumes into a separate List<IVolume>, so the list returned is not the
            // storage system's own collection.
            List<IVolume> list = new List<IVolume>(ss.Volumes);

            return list;
        }

        protected override bool filterItem(IVolume item)
        {
            // Name wins over WWN: when both are given, the WWN is ignored. Names compare exactly
            // and case-sensitively.
            if (VolumeName != null)
            {
                return item.Name == volumeName;
            }
            else if (WorldWideName != null)
            {
                // The parameter string is converted inside the filter, so the conversion runs
                // again for every volume before it is compared with that volume's WWN.
                WWN wwn = wwnStringToWWN(WorldWideName);
                return wwn == item.WWN;
            }
            return true; // volumes don't have a sequence number/id
        }

        protected override Object WrapObject(IVolume obj)
        {
            // Only volumes reporting VolumeType.Thin get the thin model. The cast needs such a
            // volume to implement IThinVolume; otherwise InvalidCastException is thrown, and
            // TypeCmdletBase reports it as a filtering error.
            if (obj.VolumeType == VolumeType.Thin)
            {
                return new ThinVolumeModel((IThinVolume)obj);
            }
            else
            {
                return new VolumeModel(obj);
            }
        }
        #endregion
    }
}
