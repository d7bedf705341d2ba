/*
 * Derives a volume group's display status from the state the controller reports for the group,
 * combined with the worst device state among its non-snapshot volumes. A static two-dimensional
 * table, filled once in the static constructor, maps each pair of volume device state and reported
 * group state to a computed status. The constructor computes that status, turns it into a
 * localized string once, and AsString and isOK then read the stored result.
 */
using System.Collections.Generic;
using System.Linq;
using ManagedSYMbol.Utility;
using Storage.Terms.Properties;
using devmgr.versioned.symbol;

namespace ManagedSYMbol.Types
{
    class VolumeGroupStatus : StorageObjectStatus
    {
        /// <summary>
        /// The numbering differs from the controller's group-state codes below; for example,
        /// optimal is 1 here but SYMBOL_VG_OPTIMAL is 4, so the two must never be mixed.
        /// </summary>
        private enum ComputedVolumeGroupStatus
        {
            VG_STATE_OPTIMAL = 1,
            VG_STATE_CONTINGENT = 2,
            VG_STATE_EXPORTED = 3,
            VG_STATE_MISSING = 4,
            VG_STATE_DEGRADED = 5,
            VG_STATE_FAILED = 6,
            VG_STATE_FORCED = 7,
        }
        /// <summary>
        /// Controller group-state codes, used as column indices into the lookup table.
        /// </summary>
        const int SYMBOL_VG_CONTINGENT = 1;
        const int SYMBOL_VG_EXPORTED = 2;
        const int SYMBOL_VG_FORCED = 3;
        const int SYMBOL_VG_OPTIMAL = 4;
        const int SYMBOL_VG_DEGRADED = 5;
        const int SYMBOL_VG_FAILED = 6;
        const int SYMBOL_VG_MISSING = 7;
        /// <summary>
        /// Evaluates to 7 + 1 = 8 columns, so column indices 0 through 7 are valid and column 0 is
        /// never filled.
        /// </summary>
        const int MAX_VOLUME_GROUP_STATES = (int)ComputedVolumeGroupStatus.VG_STATE_FORCED + 1;
        const int MAX_VOLUME_STATES = 5;
        /// <summary>
        /// Rows are indexed by DeviceState cast to int and must be below 5. Cells that are never
        /// set keep the value 0, which is not a named member, so StatusToString turns them into
        /// VAL_UNKNOWN.
        /// </summary>
        static readonly ComputedVolumeGroupStatus[,] m_VolumeGroupStateTable = new ComputedVolumeGroupStatus[MAX_VOLUME_STATES, MAX_VOLUME_GROUP_STATES];
        private string stringValue;
        static VolumeGroupStatus()
        {
            // An optimal volume row passes the controller's group state through unchanged.
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_OPTIMAL, SYMBOL_VG_OPTIMAL] = ComputedVolumeGroupStatus.VG_STATE_OPTIMAL;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_OPTIMAL, SYMBOL_VG_DEGRADED] = ComputedVolumeGroupStatus.VG_STATE_DEGRADED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_OPTIMAL, SYMBOL_VG_FAILED] = ComputedVolumeGroupStatus.VG_STATE_FAILED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_OPTIMAL, SYMBOL_VG_MISSING] = ComputedVolumeGroupStatus.VG_STATE_MISSING;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_OPTIMAL, SYMBOL_VG_EXPORTED] = ComputedVolumeGroupStatus.VG_STATE_EXPORTED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_OPTIMAL, SYMBOL_VG_CONTINGENT] = ComputedVolumeGroupStatus.VG_STATE_CONTINGENT;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_OPTIMAL, SYMBOL_VG_FORCED] = ComputedVolumeGroupStatus.VG_STATE_FORCED;


            // A degraded volume turns a group reported as optimal into degraded; every other group
            // state passes through.
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_DEGRADED, SYMBOL_VG_OPTIMAL] = ComputedVolumeGroupStatus.VG_STATE_DEGRADED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_DEGRADED, SYMBOL_VG_DEGRADED] = ComputedVolumeGroupStatus.VG_STATE_DEGRADED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_DEGRADED, SYMBOL_VG_FAILED] = ComputedVolumeGroupStatus.VG_STATE_FAILED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_DEGRADED, SYMBOL_VG_MISSING] = ComputedVolumeGroupStatus.VG_STATE_MISSING;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_DEGRADED, SYMBOL_VG_EXPORTED] = ComputedVolumeGroupStatus.VG_STATE_EXPORTED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_DEGRADED, SYMBOL_VG_CONTINGENT] = ComputedVolumeGroupStatus.VG_STATE_CONTINGENT;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_DEGRADED, SYMBOL_VG_FORCED] = ComputedVolumeGroupStatus.VG_STATE_FORCED;


            // A failed volume turns a group reported as optimal or degraded into failed.
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_FAILED, SYMBOL_VG_OPTIMAL] = ComputedVolumeGroupStatus.VG_STATE_FAILED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_FAILED, SYMBOL_VG_DEGRADED] = ComputedVolumeGroupStatus.VG_STATE_FAILED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_FAILED, SYMBOL_VG_FAILED] = ComputedVolumeGroupStatus.VG_STATE_FAILED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_FAILED, SYMBOL_VG_MISSING] = ComputedVolumeGroupStatus.VG_STATE_MISSING;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_FAILED, SYMBOL_VG_EXPORTED] = ComputedVolumeGroupStatus.VG_STATE_EXPORTED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_FAILED, SYMBOL_VG_CONTINGENT] = ComputedVolumeGroupStatus.VG_STATE_CONTINGENT;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_FAILED, SYMBOL_VG_FORCED] = ComputedVolumeGroupStatus.VG_STATE_FORCED;


            // A missing volume turns a group reported as optimal into degraded, not missing.
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_MISSING, SYMBOL_VG_OPTIMAL] = ComputedVolumeGroupStatus.VG_STATE_DEGRADED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_MISSING, SYMBOL_VG_DEGRADED] = ComputedVolumeGroupStatus.VG_STATE_DEGRADED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_MISSING, SYMBOL_VG_FAILED] = ComputedVolumeGroupStatus.VG_STATE_FAILED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_MISSING, SYMBOL_VG_MISSING] = ComputedVolumeGroupStatus.VG_STATE_MISSING;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_MISSING, SYMBOL_VG_EXPORTED] = ComputedVolumeGroupStatus.VG_STATE_EXPORTED;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_MISSING, SYMBOL_VG_CONTINGENT] = ComputedVolumeGroupStatus.VG_STATE_CONTINGENT;
            m_VolumeGroupStateTable[(int)DeviceState.DEVSTATE_MISSING, SYMBOL_VG_FORCED] = ComputedVolumeGroupStatus.VG_STATE_FORCED;
        }
        public VolumeGroupStatus(devmgr.versioned.symbol.VolumeGroupState pStatus, IList<ISYMbolVolume> volumes)
        {
            SYMbolStatus = pStatus.getValue();
            // Snapshot volumes are filtered out, so they never affect the computed state.
            ComputedStatus = calculateVolumeGroupState(volumes
                .Where(vol => vol.VolumeType != StorageTypeLibrary.Type.VolumeType.Snapshot));
            stringValue = StatusToString(ComputedStatus);
        }

        /// <summary>
        /// Any value with no case, including the unset table value 0, falls through to VAL_UNKNOWN.
        /// </summary>
        private static string StatusToString(ComputedVolumeGroupStatus aStatus)
        {
            switch (aStatus)
            {
                case ComputedVolumeGroupStatus.VG_STATE_OPTIMAL: return Resources.STATUS_GENERAL_OPTIMAL;
                case ComputedVolumeGroupStatus.VG_STATE_CONTINGENT: return Resources.VG_STATE_CONTINGENT;
                case ComputedVolumeGroupStatus.VG_STATE_EXPORTED: return Resources.VG_STATE_EXPORTED;
                case ComputedVolumeGroupStatus.VG_STATE_MISSING: return Resources.VG_STATE_MISSING;
                case ComputedVolumeGroupStatus.VG_STATE_DEGRADED: return Resources.VG_STATE_DEGRADED;
                case ComputedVolumeGroupStatus.VG_STATE_FAILED: return Resources.STATUS_GENERAL_FAILED;
                case ComputedVolumeGroupStatus.VG_STATE_FORCED: return Resources.VG_STATE_FORCED;
                default: return Resources.VAL_UNKNOWN;
            }
        }

        ComputedVolumeGroupStatus ComputedStatus { get; set; }
        int SYMbolStatus { get; set; }

        /// <summary>
        /// Scans the volumes and keeps a running pick, which is replaced whenever its
        /// CompareToOtherVolume against the next volume returns a positive value. The first volume
        /// becomes the pick and is then compared with itself. The pick's state value selects the
        /// table row, and the group's reported code selects the column.
        /// </summary>
        private ComputedVolumeGroupStatus calculateVolumeGroupState(IEnumerable<ISYMbolVolume> volumeInfos)
        {
            ISYMbolVolume _volumeWithLargestSYMbolStatValue = null;
            foreach (ISYMbolVolume volume in volumeInfos)
            {
                if (_volumeWithLargestSYMbolStatValue == null)
                {
                    _volumeWithLargestSYMbolStatValue = volume;
                }
                if (_volumeWithLargestSYMbolStatValue.SYMbolStatus.CompareToOtherVolume(volume.SYMbolStatus) > 0)
                {
                    _volumeWithLargestSYMbolStatValue = volume;
                }
            }
            // With no volumes, the optimal row is used, so the result is the plain mapping of the
            // reported group state. Example: reported code 4 (SYMBOL_VG_OPTIMAL) gives
            // VG_STATE_OPTIMAL.
            int largestVolState = _volumeWithLargestSYMbolStatValue == null ? (int)DeviceState.DEVSTATE_OPTIMAL : _volumeWithLargestSYMbolStatValue.SYMbolStatus.SYMbolStatValue;
            // A row value of 5 or more, or a group code outside 0 to 7, throws
            // IndexOutOfRangeException here.
            ComputedVolumeGroupStatus computedVolumeGroupStatus = m_VolumeGroupStateTable[largestVolState, SYMbolStatus];

            return computedVolumeGroupStatus;
        }

        public override string AsString()
        {
            return stringValue;
        }

        /// <summary>
        /// Only the optimal computed state counts as OK; contingent, exported, forced and unknown
        /// states do not.
        /// </summary>
        public override bool isOK()
        {
            return ComputedStatus == ComputedVolumeGroupStatus.VG_STATE_OPTIMAL;
        }
    }
}
