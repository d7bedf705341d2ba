/*
 * Turns a fan status code into a status object. The constructor keeps the raw integer value and
 * its display string, and the OK and removed checks compare that integer against the code
 * constants.
 */
using StorageTypeLibrary.Type.TrayComponents;

namespace ManagedSYMbol.Types
{
    class FanStatus : ManagedSYMbol.Utility.StorageObjectStatus, IFanStatus
    {
        /// <summary>
        /// Kept as the plain integer from getValue, so the checks compare against the constants
        /// directly without the wrapper object.
        /// </summary>
        private int statValue;
        private string stringValue;
        static private string StatusToString(global::devmgr.versioned.symbol.FanStatus aStatus)
        {
            switch (aStatus.getValue())
            {
                case global::devmgr.versioned.symbol.FanStatus._FAN_FAILED:          return Storage.Terms.Properties.Resources.STATUS_GENERAL_FAILED;
                case global::devmgr.versioned.symbol.FanStatus._FAN_OPTIMAL:         return Storage.Terms.Properties.Resources.STATUS_GENERAL_OPTIMAL;
                case global::devmgr.versioned.symbol.FanStatus._FAN_REMOVED:         return Storage.Terms.Properties.Resources.STATUS_GENERAL_REMOVED;
                // Any code other than failed, optimal or removed shows the not-available text
                // rather than an unknown text.
                default:                                   return Storage.Terms.Properties.Resources.STATUS_GENERAL_NOT_AVAILABLE;
            }
        }

        public FanStatus(global::devmgr.versioned.symbol.FanStatus pStatus)
        {
            this.statValue = pStatus.getValue();
            this.stringValue = StatusToString(pStatus);            
        }

        public override bool isOK()
        {
            // Only the optimal code counts as OK; failed, removed and any other value return
            // false.
            return this.statValue == devmgr.versioned.symbol.FanStatus._FAN_OPTIMAL;
        }

        public override string AsString()
        {
            return this.stringValue;
        }

        public bool IsRemoved()
        {
            switch (this.statValue)
            {
                case devmgr.versioned.symbol.FanStatus._FAN_REMOVED:        return true;
                default:                                    return false;
            }
        }
    }
}
