/*
 * Presents one IStorageSystem as display properties tagged with the Storage* attribute keys. It
 * mixes system-wide values with values collected from each controller. Capacities, status, duplex,
 * SafeID, WWN and manufacturer are read straight from the IStorageSystem. The per-controller
 * values (times, firmware, IP addresses, manufacture dates, model names and serial numbers) all go
 * through GroupControllerProperties. That method pairs each controller's value with a letter label
 * and masks the second controller when the system is not duplex. Every getter reads the system
 * again on each call.
 */
using Storage.Terms.Properties;
using StorageTypeLibrary.Resources;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;
using StorageTypeLibrary.Utility.Attributes;
using System;
using System.Linq;
using Utility;

namespace StorageTypeLibrary.Models
{
    public class StorageSystemModel : AbstractStorageModel<IStorageSystem>
    {
        /// <summary>
        /// Set once in the constructor to the same object passed to the base class.
        /// </summary>
        private readonly IStorageSystem _StorageSystem;

        public StorageSystemModel(IStorageSystem ss)
            : base(ss)
        {
            _StorageSystem = ss;
        }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_AVAILABLECAPACITY")]
        [StorageDescription("DECR_STRGSYS_AVAILABLECAPACITY")]
        [StorageCategory("CATEGORY_CONDITION")]
        public Size AvailableCapacity { get { return _StorageSystem.FreeCapacity; } }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_CURRENTDATETIMES")]
        [StorageDescription("DECR_STRGSYS_CURRENTDATETIMES")]
        [StorageCategory("CATEGORY_IDENTIFICATION")]
        public string CurrentDateTimes
        {
            get
            {
                // Each controller's clock is formatted with DATE_TIME_FORMAT, so the time of day
                // is shown as well as the date.
                return GroupControllerProperties(cont => ValidDate(cont.CurrentTime, DATE_TIME_FORMAT));  
            }
        }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_DUPLEX")]
        [StorageDescription("DECR_STRGSYS_DUPLEX")]
        [StorageCategory("CATEGORY_CONDITION")]
        public string Duplex { get { return BoolToString(_StorageSystem.Duplex); } }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_FIRMWAREVERSION")]
        [StorageDescription("DECR_STRGSYS_FIRMWAREVERSION")]
        [StorageCategory("CATEGORY_CONDITION")]
        public string FirmwareVersion 
        {
            get
            {
                // Each controller's FirmwareVersion is converted with ToString before grouping.
                return GroupControllerProperties(cont => cont.FirmwareVersion.ToString());
            }
        }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_FRIENDLYNAME")]
        [StorageDescription("DECR_STRGSYS_FRIENDLYNAME")]
        [StorageCategory("CATEGORY_IDENTIFICATION")]
        public string FriendlyName { get { return NonEmptyString(_StorageSystem.FriendlyName, Storage.Terms.Properties.Resources.VAL_UNNAMED); } }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_IPADDRESSES")]
        [StorageDescription("DECR_STRGSYS_IPADDRESSES")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        public string IPAddresses
        {
            get
            {
                // IP addresses are converted per controller by NetUtilities.IPAddressToString.
                return GroupControllerProperties(cont => NetUtilities.IPAddressToString(cont.IPAddress));
            }
        }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_MANUFACTUREDATES")]
        [StorageDescription("DECR_STRGSYS_MANUFACTUREDATES")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        public string ManufactureDates 
        {
            get
            {
                return GroupControllerProperties(cont => ValidDate(cont.ManufactureDate, DATE_ONLY_FORMAT));
            }
        }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_MANUFACTURER")]
        [StorageDescription("DECR_STRGSYS_MANUFACTURER")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        public string Manufacturer { get { return _StorageSystem.Manufacturer; } }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_MODELNAME")]
        [StorageDescription("DECR_STRGSYS_MODELNAME")]
        [StorageCategory("CATEGORY_IDENTIFICATION")]
        public string ModelName
        {
            get
            {
                // Model names are used per controller exactly as the controller reports them.
                return GroupControllerProperties(cont => cont.ModelName);
            }
        }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_SAFEID")]
        [StorageDescription("DECR_STRGSYS_SAFEID")]
        [StorageCategory("CATEGORY_IDENTIFICATION")]
        public WWN SafeID { get { return _StorageSystem.SafeID; } }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_SERIALNUMBERS")]
        [StorageDescription("DECR_STRGSYS_SERIALNUMBERS")]
        [StorageCategory("CATEGORY_IDENTIFICATION")]
        public string SerialNumbers
        {
            get
            {
                // Serial numbers come from each controller, so a duplex system lists one per
                // controller.
                return GroupControllerProperties(cont => cont.SerialNumber);
            }
        }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_STATUS")]
        [StorageDescription("DECR_STRGSYS_STATUS")]
        [StorageCategory("CATEGORY_CONDITION")]
        public string Status { get { return _StorageSystem.Status.AsString(); } }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_TOTALCAPACITY")]
        [StorageDescription("DECR_STRGSYS_TOTALCAPACITY")]
        [StorageCategory("CATEGORY_CONDITION")]
        public Size TotalCapacity { get { return _StorageSystem.TotalCapacity; } }

        [StorageDisplayName("DISPLAYNAME_STRGSYS_WWN")]
        [StorageDescription("DECR_STRGSYS_WWN")]
        [StorageCategory("CATEGORY_IDENTIFICATION")]
        public WWN WWN { get { return _StorageSystem.WWN; } }

        /// <summary>
        /// Converts a property of each IController in _StorageSystem into a string, grouped and labelled by controller
        /// (controller A, controller B, ...). On a system that is not duplex, the second controller is shown as not applicable.
        /// </summary>
        /// <param name="stringAccessor">Produces the string shown for a single controller.</param>
        /// <returns>The per-controller strings grouped into one display string.</returns>
        private string GroupControllerProperties(Func<IController, string> stringAccessor)
        {
            // For Index 2, when Duplex is false, the value is VAL_NA_ABBREV and stringAccessor is
            // not called for that controller; Duplex is read from each controller's own
            // StorageSystem. The label comes from Index: 1 - 1 + 0x41 gives 'A' and 2 gives 'B'.
            // CONTROLLER_DISPLAY_FORMAT receives that letter and the index.
            // TERM_CONTROLLER_CAPTLZD is the last argument passed to ArrayContentsByGroup.
            return ArrayContentsByGroup(_StorageSystem.Controllers,
                cont => (cont.StorageSystem.Duplex || cont.Index != 2) ? stringAccessor(cont) : Storage.Terms.Properties.Resources.VAL_NA_ABBREV,
                cont => string.Format(Strings.CONTROLLER_DISPLAY_FORMAT, (char)(cont.Index - 1 + 0x41), cont.Index),
                Storage.Terms.Properties.Resources.TERM_CONTROLLER_CAPTLZD);
        }
    }
}
