/*
 * Represents a thin volume. Its fixed attributes, such as name, GUID, capacities, cache settings,
 * WWN, status and expansion policy, are copied from the source record in the constructor. Values
 * that need other objects are resolved lazily and cached on first read: the repository concat
 * volume, the parent storage pool, the statistics objects and the utilization statistics. The
 * parent pool depends on ConcatVolume. It is found by scanning the storage system's concat volume
 * members for the one whose base concat volume is this volume's repository.
 */
using System;

using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;

using devmgr.versioned.symbol;

namespace ManagedSYMbol.Types
{
    public class SYMbolThinVolume : AbstractSYMbolVolume, ISYMbolVolume, IThinVolume
    {
        /// <summary>
        /// Returned as SegmentSize for every thin volume, instead of a value read from the volume
        /// record.
        /// </summary>
        private const ulong DEFAULT_SEGMENT_SIZE = 131072;

        public SYMbolThinVolume(ThinVolume thinVol, SYMbolClient client) : base(client)
        {
            Offline = thinVol.getOffline();
            _ReadCacheEnabled = thinVol.getVolumeCache().getReadCacheEnable();
            _WriteCacheEnabled = thinVol.getVolumeCache().getWriteCacheEnable();
            _VolumeHandle = thinVol.getVolumeHandle();

            _GUID = SYMbolUtility.RefToString(thinVol.getVolumeRef().getRefToken());
            _Name = SYMbolUtility.UserLabelToString(thinVol.getLabel());

            // Capacity and VirtualCapacity are both built from getCapacity(), so they hold the
            // same value.
            _Capacity = new Size((ulong)thinVol.getCapacity());
            _VirtualCapacity = new Size((ulong)thinVol.getCapacity());
            _MaximumVirtualCapacity = new Size((ulong)thinVol.getMaxVirtualCapacity());
            _WWN = new WWN(thinVol.getWorldWideName());
            _WriteCacheFlushTime = SYMbolVolume.CacheFlushTimeToTime(thinVol.getVolumeCache().getCacheFlushModifier());
            // The status receives this volume so it can relate its state to the volume.
            // OverThreshold reads it by casting Status back to ThinVolumeStatus.
            _Status = new ThinVolumeStatus(thinVol.getStatus(), this);
            
            // This repository reference is the key used to find ConcatVolume.
            m_BaseConcatVolRef = new SYMbolReference(thinVol.getRepositoryRef().getRefToken());
            ThinVolumeReference = new SYMbolReference(thinVol.getVolumeRef().getRefToken());
            _ExpansionPolicy = GetExpansionPolicy(thinVol);
            UtilizationAlertThreshold = thinVol.getGrowthAlertThreshold();
        }
        
        public override StorageTypeLibrary.Units.Size Capacity { get{ return _Capacity; } }
        /// <summary>
        /// Looked up by the repository reference in the storage system's concat volumes, and cached
        /// once found.
        /// </summary>
        public SYMbolConcatVolume ConcatVolume { get {
                if (_ConcatVolume == null)
                {
                    _ConcatVolume = findParent<SYMbolConcatVolume>(m_BaseConcatVolRef, SYMbolStorageSystem.ConcatVolumes);
                }
                return _ConcatVolume;
            } }
        public override string GUID { get { return _GUID; } }
        
        public override string Name { get { return _Name; } }
        /// <summary>
        /// Scans the concat volume members and takes the storage pool of the base volume from the
        /// first member whose base concat volume is this volume's ConcatVolume. If no member
        /// matches, the field stays null, and the scan runs again on the next read.
        /// </summary>
        public override StorageTypeLibrary.Type.IStoragePool ParentStoragePool
        {
            get
            {
                if (_ParentVolGrp == null)
                {
                    var list = SYMbolStorageSystem.ConcatVolumeMembers;
                    foreach (var member in list)
                    {
                        if (member.BaseConcatVolume == ConcatVolume)
                        {
                            _ParentVolGrp = member.BaseVolume.ParentStoragePool;
                            break;
                        }
                    }
                }
                return _ParentVolGrp;
            }
        }

