using System;
using System.ComponentModel;
using StorageTypeLibrary.Units;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Utility;
using ManagedSYMbol.Client;
using Storage.Terms.Properties;

namespace ManagedSYMbol.Types
{
    public class SYMbolVolume : AbstractSYMbolVolume, IResetStatisticsListener
    {
        /// <summary>
        /// Given a volume flush modifier object that was returned by 
        /// SYMbol, this function converts the volume flush modifier into 
        /// a TimeSpan object.
        /// </summary>
        internal static TimeSpan CacheFlushTimeToTime(devmgr.versioned.symbol.CacheFlushModifier flushMod)
        {
            // Each modifier code maps to a fixed flush interval. The codes are not in time order:
            // code 13 (1.2 s) falls between 4 (1 s) and 5 (1.5 s), and 14 (1 hour) comes after 12
            // (5 minutes).
            switch (flushMod.getValue())
            {
                // Code 0 gives TimeSpan.MinValue and code 15 gives TimeSpan.MaxValue as markers,
                // not real intervals, so callers must test for them before doing arithmetic or
                // formatting.
                case 0: return TimeSpan.MinValue;
                case 1: return new TimeSpan(0, 0, 0, 0, 250);
                case 2: return new TimeSpan(0, 0, 0, 0, 500);
                case 3: return new TimeSpan(0, 0, 0, 0, 750);
                case 4: return new TimeSpan(0, 0, 1);
                case 13: return new TimeSpan(0, 0, 0, 1, 200);
                case 5: return new TimeSpan(0, 0, 0, 1, 500);
                case 6: return new TimeSpan(0, 0, 2);
                case 7: return new TimeSpan(0, 0, 5);
                case 8: return new TimeSpan(0, 0, 10);
                case 9: return new TimeSpan(0, 0, 20);
                case 10: return new TimeSpan(0, 1, 0);
                case 11: return new TimeSpan(0, 2, 0);
                case 12: return new TimeSpan(0, 5, 0);
                case 14: return new TimeSpan(1, 0, 0);
                case 15: return TimeSpan.MaxValue;
                // An unrecognised code gives a zero TimeSpan. It is distinct from both marker
                // values, but a caller cannot tell it apart from a genuine zero interval.
                default: return new TimeSpan();
            }
        }
        private String _Name;
        private Size _Capacity;
        private String _GUID;
        private IStoragePool _ParentVolGrp;
        private SYMbolReference m_ParentVolRef;
        private WWN _WWN;
        private int _VolumeHandle;
        private Size _SegmentSize;
        private bool _OFFLINE;
        private long _SECTOR_OFFSET;
        private SYMbolVolumeStatistics _VolumeStats;
        private IVolumePerformanceStatistics _VolumePerfStats;
        private bool _WriteCacheEnabled;
        private TimeSpan _WriteCacheFlushTime;
        private ISYMbolVolumeStatus _Status;
        private bool _ReadCacheEnabled;

        /// <summary>
        /// Every field is copied from the SYMbol volume at construction, so the object is a
        /// snapshot and does not follow later changes on the array.
        /// </summary>
        public SYMbolVolume(devmgr.versioned.symbol.Volume vol, SYMbolClient client) : base(client)
        {
            _Name = SYMbolUtility.UserLabelToString(vol.getLabel());
            _Capacity = new Size((ulong) vol.getCapacity());
            // The volume reference token is turned into the string returned by GUID. The parent
            // volume group reference is kept unresolved until the parent is first asked for.
            _GUID = SYMbolUtility.RefToString(((devmgr.versioned.symbol.SYMbolRef)vol.getVolumeRef()).getRefToken());
            _WWN = new WWN(vol.getWorldWideName());
            _VolumeHandle = vol.getVolumeHandle();
            _SegmentSize = new Size((ulong) vol.getSegmentSize());
            _OFFLINE = vol.getOffline();
            _SECTOR_OFFSET = vol.getSectorOffset();
            m_ParentVolRef = new SYMbolReference(((devmgr.versioned.symbol.SYMbolRef)vol.getVolumeGroupRef()).getRefToken());
            _WriteCacheEnabled = vol.getCache().getWriteCacheEnable();
            _WriteCacheFlushTime = CacheFlushTimeToTime(vol.getCache().getCacheFlushModifier());
            _ReadCacheEnabled = vol.getCache().getReadCacheEnable();            
            // The status reads OFFLINE from this object, so _OFFLINE must already be assigned at
            // this point. Moving this line above the assignment would leave the status always
            // reporting online.
            _Status = new VolumeStatus(vol.getStatus(), this);
            // Registering with the client lets a statistics reset clear the cached statistics
            // objects through StatisticsResetOccurred.
            GetClient().AddResetStatisticListener(this);

        }
        #region SYMbolVolume Members

        
        /// <summary>
        /// Returns the parent group of this volume.
        /// </summary>
        [Browsable(false)]
        public IStoragePool ParentGroup
        {
            get
            {
                // The parent is looked up once in StorageSystem.VolumeGroups and then cached. If
                // the lookup returns null, the search runs again on the next access.
                if (_ParentVolGrp == null)
                {
                    _ParentVolGrp = findParent<IStoragePool>(m_ParentVolRef, StorageSystem.VolumeGroups);
                }
                return _ParentVolGrp;
            }
        }

