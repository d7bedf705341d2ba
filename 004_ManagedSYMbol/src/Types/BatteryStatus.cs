/*
 * Wraps a battery status code from the device interface in a status object that gives a localized
 * display string, an OK test and a removed test. The constructor maps the code to text once
 * through StatusToString and caches it. isOK and IsRemoved switch on the stored raw code on every
 * call.
 */
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Type.TrayComponents;
using StorageTypeLibrary.Units;
using Logger;
using Utility;
using devmgr.versioned.symbol;

namespace ManagedSYMbol.Types
{
    class BatteryStatus : StorageObjectStatus, IBatteryStatus
    {
        private global::devmgr.versioned.symbol.BatteryStatus statValue;
        private string        stringValue;
        private SYMbolBattery symBattery;

        /// <summary>
        /// Each recognized battery code maps to its own resource string. A value outside the listed
        /// codes falls to the general unknown text, which is a different string from the
        /// battery-specific one returned for _BATTERY_UNKNOWN.
        /// </summary>
        static private string StatusToString(global::devmgr.versioned.symbol.BatteryStatus aStatus)
        {
            switch (aStatus.getValue())
            {
                case devmgr.versioned.symbol.BatteryStatus._BATTERY_FAILED:       return Storage.Terms.Properties.Resources.STATUS_GENERAL_FAILED;
                case devmgr.versioned.symbol.BatteryStatus._BATTERY_OPTIMAL:      return Storage.Terms.Properties.Resources.STATUS_GENERAL_OPTIMAL;
                case devmgr.versioned.symbol.BatteryStatus._BATTERY_REMOVED:      return Storage.Terms.Properties.Resources.STATUS_GENERAL_REMOVED;
                case devmgr.versioned.symbol.BatteryStatus._BATTERY_CHARGING:           return Storage.Terms.Properties.Resources.STATUS_BATTERY_CHARGING;
                case devmgr.versioned.symbol.BatteryStatus._BATTERY_CONFIG_MISMATCH:    return Storage.Terms.Properties.Resources.STATUS_BATTERY_CONFIG_MISMATCH;
                case devmgr.versioned.symbol.BatteryStatus._BATTERY_EXPIRED:            return Storage.Terms.Properties.Resources.STATUS_BATTERY_EXPIRED;
                case devmgr.versioned.symbol.BatteryStatus._BATTERY_LEARNING:           return Storage.Terms.Properties.Resources.STATUS_BATTERY_LEARNING;
                case devmgr.versioned.symbol.BatteryStatus._BATTERY_MAINT_CHARGING:     return Storage.Terms.Properties.Resources.STATUS_BATTERY_MAINT_CHARGING;
                case devmgr.versioned.symbol.BatteryStatus._BATTERY_NEAR_EXPIRATION:    return Storage.Terms.Properties.Resources.STATUS_BATTERY_NEAR_EXPIRATION;
                case devmgr.versioned.symbol.BatteryStatus._BATTERY_NOT_IN_CONFIG:      return Storage.Terms.Properties.Resources.STATUS_BATTERY_NOT_IN_CONFIG;
                case devmgr.versioned.symbol.BatteryStatus._BATTERY_OVERTEMP:           return Storage.Terms.Properties.Resources.STATUS_BATTERY_OVERTEMP;
                case devmgr.versioned.symbol.BatteryStatus._BATTERY_REPLACEMENT_REQ:    return Storage.Terms.Properties.Resources.STATUS_BATTERY_REPLACEMENT_REQ;
                case devmgr.versioned.symbol.BatteryStatus._BATTERY_UNKNOWN:            return Storage.Terms.Properties.Resources.STATUS_BATTERY_UNKNOWN;
                default:                                      return Storage.Terms.Properties.Resources.STATUS_GENERAL_UNKNOWN;
            }
        }

        public BatteryStatus(global::devmgr.versioned.symbol.BatteryStatus pStatus, SYMbolBattery symBatt)
        {
            this.statValue = pStatus;
            // The text is computed once here, and the status value is only set in the constructor,
            // so AsString returns the same string for the life of the object.
            this.stringValue = StatusToString(this.statValue);
            this.symBattery  = symBatt;
        }

        /// <summary>
        /// OK covers optimal plus the charging, learning and maintenance-charging states. Every
        /// other code returns false, including removed, expired, overtemp, mismatches and unknown.
        /// For example, _BATTERY_NEAR_EXPIRATION reports not OK even though the battery is still
        /// present.
        /// </summary>
        public override bool isOK()
        {
            switch (this.statValue.getValue())
            {
                case global::devmgr.versioned.symbol.BatteryStatus._BATTERY_OPTIMAL:
                case global::devmgr.versioned.symbol.BatteryStatus._BATTERY_CHARGING:
                case global::devmgr.versioned.symbol.BatteryStatus._BATTERY_LEARNING:
                case global::devmgr.versioned.symbol.BatteryStatus._BATTERY_MAINT_CHARGING:
                    return true;
                default:
                    return false;
            }            
        }

        public override string AsString()
        {
            return this.stringValue;
        }

        /// <summary>
        /// Only _BATTERY_REMOVED returns true, and that code also fails isOK through its default
        /// branch.
        /// </summary>
        public bool IsRemoved()
        {
            switch (this.statValue.getValue())
            {
                case global::devmgr.versioned.symbol.BatteryStatus._BATTERY_REMOVED:            return true;
                default:                                    return false;
            }
        }
    }
}