        public override IVolumePerformanceStatistics PerformanceStatistics
        {
            get
            {
                // Created on first read with this volume's type, which is always Thin, and reused
                // after that.
                if (_ThinVolPerfStats == null)
                    _ThinVolPerfStats = new SYMbolVolumePerformanceStatistics(this, GetClient(), VolumeType);
                return  _ThinVolPerfStats;
            }
        }
        public override bool ReadCacheEnabled { get { return _ReadCacheEnabled; } }
        public override Size SegmentSize { get { return new Size(DEFAULT_SEGMENT_SIZE); } }
        public override IVolumeStatistics Statistics
        {
            get {
                if (_ThinVolStats == null)
                    _ThinVolStats = new SYMbolVolumeStatistics(this, GetClient());
                return _ThinVolStats;
            }
        }
        public override StorageTypeLibrary.Units.IStatus Status { get { return _Status; } }
        public override string UserLabel { get { return Name; } }
        public override int VolumeHandle { get { return _VolumeHandle; } }
        public override VolumeType VolumeType { get { return VolumeType.Thin; } }
        public override bool WriteCacheEnabled { get { return _WriteCacheEnabled; } }
        public override System.TimeSpan WriteCacheFlushTime { get { return _WriteCacheFlushTime; } }
        public override WWN WWN { get { return _WWN; } }
        public override ISYMbolVolumeStatus SYMbolStatus { get { return _Status; } }

        public StorageTypeLibrary.Type.ThinVolumeExpansionPolicy ExpansionPolicy { get { return _ExpansionPolicy; } }
        public StorageTypeLibrary.Units.Size MaximumVirtualCapacity { get { return _MaximumVirtualCapacity; } }
        /// <summary>
        /// Both threshold properties read the same OverThreshold flag from the status.
        /// </summary>
        public bool OverThreshold { get { return ((ThinVolumeStatus)Status).OverThreshold; } }
        public bool OverUtilizationThreshold { get { return ((ThinVolumeStatus)Status).OverThreshold; } }
        public StorageTypeLibrary.Units.Size VirtualCapacity { get { return _VirtualCapacity; } }

        public bool Offline { get; private set; }

        public int UtilizationAlertThreshold { get; private set; }

        private SYMbolReference ThinVolumeReference { get; set; }

        /// <summary>
        /// The statistics object is created once per volume. It does its own lazy query, so
        /// creating it sends no request.
        /// </summary>
        public IThinVolumeUtilizationStatistics GetUtilizationStatistics()
        {
            if (_UtilizationStatistics == null)
                _UtilizationStatistics = new SYMbolThinVolumeUtilizationStatistics(ThinVolumeReference, GetClient());
            return _UtilizationStatistics;
        }

        /// <summary>
        /// Matches the raw policy value against the integer values of the library enum. For an
        /// unknown value it returns the enum's default.
        /// </summary>
        static private ThinVolumeExpansionPolicy GetExpansionPolicy(ThinVolume thinVol)
        {
            switch (thinVol.getExpansionPolicy().getValue())
            {
                case (int)ThinVolumeExpansionPolicy.AUTOMATIC:
                    return ThinVolumeExpansionPolicy.AUTOMATIC;
                case (int)ThinVolumeExpansionPolicy.MANUAL:
                    return ThinVolumeExpansionPolicy.MANUAL;
                default:
                    return default(ThinVolumeExpansionPolicy);
            }
        }

        private IThinVolumeUtilizationStatistics _UtilizationStatistics;
        private Size _Capacity;
        private SYMbolConcatVolume _ConcatVolume;
        private ThinVolumeExpansionPolicy _ExpansionPolicy;
        private string _GUID;
        private Size _MaximumVirtualCapacity;
        private string _Name;
        private IStoragePool _ParentVolGrp;
        private bool _ReadCacheEnabled;
        private ThinVolumeStatus _Status;
        private IVolumePerformanceStatistics _ThinVolPerfStats;
        private IVolumeStatistics _ThinVolStats;
        private Size _VirtualCapacity;
        private int _VolumeHandle;
        private bool _WriteCacheEnabled;
        private TimeSpan _WriteCacheFlushTime;
        private WWN _WWN;
        private SYMbolReference m_BaseConcatVolRef;
    }
}