        #endregion

        #region Volume Members
        /// <summary>
        /// Returns  the 128 bit hex number ( with the string format "127-64:63-0") that ought to uniquly 
        /// identify this volume on the N8000 systems.
        /// </summary>
        public override String GUID
        {
            get
            {
                return _GUID;
            }

        }
     
        /// <summary>
        /// Returns the user defined name associated with this volume.
        /// </summary>
        public override String Name
        {
            get
            {
                return _Name;
            }
        }

        /// <summary>
        /// Returns the size of the volume.
        /// </summary>
        public override Size Capacity
        {
            get
            {
                return _Capacity;
            }
        }


        public Size SEGEMENT_SIZE
        {
            get
            {
                return _SegmentSize;
            }
        }

        public Boolean OFFLINE
        {
            get
            {
                return _OFFLINE;
            }
        }

        public long SECTOR_OFFSET
        {
            get
            {
                return _SECTOR_OFFSET;
            }
        }

        /// <summary>
        /// Returns the parent storage pool of this volume.
        /// </summary>
        [Browsable(false)]
        public override IStoragePool ParentStoragePool
        {
            get
            {
                // This shares its cache field with ParentGroup, so whichever property is read
                // first fills the parent for both.
                if (_ParentVolGrp == null)
                {
                    _ParentVolGrp = findParent<IStoragePool>(m_ParentVolRef, StorageSystem.VolumeGroups);
                }
                return _ParentVolGrp;
            }
        }

        /// <summary>
        /// Returns the user defined label associated with this volume.
        /// </summary>
        [Browsable(false)]
        public override String UserLabel
        {
            get
            {
                return _Name;
            }
        }

        /// <summary>
        /// Returns the WWN associated with this volume 
        /// </summary>
        public override WWN WWN
        {
            get
            {
                return _WWN;
            }
        }

        /// <summary>
        /// Property to return the volume stats.
        /// </summary>
        [Browsable(false)]
        [LongOperation]
        public override IVolumeStatistics Statistics
        {
            get
            {
                // The statistics object is created lazily and kept until a statistics reset clears
                // it. Creating it is marked as a long operation.
                if(_VolumeStats == null) 
	            {
                    _VolumeStats = new SYMbolVolumeStatistics(this, GetClient());
		        }
                return _VolumeStats;
            }
        }

        /// <summary>
        /// Property to access the performance metrics for the volume.
        /// </summary>
        [LongOperation]
        [Browsable(false)]
        public override IVolumePerformanceStatistics PerformanceStatistics
        {
            get
            {
                if (_VolumePerfStats == null)
                {
                    // VolumeType is always Standard here, so the performance statistics are always
                    // built for standard volumes.
                    _VolumePerfStats = new SYMbolVolumePerformanceStatistics(this, GetClient(), VolumeType); 
                }
                return _VolumePerfStats;
            }
        }

        /// <summary>
        /// Property to access the SegementSize of the volume.
        /// </summary>
        public override Size SegmentSize
        {
            get { return _SegmentSize; }
        }

        /// <summary>
        /// Property to access the status of the write cache for this volume.
        /// </summary>
        public override Boolean WriteCacheEnabled
        {
            get { return _WriteCacheEnabled; }
        }

        /// <summary>
        /// Property to access the time between write cache flushes.
        /// </summary>
        /// <remarks>
        /// Note: If write cache is disabled, this value is undefined.
        /// </remarks>
        public override TimeSpan WriteCacheFlushTime
        {
            get { return _WriteCacheFlushTime; }
        }

        public override IStatus Status
        {
            get { return _Status; }
        }

