/*
 * Builds the status of one ESM card from three inputs: its raw status code, the tray-wide ESM
 * fault flags held by the parent card collection, and the card's own redundancy flag. The
 * constructor stores all three before calling calculateStatus, because that method reads the
 * collection and the card. calculateStatus fixes the display string and the OK flag once. isOK and
 * AsString only return those values, while IsRemoved checks the raw code.
 */
using StorageTypeLibrary.Type.TrayComponents;

namespace ManagedSYMbol.Types
{
    class EsmStatus : ManagedSYMbol.Utility.StorageObjectStatus, IESMCardStatus
    {
        private global::devmgr.versioned.symbol.ESMStatus statValue;
        private string stringValue;
        private SYMbolESMCard     ESMCard;
        private SYMbolESMCardCollection ESMParentCollection;
        private bool statusOK;
        
        public EsmStatus(global::devmgr.versioned.symbol.ESMStatus pStatus, SYMbolESMCard esmCard, SYMbolESMCardCollection parentCollection)
        {
            this.statValue = pStatus;
            this.ESMCard = esmCard;
            this.ESMParentCollection = parentCollection;
            this.calculateStatus();
        }

        /// <summary>
        /// Uncertified has its own text, unsupported uses the general unsupported string, and any
        /// unlisted code gets the general unknown text.
        /// </summary>
        static private string StatusToString(global::devmgr.versioned.symbol.ESMStatus aStatus)
        {
            switch (aStatus.getValue())
            {
                case global::devmgr.versioned.symbol.ESMStatus._ESM_FAILED:          return Storage.Terms.Properties.Resources.STATUS_GENERAL_FAILED;
                case global::devmgr.versioned.symbol.ESMStatus._ESM_OPTIMAL:         return Storage.Terms.Properties.Resources.STATUS_GENERAL_OPTIMAL;
                case global::devmgr.versioned.symbol.ESMStatus._ESM_REMOVED:         return Storage.Terms.Properties.Resources.STATUS_GENERAL_REMOVED;
                case global::devmgr.versioned.symbol.ESMStatus._ESM_UNCERTIFIED:     return Storage.Terms.Properties.Resources.STATUS_ESM_UNCERTIFIED;
                case global::devmgr.versioned.symbol.ESMStatus._ESM_UNSUPPORTED:     return Storage.Terms.Properties.Resources.STATUS_GENERAL_UNSUPPORTED;
                default:                                   return Storage.Terms.Properties.Resources.STATUS_GENERAL_UNKNOWN;
            }
        }

        /// <summary>
        /// For an optimal code the checks run in a fixed order: version mismatch, tray ID mismatch,
        /// miswire, hardware mismatch, factory defaults mismatch, then the card's non-redundant
        /// access. The first flag that is set chooses the text and returns with the card not OK.
        /// For example, an optimal card whose tray has both Miswire and HardwareMismatch set shows
        /// the miswired text. Only an optimal card with no flag set gets the optimal text and
        /// statusOK true.
        /// </summary>
        private void calculateStatus()
        {
            // Cleared first so that every early return below leaves the card reported as not OK.
            this.statusOK = false;
            if (this.statValue.getValue() == global::devmgr.versioned.symbol.ESMStatus._ESM_OPTIMAL)
            {
                if (this.ESMParentCollection.VersionMismatch)
                {
                    this.stringValue = Storage.Terms.Properties.Resources.STATUS_ESM_FIRMWARE_VERSION_MISMATCH;
                    return;
                }
                if (this.ESMParentCollection.TrayIDMismatch)
                {
                    this.stringValue = Storage.Terms.Properties.Resources.STATUS_ESM_ID_MISMATCH;
                    return;
                }
                if (this.ESMParentCollection.Miswire)
                {
                    this.stringValue = Storage.Terms.Properties.Resources.STATUS_ESM_MISWIRED;
                    return;
                }
                if (this.ESMParentCollection.HardwareMismatch)
                {
                    this.stringValue = Storage.Terms.Properties.Resources.STATUS_ESM_HARDWARE_MISMATCH;
                    return;
                }
                if (this.ESMParentCollection.FactoryDefaultsMismatch)
                {
                    this.stringValue = Storage.Terms.Properties.Resources.STATUS_ESM_BYPASSED_DRIVE_NVRAM_MISMATCH;
                    return;
                }                
                else if (this.ESMCard.NonRedundantAccess)
                {
                    this.stringValue = Storage.Terms.Properties.Resources.STATUS_ESM_LOST_REDUNDANCY;
                    return;
                }
                else
                {
                    this.stringValue = StatusToString(this.statValue);
                    this.statusOK = true;
                    return;
                }
            }
            // A non-optimal code skips the tray checks entirely. A failed card shows the failed
            // text even if the tray also reports a version mismatch, and statusOK stays false.
            this.stringValue = StatusToString(this.statValue);
        }

        public override bool isOK()
        {
            return this.statusOK;
        }

        public override string AsString()
        {
            return this.stringValue;
        }

        /// <summary>
        /// Reads the raw code rather than the computed text, so a removed card reports removed
        /// regardless of the tray flags.
        /// </summary>
        public bool IsRemoved()
        {
            switch (this.statValue.getValue())
            {
                case global::devmgr.versioned.symbol.ESMStatus._ESM_REMOVED:        return true;
                default:                                   return false;
            }
        }
    }
}
