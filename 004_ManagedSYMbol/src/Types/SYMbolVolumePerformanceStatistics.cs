/*
 * Reads the cumulative I/O counters for one volume from the storage system and exposes them as
 * operation counts, byte, stripe and segment totals, and time totals and maxima.
 * callControllerForStatisticData builds the request from the volume's GUID and the volume type,
 * which selects standard or thin-volume counter groups. Fill converts the bundle's observation
 * time and hands the counter groups to become. become folds each group into the fields using one
 * of two aggregation methods and averages the idle time. Every public getter calls
 * RunDataInitialization before returning its field.
 */
using System;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Utility;
using StorageTypeLibrary.Units;
using Utility;
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using devmgr.versioned.symbol;

namespace ManagedSYMbol.Types
{
    public class SYMbolVolumePerformanceStatistics : CumulativeStatistics, IVolumePerformanceStatistics
    {
        private const ulong DATA_N_A_FOR_THIN_VOLUMES = 0UL;
        /// <summary>
        /// These are protocol values placed in the request: 0 marks the object reference as a
        /// symbol reference, and 1 or 3 selects the counter group for standard or thin volumes.
        /// </summary>
        private const int OBJECT_REFERENCE_SYMBOL_REF = 0;
        private const int COUNTER_GROUP_VOLUME = 1;
        private const int COUNTER_GROUP_THIN_VOLUME = 3;

        /// <summary>
        /// The volume whose statistics are requested. Only its GUID is used, as the hex source of
        /// the reference token.
        /// </summary>
        private IReferencable _CumulativeStatsItem;
        private DateTime _BaseTime;
        private ulong _ReadCacheHitOperations;
        private ulong _ReadCacheHitStripes;
        private ulong _ReadCacheHitSegments;
        private TimeSpan _ReadCacheHitTimeTotal;
        private TimeSpan _ReadCacheHitTimeMax;
        private ulong _ReadStripes;
        private ulong _ReadSegments;
        private ulong _WriteCacheHitOperations;
        private ulong _WriteCacheHitStripes;
        private ulong _WriteCacheHitSegments;
        private TimeSpan _WriteCacheHitTimeTotal;
        private TimeSpan _WriteCacheHitTimeMax;
        private ulong _WriteStripes;
        private ulong _WriteSegments;
        private TimeSpan _IdleTime;
        private TimeSpan _OtherTimeTotal;
        private TimeSpan _ReadTimeTotal;
        private TimeSpan _WriteTimeTotal;
        private TimeSpan _OtherTimeMax;
        private TimeSpan _ReadTimeMax;
        private TimeSpan _WriteTimeMax;
        private ulong _OtherOperations;
        private ulong _ReadOperations;
        private ulong _WriteOperations;
        private DateTime _ObservationTime;

        /// <summary>
        /// Set once in the constructor. It decides both which counter group is requested and which
        /// aggregation method reads each returned group.
        /// </summary>
        private VolumeType VolumeType { get; set; }

        /// <summary>
        /// Byte totals start as an empty Size, so the first group's bytes can be added with the +
        /// operator.
        /// </summary>
        private Size _ReadCacheHitBytes = new Size();
        private Size _WriteCacheHitBytes = new Size();
        private Size _ReadBytes = new Size();
        private Size _WriteBytes = new Size();

        public SYMbolVolumePerformanceStatistics(IReferencable cumStatsItem, SYMbolClient client, VolumeType volumeType)
            : base(client)
        {
            VolumeType = volumeType;
            _CumulativeStatsItem = cumStatsItem;
        }

        /// <summary>
        /// Loading hook for the base class. Here it always calls Fill, which makes one
        /// storage-system request.
        /// </summary>
        protected override void DoDataInitialization()
        {
            Fill();
        }

        private void Fill()
        {
            // The request comes first because both the observation time and the counter groups are
            // read from the same returned bundle.
            CumulativeStatisticsBundle bundle = callControllerForStatisticData();
            _ObservationTime = GeneralUtilities.UnixSecondsToDateTime(bundle.getObservationTime());
            become(bundle.getCounterGroup());
        }

        /// <summary>
        /// Each counter group adds to the running fields, and its raw idle value is summed so an
        /// average can be taken. For example, two groups reporting 4000 and 6000 give totalIOps
        /// 10000, which is divided by 2 to give 5000 and then passed to MicroSecsToTimeSpan.
        /// Integer division drops any remainder.
        /// </summary>
        private void become(CounterGroup[] cgstats)
        {
            long totalIOps = 0;
            foreach (CounterGroup st in cgstats)
            {
                long iops;
                // Any type other than STANDARD goes to the thin-volume reader, using the same test
                // that chose the group type in callControllerForStatisticData.
                if (this.VolumeType == VolumeType.STANDARD)
                {
                    this.AggregateCounterStatistics(st, out iops);
                }
                else
                {
                    this.AggregateThinVolumeCounterStatistics(st, out iops);
                }
                totalIOps += iops;
            }
            // The average replaces the per-group idle time set inside the aggregation methods.
            // With no groups nothing is divided, and _IdleTime keeps whatever value it already
            // had.
            if (cgstats.Length > 0)
            {
                totalIOps /= cgstats.Length;
                _IdleTime = MicroSecsToTimeSpan(totalIOps);
            }
        }