        /// <summary>
        /// Property to access the status of the read cache for this volume.
        /// </summary>
        public override Boolean ReadCacheEnabled
        {
            get { return _ReadCacheEnabled; }
        }
        /// <summary>
        /// Property to get the type of the volume.
        /// </summary>
        public override VolumeType VolumeType
        {
            // SYMbol can only have standard volumes.
            get { return VolumeType.Standard; }
        }

        /// <summary>
        /// Property to access the SYMBol specific status.
        /// </summary>
        public override ISYMbolVolumeStatus SYMbolStatus
        {
            get { return _Status; }
        }

        #endregion

        /// <summary>
        /// Clearing both cached statistics objects makes the next read of Statistics or
        /// PerformanceStatistics build fresh ones after the array has reset its counters.
        /// </summary>
        public void StatisticsResetOccurred()
        {
            _VolumePerfStats = null;
            _VolumeStats = null;
        }

        public override int VolumeHandle
        {
            get { return _VolumeHandle; }
        }



    }

    /// <summary>
    /// Status of a single volume built from the SYMbol status code. An offline volume overrides the
    /// code for both the text and isOK.
    /// </summary>
    internal class VolumeStatus : StorageObjectStatus, ISYMbolVolumeStatus
    {
        public int CompareToOtherVolume(ISYMbolVolumeStatus other)
        {
            // Equal codes return 0 directly. This also covers codes outside the severity table,
            // which compare equal only to themselves.
            if (SYMbolStatValue == other.SYMbolStatValue)
            {
                return 0;
            }
            else
            {
                // The result is the difference in severity rank, so it is positive when this
                // volume is in a worse state than the other. With this=2 (rank 2) and other=1
                // (rank 4), it returns 2-4=-2. A code above 4 or below 0 throws
                // IndexOutOfRangeException.
                return STATUS_SEVERITY_TABLE[SYMbolStatValue] - STATUS_SEVERITY_TABLE[other.SYMbolStatValue];
            }
        }

        private const int MAX_SYMBOL_STATUS = 4;
        /// <summary>
        /// Indexed by status code 0..4. Code 0 is never assigned, so it keeps rank 0.
        /// </summary>
        static private readonly int[] STATUS_SEVERITY_TABLE = new int[MAX_SYMBOL_STATUS + 1];
        static VolumeStatus()
        {
            // Ranks run from failed=1 through degraded=2 and impaired=3 to optimal=4, so a lower
            // rank means a worse state.
            STATUS_SEVERITY_TABLE[3] = 1;
            STATUS_SEVERITY_TABLE[2] = 2;
            STATUS_SEVERITY_TABLE[4] = 3;
            STATUS_SEVERITY_TABLE[1] = 4;
        }

        public int SYMbolStatValue { get; private set; }
        private String stringValue;
        private bool offline;

        public VolumeStatus(devmgr.versioned.symbol.VolumeStatus pStatus, SYMbolVolume volume)
        {
            offline = volume.OFFLINE;
            SYMbolStatValue = pStatus.getValue();
         }

        String StatusToString()
        {
            // Offline takes precedence over any status code.
            if (offline)
            {
                return Storage.Terms.Properties.Resources.STATUS_GENERAL_OFFLINE;
            }

            switch (SYMbolStatValue)
            {
                   
                //The volume is in a degraded state.
                case 2:
                    return Storage.Terms.Properties.Resources.STATUS_VOL_DEGRADED;
                case 3: //The volume is in a failed state due to multiple physical drive failures, an unsupported configuration, or a loss of volume group status.
                    return Storage.Terms.Properties.Resources.STATUS_GENERAL_FAILED;
                case 4: //The volume is undergoing a forced or uncoordinated placement change resulting from a transient problem, illegal configuration, or loss of volume group status.
                    return Storage.Terms.Properties.Resources.STATUS_VOL_IMPAIRED;                    
                case 1:
                    return Storage.Terms.Properties.Resources.STATUS_GENERAL_OPTIMAL;
             default:
                    return Storage.Terms.Properties.Resources.STATUS_GENERAL_UNKNOWN;
            }
        }

        public override Boolean isOK()
        {
            // Only an online volume with code 1 (optimal) counts as OK.
            return !offline && SYMbolStatValue == 1;
        }

        /// <summary>
        /// Returns a description of the status.
        /// </summary>
        public override string AsString()
        {
            // New SYMbol status system, uses strings.
            if (stringValue == null)
            {
                // The text is worked out once and cached. Offline and the code are fixed at
                // construction, so the cached value never goes stale.
                stringValue = StatusToString();
            }
            return stringValue;
        }


    }

}
