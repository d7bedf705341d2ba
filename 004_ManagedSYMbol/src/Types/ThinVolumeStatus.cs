/*
 * Maps a thin volume's numeric status to a display string, an OK flag and a severity order.
 * Offline state and the status value are captured at construction. A static table ranks the
 * statuses so that comparisons place more severe ones first.
 */
using System;
using StorageTypeLibrary.Type;

using devmgr.versioned.symbol;
using ManagedSYMbol.Utility;
using Storage.Terms.Properties;

namespace ManagedSYMbol.Types
{
    internal class ThinVolumeStatus : StorageObjectStatus, ISYMbolVolumeStatus
    {
        private bool offline;
        private string stringValue;
        /// <summary>
        /// Severity rank by status value, where lower means more severe. Slot 0 stays 0, and values
        /// outside 0 to 5 make a lookup throw IndexOutOfRangeException.
        /// </summary>
        private static int[] STATUS_SEVERITY_TABLE = new int[6];
        private const int MAX_SYMBOL_STATUS = 5;
        private const int STATUS_OPTIMAL = 1;
        private const int STATUS_FULL = 2;
        private const int STATUS_OVER_THRESH = 3;
        private const int STATUS_FAILED = 4;
        private const int STATUS_INITIALIZING = 5;

        static ThinVolumeStatus()
        {
            STATUS_SEVERITY_TABLE[STATUS_FAILED] = 1;
            STATUS_SEVERITY_TABLE[STATUS_FULL] = 2;
            STATUS_SEVERITY_TABLE[STATUS_INITIALIZING] = 3;
            STATUS_SEVERITY_TABLE[STATUS_OVER_THRESH] = 4;
            STATUS_SEVERITY_TABLE[STATUS_OPTIMAL] = 5;
        }

        /// <summary>
        /// Returns the difference of the two ranks, so FAILED against OPTIMAL gives 1 - 5 = -4 and
        /// an ascending sort puts failed volumes first. Equal status values give 0 without any
        /// table lookup.
        /// </summary>
        public static int CompareVolumeStates(ThinVolumeStatus stat1, ThinVolumeStatus stat2)
        {
            if (stat1.SYMbolStatValue == stat2.SYMbolStatValue)
            {
                return 0;
            }
            else
            {
                return STATUS_SEVERITY_TABLE[stat1.SYMbolStatValue] - STATUS_SEVERITY_TABLE[stat2.SYMbolStatValue];
            }
        }
        public ThinVolumeStatus(devmgr.versioned.symbol.ThinVolumeStatus pStatus, SYMbolThinVolume volume)
        {
            offline = volume.Offline;
            SYMbolStatValue = (int)pStatus.getValue();
        }

        public bool OverThreshold { get { return SYMbolStatValue == STATUS_OVER_THRESH; } }

        public int SYMbolStatValue { get; private set; }

        private string StatusToString()
        {
            // Offline takes priority over any status value, and unmatched values show as unknown.
            if (offline)
            {
                return Resources.STATUS_GENERAL_OFFLINE;
            }
            else
            {
                switch (SYMbolStatValue)
                {
                    case STATUS_FAILED:
                        return Resources.STATUS_GENERAL_FAILED;
                    case STATUS_FULL:
                        return Resources.STATUS_THINVOL_FULL;
                    case STATUS_INITIALIZING:
                        return Resources.STATUS_THINVOL_INITIALIZING;
                    case STATUS_OVER_THRESH:
                        return Resources.STATUS_THINVOL_OVER_THRESH;
                    case STATUS_OPTIMAL:
                        return Resources.STATUS_GENERAL_OPTIMAL;
                    default:
                        return Resources.STATUS_GENERAL_UNKNOWN;
                }
            }
        }

        public override string AsString()
        {
            // Computed on the first call and then cached. The offline flag and status value are
            // set only in the constructor, so the cached text stays current.
            if (stringValue == null)
            {
                stringValue = StatusToString();
            }
            return stringValue;
        }

        public override bool isOK()
        {
            // OK only when the volume is online and optimal, so an over-threshold or initializing
            // volume is not OK.
            return (!offline && SYMbolStatValue.Equals(STATUS_OPTIMAL));
        }

        public int CompareToOtherVolume(ISYMbolVolumeStatus other)
        {
            if (SYMbolStatValue == other.SYMbolStatValue)
            {
                return 0;
            }
            else
            {
                // The other status's value is looked up in this class's table, so it must also
                // fall within 0 to 5.
                return STATUS_SEVERITY_TABLE[SYMbolStatValue] - STATUS_SEVERITY_TABLE[other.SYMbolStatValue];
            }
        }
    }
}