        /// <summary>
        /// Reads one implementation counter group. Byte, operation, stripe and segment counts and
        /// time totals are added onto the fields, so they total across all groups in the bundle.
        /// Base time is overwritten by each group, so the last group's value remains.
        /// </summary>
        protected virtual void AggregateCounterStatistics(CounterGroup statscg, out long totalIdleTimeusecs)
        {
            ImplementationCounterGroup stat = statscg.getImplCounterGroup();
            _BaseTime = GeneralUtilities.UnixSecondsToDateTime(stat.getBaseTime());
            // Idle time is divided by 1000 in long arithmetic and read as milliseconds, so 1500
            // becomes 1 ms. become later overwrites this value with the average.
            _IdleTime = TimeSpan.FromMilliseconds(stat.getIdleTime() / 1000L);
            _ReadCacheHitBytes = _ReadCacheHitBytes + new Size((ulong)stat.getReadHitBytes());
            _ReadBytes = _ReadBytes + new Size((ulong)stat.getReadBytes());
            _WriteBytes = _WriteBytes + new Size((ulong)stat.getWriteBytes());
            _WriteCacheHitBytes = _WriteCacheHitBytes + new Size((ulong)stat.getWriteHitBytes());
            _ReadCacheHitOperations += (ulong)stat.getReadHitOps();
            _WriteCacheHitOperations += (ulong)stat.getWriteHitOps();
            _OtherOperations += (ulong)stat.getOtherOps();
            _ReadOperations += (ulong)stat.getReadOps();
            _WriteOperations += (ulong)stat.getWriteOps();
            _ReadCacheHitStripes += (ulong)stat.getReadHitStripes();
            _ReadCacheHitSegments += (ulong)stat.getReadHitSegments();
            _ReadStripes += (ulong)stat.getReadStripes();
            _ReadSegments += (ulong)stat.getReadSegments();
            _WriteCacheHitStripes += (ulong)stat.getWriteHitStripes();
            _WriteCacheHitSegments += (ulong)stat.getWriteHitSegments();
            _WriteStripes += (ulong)stat.getWriteStripes();
            _WriteSegments += (ulong)stat.getWriteSegments();
            // The raw idle value is passed back unchanged so that become can sum it across groups.
            totalIdleTimeusecs = stat.getIdleTime();
            _OtherTimeTotal += MicroSecsToTimeSpan(stat.getOtherTimeTotal());
            _ReadTimeTotal += MicroSecsToTimeSpan(stat.getReadTimeTotal());
            _WriteTimeTotal += MicroSecsToTimeSpan(stat.getWriteTimeTotal());
            _ReadCacheHitTimeTotal += MicroSecsToTimeSpan(stat.getReadHitTimeTotal());
            _WriteCacheHitTimeTotal += MicroSecsToTimeSpan(stat.getWriteHitTimeTotal());
            // Maxima are not summed. Each is combined with its running value through TimeSpanMax,
            // so one figure is kept across all groups.
            _OtherTimeMax = TimeSpanMax(_OtherTimeMax, MicroSecsToTimeSpan(stat.getOtherTimeMax()));
            _ReadTimeMax = TimeSpanMax(_ReadTimeMax, MicroSecsToTimeSpan(stat.getReadTimeMax()));
            _WriteTimeMax = TimeSpanMax(_WriteTimeMax, MicroSecsToTimeSpan(stat.getWriteTimeMax()));
            _WriteCacheHitTimeMax = TimeSpanMax(_WriteCacheHitTimeMax, MicroSecsToTimeSpan(stat.getWriteHitTimeMax()));
            _ReadCacheHitTimeMax = TimeSpanMax(_ReadCacheHitTimeMax, MicroSecsToTimeSpan(stat.getReadHitTimeMax()));
        }

