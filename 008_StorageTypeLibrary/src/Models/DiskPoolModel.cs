/*
 * Presents a disk pool as a volume group whose displayed properties carry disk-pool description
 * keys. Every override keeps the base getter, so VolumeGroupModel computes the values and only the
 * StorageDescription key changes. NumberThinVolumes is the one value added here.
 */
using Storage.Terms.Properties;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility.Attributes;
using System;
using System.Linq;

namespace StorageTypeLibrary.Models
{
    public class DiskPoolModel : VolumeGroupModel
    {
        #region BACKING OBJECT

        /// <summary>
        /// Holds the same IStoragePool passed to the base constructor, so NumberThinVolumes can
        /// read the pool's volumes directly.
        /// </summary>
        private IStoragePool _VolGroup;

        #endregion BACKING OBJECT

        /// <summary>
        /// Passes the Storage Device to the constructor in the main data translation class.
        /// </summary>
        public DiskPoolModel(IStoragePool volGrp) : base(volGrp)
        {
            this._VolGroup = volGrp;
        }

        #region COMPONENT ATTRIBUTES
        /// <summary>
        /// Each override restates only StorageDescription; the display name and category keys sit
        /// on the VolumeGroupModel property being overridden.
        /// </summary>
        [StorageDescription("DECR_DSKPOOL_RAIDLVL")]
        public override String RAIDLevel
        {
            get { return base.RAIDLevel; }
        }

        [StorageDescription("DECR_DSKPOOL_NUMVOLS")]
        public override Int32 NumberVolumes
        {
            get { return base.NumberVolumes; }
        }

        /// <summary>
        /// Unlike the overrides, this new property declares its own category and display name,
        /// because no base property supplies them.
        /// </summary>
        [StorageDescription("DECR_DSKPOOL_NUMTHNVOLS")]
        [StorageCategory(CAT_CONDITION_KEY)]
        [StorageDisplayName("DISPLAYNAME_DSKPOOL_NUMTHNVOLS")]
        public Int32 NumberThinVolumes
        {
            get
            {
                // Counts only volumes whose VolumeType is THIN; for a pool holding three volumes
                // of which one is thin, this returns 1 while NumberVolumes returns 3.
                return _VolGroup.Volumes.Count(vol => vol.VolumeType == VolumeType.THIN);
            }
        }

        [StorageDescription("DECR_DSKPOOL_USERLABEL")]
        public override String UserLabel
        {
            get { return base.UserLabel; }
        }

        [StorageDescription("DECR_DSKPOOL_NUMDRIVES")]
        public override Int32 NumberDiskDrives
        {
            get { return base.NumberDiskDrives; }
        }

        [StorageDescription("DECR_DSKPOOL_WWN")]
        public override WWN WWN
        {
            get { return base.WWN; }
        }

        [StorageDescription("DECR_DSKPOOL_TOTALCAPACITY")]
        public override Size TotalCapacity
        {
            get { return base.TotalCapacity; }
        }

        [StorageDescription("DECR_DSKPOOL_FREECAPACITY")]
        public override Size FreeCapacity
        {
            get { return base.FreeCapacity; }
        }

        [StorageDescription("DECR_DSKPOOL_SECRTYCAPBLE")]
        public override String SecurityCapable
        {
            get { return base.SecurityCapable; }
        }

        [StorageDescription("DECR_DSKPOOL_SECURTYENABLED")]
        public override String SecurityEnabled
        {
            get { return base.SecurityEnabled; }
        }

        [StorageDescription("DECR_DSKPOOL_DRVINTFCTYPES")]
        public override String DriveInterfaceTypes
        {
            get { return base.DriveInterfaceTypes; }
        }

        [StorageDescription("DECR_DSKPOOL_DRVMEDIATYPES")]
        public override String DriveMediaTypes
        {
            get { return base.DriveMediaTypes; }
        }

        /// <summary>
        /// The status text comes from the pool's Status.AsString() through the base getter.
        /// </summary>
        [StorageDescription("DECR_DSKPOOL_STATUS")]
        public override String Status
        {
            get { return base.Status; }
        }
        #endregion COMPONENT ATTRIBUTES
    }
}
