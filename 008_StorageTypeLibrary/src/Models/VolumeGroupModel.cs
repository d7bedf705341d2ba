/*
 * Wraps an IStoragePool as a display model whose properties turn pool data into values for a
 * property view. Each property is tagged with resource keys for its display name, description and
 * category. Strings are built with the formatting helpers of AbstractStorageModel, while counts,
 * WWN and sizes pass through unchanged. All properties are virtual, so DiskPoolModel can re-tag
 * them with its own description keys.
 */
using Storage.Terms.Properties;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility.Attributes;
using System;

namespace StorageTypeLibrary.Models
{
    public class VolumeGroupModel : AbstractStorageModel<IStoragePool>
    {
        #region BACKING OBJECT

        /// <summary>
        /// This is the same object the base class stores as CoreObject; the getters read from this
        /// field.
        /// </summary>
        private IStoragePool _VolGroup;

        #endregion BACKING OBJECT

        /// <summary>
        /// Passes the Storage Device to the constructor in the main data translation class.
        /// </summary>
        public VolumeGroupModel(IStoragePool volGrp) : base(volGrp)
        {
            this._VolGroup = volGrp;
        }

        #region COMPONENT ATTRIBUTES

        [StorageDisplayName("DISPLAYNAME_VOLGRP_RAIDLVL")]
        [StorageDescription("DECR_VOLGRP_RAIDLVL")]
        [StorageCategory(CAT_CONDITION_KEY)]
        public virtual String RAIDLevel
        {
            // RaidLevelToString strips the text up to and including the first D: RAIDType RAID5
            // gives IndexOf 3, plus 1 is 4, so the result is 5. A remainder containing DISKPOOL
            // becomes N/A - DISK POOL, and a null RAIDLevel yields the not-available text.
            get { return RaidLevelToString(_VolGroup.RAIDLevel); }
        }

        [StorageDisplayName("DISPLAYNAME_VOLGRP_NUMVOLS")]
        [StorageDescription("DECR_VOLGRP_NUMVOLS")]
        [StorageCategory(CAT_CONDITION_KEY)]
        public virtual Int32 NumberVolumes
        {
            get { return _VolGroup.Volumes.Count; }
        }

        [StorageDisplayName("DISPLAYNAME_VOLGRP_USERLABEL")]
        [StorageDescription("DECR_VOLGRP_USERLABEL")]
        [StorageCategory(CAT_IDENTIFICATION_KEY)]
        public virtual String UserLabel
        {
            // Returned as the pool reports it, so a null or blank label is not replaced by the
            // NonEmptyString not-available text.
            get { return _VolGroup.UserLabel; }
        }

        [StorageDisplayName("DISPLAYNAME_VOLGRP_NUMDRIVES")]
        [StorageDescription("DECR_VOLGRP_NUMDRIVES")]
        [StorageCategory(CAT_CONDITION_KEY)]
        public virtual Int32 NumberDiskDrives
        {
            get { return _VolGroup.DiskDrives.Count; }
        }

        [StorageDisplayName("DISPLAYNAME_VOLGRP_WWN")]
        [StorageDescription("DECR_VOLGRP_WWN")]
        [StorageCategory(CAT_IDENTIFICATION_KEY)]
        public virtual WWN WWN
        {
            get { return this._VolGroup.WWN; }
        }

        [StorageDisplayName("DISPLAYNAME_VOLGRP_TOTALCAPACITY")]
        [StorageDescription("DECR_VOLGRP_TOTALCAPACITY")]
        [StorageCategory(CAT_CHARACTERISTIC_KEY)]
        public virtual Size TotalCapacity
        {
            get { return _VolGroup.TotalCapacity; }
        }

        [StorageDisplayName("DISPLAYNAME_VOLGRP_FREECAPACITY")]
        [StorageDescription("DECR_VOLGRP_FREECAPACITY")]
        [StorageCategory(CAT_CONDITION_KEY)]
        public virtual Size FreeCapacity
        {
            get { return _VolGroup.FreeCapacity; }
        }

        [StorageDisplayName("DISPLAYNAME_VOLGRP_SECRTYCAPBLE")]
        [StorageDescription("DECR_VOLGRP_SECRTYCAPBLE")]
        [StorageCategory(CAT_CONDITION_KEY)]
        public virtual String SecurityCapable
        {
            // BoolToString maps the flag to the capitalised true or false word from the terms
            // resources, so the view shows a word.
            get { return BoolToString(this._VolGroup.SecurityCapable); }
        }

        [StorageDisplayName("DISPLAYNAME_VOLGRP_SECURTYENABLED")]
        [StorageDescription("DECR_VOLGP_SECURTYENABLED")]
        [StorageCategory(CAT_CONDITION_KEY)]
        public virtual String SecurityEnabled
        {
            get { return BoolToString(this._VolGroup.SecurityEnabled); }
        }

        [StorageDisplayName("DISPLAYNAME_VOLGRP_DRVINTFCTYPES")]
        [StorageDescription("DECR_VOLGRP_DRVINTFCTYPES")]
        [StorageCategory(CAT_CHARACTERISTIC_KEY)]
        public virtual String DriveInterfaceTypes
        {
            // UniqueArrayContents keeps the first occurrence of each interface name in drive order
            // and joins the names. Drives reporting A, B, A give A and B once each, and a pool
            // with no drives gives an empty string.
            get { return UniqueArrayContents<IDiskDrive>(_VolGroup.DiskDrives, (IDiskDrive item) => item.PhysicalInterface.ToString()); }
        }

        [StorageDisplayName("DISPLAYNAME_VOLGRP_DRVMEDIATYPES")]
        [StorageDescription("DECR_VOLGRP_DRVMEDIATYPES")]
        [StorageCategory(CAT_CHARACTERISTIC_KEY)]
        public virtual String DriveMediaTypes
        {
            // Applies the same de-duplication to each drive's MediaType text.
            get { return UniqueArrayContents<IDiskDrive>(_VolGroup.DiskDrives, (IDiskDrive item) => item.MediaType.ToString()); }
        }

        [StorageDisplayName("DISPLAYNAME_VOLGRP_STATUS")]
        [StorageDescription("DECR_VOLGRP_STATUS")]
        [StorageCategory(CAT_CONDITION_KEY)]
        public virtual String Status
        {
            get { return this._VolGroup.Status.AsString(); }
        }
        #endregion COMPONENT ATTRIBUTES
    }
}