        /// <summary>
        /// Mirrors AggregateCounterStatistics, but reads the volume counter group that the
        /// thin-volume request returns.
        /// </summary>
        protected virtual void AggregateThinVolumeCounterStatistics(CounterGroup statscg, out long totalIdleTimeusecs)
        {
            VolumeCounterGroup stat = statscg.getVolCounterGroup();
            _BaseTime = GeneralUtilities.UnixSecondsToDateTime(stat.getBaseTime());
            _IdleTime = TimeSpan.FromMilliseconds(stat.getIdleTime() / 1000L);
            _ReadCacheHitBytes = _ReadCacheHitBytes + new Size((ulong)stat.getReadHitBytes());
            _ReadBytes = _ReadBytes + new Size((ulong)stat.getReadBytes());
            _WriteBytes = _WriteBytes + new Size((ulong)stat.getWriteBytes());
            _WriteCacheHitBytes = _WriteCacheHitBytes + new Size((ulong)stat.getWriteHitBytes());
            _ReadCacheHitOperations += (ulong)stat.getReadHitOps();
            _WriteCacheHitOperations += (ulong)stat.getWriteHitOps();
            _OtherOperations += (ulong)stat.getOtherOps();
            _ReadOperations += (ulong)stat.getReadOps();
            _WriteOperations += (ulong)stat.getWriteOps();
            // No stripe or segment counts are read from this group, so these fields keep the
            // values they already had.
            _ReadCacheHitStripes = _ReadCacheHitStripes;
            _ReadCacheHitSegments = _ReadCacheHitSegments;
            _ReadStripes = _ReadStripes;
            _ReadSegments = _ReadSegments;
            _WriteCacheHitStripes = _WriteCacheHitStripes;
            _WriteCacheHitSegments = _WriteCacheHitSegments;
            _WriteStripes = _WriteStripes;
            _WriteSegments = _WriteSegments;

            totalIdleTimeusecs = stat.getIdleTime();
            _OtherTimeTotal += MicroSecsToTimeSpan(stat.getOtherTimeTotal());
            _ReadTimeTotal += MicroSecsToTimeSpan(stat.getReadTimeTotal());
            _WriteTimeTotal += MicroSecsToTimeSpan(stat.getWriteTimeTotal());
            _ReadCacheHitTimeTotal += MicroSecsToTimeSpan(stat.getReadHitTimeTotal());
            _WriteCacheHitTimeTotal += MicroSecsToTimeSpan(stat.getWriteHitTimeTotal());
            _OtherTimeMax = TimeSpanMax(_OtherTimeMax, MicroSecsToTimeSpan(stat.getOtherTimeMax()));
            _ReadTimeMax = TimeSpanMax(_ReadTimeMax, MicroSecsToTimeSpan(stat.getReadTimeMax()));
            _WriteTimeMax = TimeSpanMax(_WriteTimeMax, MicroSecsToTimeSpan(stat.getWriteTimeMax()));
            _WriteCacheHitTimeMax = TimeSpanMax(_WriteCacheHitTimeMax, MicroSecsToTimeSpan(stat.getWriteHitTimeMax()));
            _ReadCacheHitTimeMax = TimeSpanMax(_ReadCacheHitTimeMax, MicroSecsToTimeSpan(stat.getReadHitTimeMax()));
        }

        private CumulativeStatisticsBundle callControllerForStatisticData()
        {
            // The volume's GUID is a hex string, and its bytes become the token of the symbol
            // reference sent to the storage system.
            byte[] statItem = GeneralUtilities.HexStringToBytes(_CumulativeStatsItem.GUID);
            SYMbolRef symref = new SYMbolRef();
            symref.setRefToken(statItem);
            ObjectReferenceType objRefType = new ObjectReferenceType();
            objRefType.setValue(OBJECT_REFERENCE_SYMBOL_REF);
            ObjectReference objRef = new ObjectReference();
            objRef.setRefType(objRefType);
            objRef.setSymbolRef(symref);
            CounterGroupType cgType = new CounterGroupType();

            // Uses the same VolumeType test as become, so the requested group type matches the
            // reader later applied to the reply.
            if (this.VolumeType == VolumeType.STANDARD)
                cgType.setValue(COUNTER_GROUP_VOLUME);
            else
                cgType.setValue(COUNTER_GROUP_THIN_VOLUME);
            CumulativeStatisticsDescriptor descriptor = new CumulativeStatisticsDescriptor();
            descriptor.setGroupType(cgType);
            descriptor.setObjectRef(objRef);
            this.Logger.Debug("Calling getCumulativeStatisticsBundle on a Volume/Implementation");
            // The request goes through the client's CallStorageSystem wrapper, and the return code
            // is passed to checkForOK before the bundle is taken.
            CumulativeStatisticsBundleReturned ret = this.Client.CallStorageSystem<CumulativeStatisticsBundleReturned>((symClient) =>
                symClient.getCumulativeStatisticsBundle(descriptor));

            checkForOK(ret.getReturnCode());
            return ret.getStatBundle();
        }

