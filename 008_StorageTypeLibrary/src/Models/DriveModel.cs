/*
 * Wraps one IDiskDrive as read-only display properties, each tagged with name, description and
 * category keys through the Storage* attributes. Every getter reads the drive again on each call,
 * so each read reflects what the IDiskDrive reports at that moment. Most getters turn raw drive
 * values into strings through helpers inherited from AbstractStorageModel. The two capacities are
 * returned unchanged as Size values. PathRedundancy, SpinSpeed and CurrentInterfaceSpeed build
 * their own text and substitute resource strings for lost paths or zero readings.
 */
using System.Linq;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Resources;
using StorageTypeLibrary.Units;
using System.Collections.Generic;
using Storage.Terms.Properties;
using StorageTypeLibrary.Utility.Attributes;

namespace StorageTypeLibrary.Models
{
    public class DriveModel : AbstractStorageModel<IDiskDrive>
    {
        /// <summary>
        /// Holds the same drive that is passed to the base constructor, so the getters can use
        /// IDiskDrive members directly.
        /// </summary>
        private IDiskDrive _Drive;

        public DriveModel(IDiskDrive drive)
            : base(drive)
        {
            _Drive = drive;
        }

        [StorageDisplayName("DISPLAYNAME_DRV_SERIALNUMBER")]
        [StorageDescription("DECR_DRV_SERIALNUMBER")]
        [StorageCategory("CATEGORY_IDENTIFICATION")]
        public string SerialNumber { get { return NonEmptyString(_Drive.SerialNumber); } }

        [StorageDescription("DECR_DRV_STATUS")]
        [StorageDisplayName("DISPLAYNAME_DRV_STATUS")]
        [StorageCategory("CATEGORY_STATUS")]
        public string Status { get { return _Drive.Status.AsString(); } }

        [StorageDisplayName("DISPLAYNAME_DRV_ASSIGNED")]
        [StorageDescription("DECR_DRV_ASSIGNED")]
        [StorageCategory("CATEGORY_STATUS")]
        public string Assigned { get { return BoolToString(_Drive.Assigned); } }

        [StorageDisplayName("DISPLAYNAME_DRV_USABLECAPACITY")]
        [StorageDescription("DECR_DRV_USABLECAPACITY")]
        [StorageCategory("CATEGORY_STATUS")]
        public Size UsableCapacity { get { return _Drive.UsableCapacity; } }

