/*
 * Turns the state of a single drive record into a health flag and a localized status text. The
 * constructor copies the offline flag, the PFA flag and reason, and the status code from the
 * record, and nothing changes them afterwards. isOK and AsString both work only from those four
 * copied values, so they give the same answer on every call.
 */
using devmgr.versioned.symbol;
using ManagedSYMbol.Utility;
using System.Collections.Generic;

namespace ManagedSYMbol.Types
{
    internal class SYMbolDriveStatus : StorageObjectStatus
    {
        /// <summary>
        /// Maps drive status codes to resource strings. Any code not listed here, including one
        /// that would otherwise count as optimal, has no text of its own.
        /// </summary>
        private static readonly Dictionary<int, string> DRIVE_STATUS_MAP = new Dictionary<int, string>()
        {
            { (int)DriveStatusEnum.bypassed, Storage.Terms.Properties.Resources.DRIVE_STAT_BYPASSED },
            { (int)DriveStatusEnum.failed, Storage.Terms.Properties.Resources.STATUS_GENERAL_FAILED },
            { (int)DriveStatusEnum.foreignEnclosure, Storage.Terms.Properties.Resources.DRIVE_STAT_INCOMPATIBLE },
            { (int)DriveStatusEnum.optimal, Storage.Terms.Properties.Resources.STATUS_GENERAL_OPTIMAL },
            { (int)DriveStatusEnum.removed, Storage.Terms.Properties.Resources.STATUS_GENERAL_REMOVED },
            { (int)DriveStatusEnum.replaced, Storage.Terms.Properties.Resources.DRIVE_STAT_REPLACED},
            { (int)DriveStatusEnum.unresponsive, Storage.Terms.Properties.Resources.DRIVE_STAT_UNRESPONSIVE },
        };

        public SYMbolDriveStatus(devmgr.versioned.symbol.Drive symdrive)
        {
            this.PFAEnabled = symdrive.getPfa();
            this.PFAReason = symdrive.getPfaReason();
            this.Offline = symdrive.getOffline();
            this.SYMStatus = symdrive.getStatus();
        }

        private bool Offline { get; set; }

        private bool PFAEnabled { get; set; }

        private DrivePfaReason PFAReason { get; set; }

        private DriveStatus SYMStatus { get; set; }

        public override string AsString()
        {
            return this.CalculateStatusString();
        }

        public override bool isOK()
        {
            // Healthy needs all three conditions: online, no PFA flag, and a status of optimal. An
            // optimal status with the PFA flag set still reports false.
            return !this.Offline && !this.PFAEnabled && this.SYMStatus.getValue() == (int)DriveStatusEnum.optimal;
        }

        private string CalculateStatusString()
        {
            // Checks run in a fixed order: offline wins over PFA, and PFA wins over the status
            // code. An offline drive with a failed status therefore shows the offline text.
            if (this.Offline)
            {
                return Storage.Terms.Properties.Resources.STATUS_GENERAL_OFFLINE;
            }
            else if (this.PFAEnabled)
            {
                // The two reason codes that say which side predicts the failure get their own
                // text. Every other reason falls back to the general impending-failure text.
                switch (PFAReason.getValue())
                {
                    case ((int)DrivePfaReasonEnum.impendingFailheDrive):
                        return Storage.Terms.Properties.Resources.DRIVE_STAT_PFA_IMPNDNG_FAILRE_BY_DRIVE;
                    case ((int)DrivePfaReasonEnum.impendingFailheController):
                        return Storage.Terms.Properties.Resources.DRIVE_STAT_PFA_IMPNDNG_FAILRE_BY_CNTLR;
                    default:
                        return Storage.Terms.Properties.Resources.DRIVE_STAT_PFA_IMPNDNG_FAILRE;
                }
            }
            // Reached only when the drive is online and has no PFA flag. A status code missing
            // from the map makes the dictionary indexer throw KeyNotFoundException.
            return DRIVE_STATUS_MAP[SYMStatus.getValue()];
        }
    }
}