        /// <summary>
        /// Like every getter below, this calls the base class's RunDataInitialization before
        /// reading its field. This class's own loading lives in the DoDataInitialization override.
        /// </summary>
        public ulong ReadCacheHitOperations
        {
            get
            {
                this.RunDataInitialization();
                return _ReadCacheHitOperations;
            }
        }

        public ulong ReadCacheHitStripes
        {
            get
            {
                this.RunDataInitialization();
                return _ReadCacheHitStripes;
            }
        }

        public ulong ReadCacheHitSegments
        {
            get
            {
                this.RunDataInitialization();
                return _ReadCacheHitSegments;
            }
        }

        public Size ReadCacheHitBytes
        {
            get
            {
                this.RunDataInitialization();
                return _ReadCacheHitBytes;
            }
        }

        public TimeSpan ReadCacheHitTimeTotal
        {
            get
            {
                this.RunDataInitialization();
                return _ReadCacheHitTimeTotal;
            }
        }

        public TimeSpan ReadCacheHitTimeMax
        {
            get
            {
                this.RunDataInitialization();
                return _ReadCacheHitTimeMax;
            }
        }

        public ulong ReadStripes
        {
            get
            {
                this.RunDataInitialization();
                return _ReadStripes;
            }
        }

        public ulong ReadSegments
        {
            get
            {
                this.RunDataInitialization();
                return _ReadSegments;
            }
        }

        public ulong WriteCacheHitOperations
        {
            get
            {
                this.RunDataInitialization();
                return _WriteCacheHitOperations;
            }
        }

        public ulong WriteCacheHitStripes
        {
            get
            {
                this.RunDataInitialization();
                return _WriteCacheHitStripes;
            }
        }

        public ulong WriteCacheHitSegments
        {
            get
            {
                this.RunDataInitialization();
                return _WriteCacheHitSegments;
            }
        }

        public Size WriteCacheHitBytes
        {
            get
            {
                this.RunDataInitialization();
                return _WriteCacheHitBytes;
            }
        }

        public TimeSpan WriteCacheHitTimeTotal
        {
            get
            {
                this.RunDataInitialization();
                return _WriteCacheHitTimeTotal;
            }
        }

        public TimeSpan WriteCacheHitTimeMax
        {
            get
            {
                this.RunDataInitialization();
                return _WriteCacheHitTimeMax;
            }
        }

        public ulong WriteStripes
        {
            get
            {
                this.RunDataInitialization();
                return _WriteStripes;
            }
        }

        public ulong WriteSegments
        {
            get
            {
                this.RunDataInitialization();
                return _WriteSegments;
            }
        }

        /// <summary>
        /// Holds the averaged idle time from become when at least one counter group was returned.
        /// </summary>
        public TimeSpan IdleTime
        {
            get
            {
                this.RunDataInitialization();
                return _IdleTime;
            }
        }

        public TimeSpan OtherTimeTotal
        {
            get {
                this.RunDataInitialization();
                return _OtherTimeTotal;
            }
        }

        public TimeSpan ReadTimeTotal
        {
            get
            {
                this.RunDataInitialization();
                return _ReadTimeTotal;
            }
        }

        public TimeSpan WriteTimeTotal
        {
            get
            {
                this.RunDataInitialization();
                return _WriteTimeTotal;
            }
        }

        public TimeSpan OtherTimeMax
        {
            get
            {
                this.RunDataInitialization();
                return _OtherTimeMax;
            }
        }

        public TimeSpan ReadTimeMax
        {
            get
            {
                this.RunDataInitialization();
                return _ReadTimeMax;
            }
        }

        public TimeSpan WriteTimeMax
        {
            get
            {
                this.RunDataInitialization();
                return _WriteTimeMax;
            }
        }

        public Size ReadBytes
        {
            get
            {
                this.RunDataInitialization();
                return _ReadBytes;
            }
        }

        public Size WriteBytes
        {
            get
            {
                this.RunDataInitialization();
                return _WriteBytes;
            }
        }

        public ulong OtherOperations
        {
            get
            {
                this.RunDataInitialization();
                return _OtherOperations;
            }
        }

        public ulong ReadOperations
        {
            get
            {
                this.RunDataInitialization();
                return _ReadOperations;
            }
        }

        public ulong WriteOperations
        {
            get
            {
                this.RunDataInitialization();
                return _WriteOperations;
            }
        }

        /// <summary>
        /// Base time of the last counter group processed, since each group overwrites it.
        /// </summary>
        public DateTime BaseTime
        {
            get
            {
                this.RunDataInitialization();
                return _BaseTime;
            }
        }

        /// <summary>
        /// The time stamped on the bundle by the storage system, converted from Unix seconds.
        /// </summary>
        public DateTime ObservationTime
        {
            get {
                this.RunDataInitialization();
                return _ObservationTime;
            }
        }
    }
}