        [StorageDisplayName("DISPLAYNAME_DRV_TOTALCAPACITY")]
        [StorageDescription("DECR_DRV_TOTALCAPACITY")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        public Size TotalCapacity { get { return _Drive.TotalCapacity; } }

        [StorageDisplayName("DISPLAYNAME_DRV_LOCATION")]
        [StorageDescription("DECR_DRV_LOCATION")]
        [StorageCategory("CATEGORY_IDENTIFICATION")]
        public string Location {
            // The location value is formatted by the inherited LocationToString helper.
            get { return LocationToString(_Drive.Location); }
        }

        [StorageDisplayName("DISPLAYNAME_DRV_WWN")]
        [StorageDescription("DECR_DRV_WWN")]
        [StorageCategory("CATEGORY_IDENTIFICATION")]
        public string WWN { get { return NonEmptyString(_Drive.WWN.ToString()); } }

        [StorageDisplayName("DISPLAYNAME_DRV_MANUFACTURER")]
        [StorageDescription("DECR_DRV_MANUFACTURER")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        public string Manufacturer { get { return NonEmptyString(_Drive.Manufacturer); } }

        [StorageDisplayName("DISPLAYNAME_DRV_MANUFACTUREDATE")]
        [StorageDescription("DECR_DRV_MANUFACTUREDATE")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        public string ManufactureDate {
            get
            {
                // Uses DATE_ONLY_FORMAT, the same constant the storage-system model uses for
                // controller manufacture dates.
                return ValidDate(_Drive.ManufactureDate, DATE_ONLY_FORMAT);
            }
        }

        [StorageDisplayName("DISPLAYNAME_DRV_FIRMWAREVERSION")]
        [StorageDescription("DECR_DRV_FIRMWAREVERSION")]
        [StorageCategory("CATEGORY_CONDITION")]
        public string FirmwareVersion { get { return NonEmptyString(_Drive.FirmwareVersion); } }

        [StorageDisplayName("DISPLAYNAME_DRV_PRODUCTID")]
        [StorageDescription("DECR_DRV_PRODUCTID")]
        [StorageCategory("CATEGORY_IDENTIFICATION")]
        public string ProductID { get { return NonEmptyString(_Drive.ProductID); } }

        [StorageDisplayName("DISPLAYNAME_DRV_SECURITYCAPABLE")]
        [StorageDescription("DECR_DRV_SECURITYCAPABLE")]
        [StorageCategory("CATEGORY_CONDITION")]
        public string SecurityCapable { get { return BoolToString(_Drive.SecurityCapable); } }

        [StorageDisplayName("DISPLAYNAME_DRV_SECURITYENABLED")]
        [StorageDescription("DECR_DRV_SECURITYENABLED")]
        [StorageCategory("CATEGORY_CONDITION")]
        public string SecurityEnabled { get { return BoolToString(_Drive.SecurityEnabled); } }

        [StorageDisplayName("DISPLAYNAME_DRV_PATHREDUNDNCY")]
        [StorageDescription("DECR_DRV_PATHREDUNDNCY")]
        [StorageCategory("CATEGORY_CONDITION")]
        public string PathRedundancy { 
            get {
                // Collects one message per fault so both can appear together; when the list stays
                // empty the getter returns VAL_OK.
                IList<string> pathStatusList = new List<string>();
                // A false PathRedundancy adds its message first, so the lost-redundancy text
                // always comes before the degraded-channel text.
                if (!_Drive.PathRedundancy)
                {
                    pathStatusList.Add(Strings.DRIVE_PATHREDUNDANCY_LOST);
                }

                if (_Drive.HasDegradedChannel)
                {
                    pathStatusList.Add(Strings.DRIVE_PATHREDUNDANCY_DEGRADED);
                }

                if (pathStatusList.Count > 0)
                {
                    // Example: redundancy lost plus a degraded channel gives the LOST text, the
                    // joiner, then the DEGRADED text; with only one fault, that message is
                    // returned alone.
                    return string.Join(Strings.DRIVE_PATHREDUNDANCY_JOINER, pathStatusList.ToArray());
                }

                return Storage.Terms.Properties.Resources.VAL_OK;
            } 
        }

        [StorageDisplayName("DISPLAYNAME_DRV_SPINSPEED")]
        [StorageDescription("DECR_DRV_SPINSPEED")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        public string SpinSpeed
        {
            get 
            {
                // Only a positive SpinSpeed is formatted; 0 gives VAL_NOT_AVAILABLE. For 7200 the
                // result is DRIVE_SPINSPEED_FORMAT filled with 7200.
                return _Drive.SpinSpeed > 0 ? string.Format(Strings.DRIVE_SPINSPEED_FORMAT, _Drive.SpinSpeed) : Storage.Terms.Properties.Resources.VAL_NOT_AVAILABLE;
            }
        }

        [StorageDisplayName("DISPLAYNAME_DRV_CURRENTINTFCSPEED")]
        [StorageDescription("DECR_DRV_CURRENTINTFCSPEED")]
        [StorageCategory("CATEGORY_CONDITION")]
        public string CurrentInterfaceSpeed
        {
            get
            {
                // A zero bit rate counts as no reading and is shown as VAL_NOT_AVAILABLE. Any
                // other rate uses the speed value's own ToString.
                ulong bitsPerSecond = _Drive.CurrentInterfaceSpeed.BitsPerSecond;
                return bitsPerSecond == 0 ? Storage.Terms.Properties.Resources.VAL_NOT_AVAILABLE : _Drive.CurrentInterfaceSpeed.ToString();
            }
        }

        [StorageDisplayName("DISPLAYNAME_DRV_PARENTSTRGPOOL")]
        [StorageDescription("DECR_DRV_PARENTSTRGPOOL")]
        [StorageCategory("CATEGORY_CONDITION")]
        public string ParentStoragePool { get { return _Drive.ParentStoragePool.UserLabel; } }

        [StorageDisplayName("DISPLAYNAME_DRV_MEDIATYPE")]
        [StorageDescription("DECR_DRV_MEDIATYPE")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        public string MediaType { get { return MediaTypeToString(_Drive.MediaType); } }

        [StorageDisplayName("DISPLAYNAME_DRV_INTFCTYPE")]
        [StorageDescription("DECR_DRV_INTFCTYPE")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        public string InterfaceType { get { return HardwareIntfcToString(_Drive.PhysicalInterface); } }

        [StorageDisplayName("DISPLAYNAME_DRV_SECURITYKEYVALID")]
        [StorageDescription("DECR_DRV_SECURITYKEYVALID")]
        [StorageCategory("CATEGORY_CONDITION")]
        private string SecurityKeyValid { get { return BoolToString(_Drive.SecurityKeyValid); } }

        [StorageDisplayName("DISPLAYNAME_DRV_RWACCESSIBLE")]
        [StorageDescription("DECR_DRV_RWACCESSIBLE")]
        [StorageCategory("CATEGORY_CONDITION")]
        public string ReadWriteAccessible { get { return BoolToYesNo(_Drive.ReadWriteAccessible); } }
        
    }
}
