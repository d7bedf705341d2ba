/*
 * Fetches cumulative I/O statistics for one volume from the storage controller and exposes them as
 * read-only properties. Every property getter calls RunDataInitialization before returning its
 * field, and DoDataInitialization overrides the base hook to run Fill. Fill builds a request from
 * the volume's GUID, sends it through the client, and checks the return code. It then folds every
 * returned counter group into the fields: totals and counts are summed, maxima keep the largest
 * value seen, the base time comes from the last group, and idle time is averaged across groups.
 */
using StorageTypeLibrary.Units;
using Utility;
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type;
using devmgr.versioned.symbol;

namespace ManagedSYMbol.Types
{
    public class SYMbolVolumeStatistics : CumulativeStatistics, IVolumeStatistics
    {
        /// <summary>
        /// Parent volume; its GUID, read as a hex string, becomes the reference token in the
        /// controller request.
        /// </summary>
        private StorageTypeLibrary.Utility.IReferencable _Volume;

        private Size _ReadBytes = new Size();
        private Size _WriteBytes = new Size();
        private System.DateTime _BaseTime;        //(this is the time at which the statistic is sampled) 
        private System.TimeSpan _IdleTime;        //(time that the volume was idle during the base time interval)
        private System.TimeSpan _OtherTimeTotal;
        private System.TimeSpan _ReadTimeTotal;
        private ulong _ReadOps;
        private System.TimeSpan _WriteTimeTotal;

        /// <summary>
        /// The maxima start at TimeSpan.Zero and only grow through TimeSpanMax as each counter
        /// group is folded in.
        /// </summary>
        private System.TimeSpan _OtherTimeMax;
        private System.TimeSpan _ReadTimeMax;
        private System.TimeSpan _WriteTimeMax;
        /// <summary>
        /// Filled from getReadHitBytes, the same source as _ReadCacheHitBytes, so both fields end
        /// up holding equal values.
        /// </summary>
        private Size _ReadHitBytes = new Size();

        private Size _WriteCacheHitBytes = new Size();
        private Size _ReadCacheHitBytes = new Size();
        private ulong _OtherOperations;
        private ulong _WriteOperations;

        private System.TimeSpan _WriteCacheHitTimeMax;
        private System.TimeSpan _WriteCacheHitTimeTotal;
        private ulong _WriteCacheHitOperations;

        private System.TimeSpan _ReadCacheHitTimeMax;
        private System.TimeSpan _ReadCacheHitTimeTotal;
        private ulong _ReadCacheHitOperations;
        private System.DateTime _ObservationTime;  //(the timestamp recorded by the Controller at the observation time of this statistic)

        /// <summary>
        /// Only stores the parent volume and hands the client to the base class; no controller call
        /// is made here.
        /// </summary>
        public SYMbolVolumeStatistics(StorageTypeLibrary.Utility.IReferencable parentVol, ManagedSYMbol.Client.SYMbolClient client) : base(client)
        {
            _Volume = parentVol;
        }

        protected override void DoDataInitialization()
        {
            Fill();
        }
        /// <summary>
        /// The steps run in a fixed order: fetch the bundle, take the bundle-level observation
        /// time, then fold in the per-group counters.
        /// </summary>
        private void Fill()
        {
            CumulativeStatisticsBundle stats = callControllerForStatisticData();

            // The controller reports Unix seconds, which are converted to a DateTime here.
            _ObservationTime = stats.getObservationTime().UnixSecondsToDateTime();
            become(stats.getCounterGroup());

        }

        /// <summary>
        /// Every field is added to or compared against its current value, so the results are
        /// correct only when the fields still hold their defaults on entry; a second call on the
        /// same instance would add the new counters on top of the old ones.
        /// </summary>
        private void become(CounterGroup[] cgstats)
        {
            // Idle time is kept as raw microseconds in a long so it can be averaged before it is
            // converted to a TimeSpan.
            long iterationsIdleTime = 0;
            foreach (CounterGroup cgstat in cgstats)
            {
                VolumeCounterGroup stats = cgstat.getVolCounterGroup();
                // Overwritten on each pass, so the base time of the last counter group is the one
                // that remains.
                _BaseTime = stats.getBaseTime().UnixSecondsToDateTime();
                iterationsIdleTime = iterationsIdleTime + stats.getIdleTime();
                _OtherTimeTotal = _OtherTimeTotal + MicroSecsToTimeSpan(stats.getOtherTimeTotal());
                _ReadTimeTotal = _ReadTimeTotal + MicroSecsToTimeSpan(stats.getReadTimeTotal());
                _WriteTimeTotal = _WriteTimeTotal + MicroSecsToTimeSpan(stats.getWriteTimeTotal());

                // Example: if one group reports a maximum of 800 µs and the next reports 500 µs,
                // the field keeps 800 µs.
                _OtherTimeMax = TimeSpanMax(_OtherTimeMax, MicroSecsToTimeSpan(stats.getOtherTimeMax()));
                _ReadTimeMax = TimeSpanMax(_ReadTimeMax, MicroSecsToTimeSpan(stats.getReadTimeMax()));
                _WriteTimeMax = TimeSpanMax(_WriteTimeMax, MicroSecsToTimeSpan(stats.getWriteTimeMax()));
                _WriteCacheHitTimeMax = TimeSpanMax(_WriteCacheHitTimeMax, MicroSecsToTimeSpan(stats.getWriteHitTimeMax()));
                _ReadCacheHitTimeMax = TimeSpanMax(_ReadCacheHitTimeMax, MicroSecsToTimeSpan(stats.getReadHitTimeMax()));
                // Counters are cast to ulong before they are wrapped in Size or added to the
                // operation counts.
                _ReadBytes = _ReadBytes + new Size((ulong)stats.getReadBytes());
                _WriteBytes = _WriteBytes + new Size((ulong)stats.getWriteBytes());
                _ReadOps = _ReadOps + (ulong)stats.getReadOps();
                _OtherOperations = _OtherOperations + (ulong)stats.getOtherOps();
                _WriteOperations = _WriteOperations + (ulong)stats.getWriteOps();

                _ReadHitBytes = _ReadHitBytes + new Size((ulong)stats.getReadHitBytes());

                _WriteCacheHitTimeTotal = _WriteCacheHitTimeTotal + MicroSecsToTimeSpan(stats.getWriteHitTimeTotal());
                _ReadCacheHitTimeTotal = _ReadCacheHitTimeTotal + MicroSecsToTimeSpan(stats.getReadHitTimeTotal());

                _WriteCacheHitBytes = _WriteCacheHitBytes + new Size((ulong)stats.getWriteHitBytes());
                _ReadCacheHitBytes = _ReadCacheHitBytes + new Size((ulong)stats.getReadHitBytes());

                _WriteCacheHitOperations = _WriteCacheHitOperations + (ulong)stats.getWriteHitOps();
                _ReadCacheHitOperations = _ReadCacheHitOperations + (ulong)stats.getReadHitOps();
            }

            //In order to keep the csv form of controller stats consistent (volume == o + the number 
            //of drives it contains, the idle time of the volume equals the average of the idle time
            //the drives that compose it to avoid inflating the array idle time proportionally to
            //the number of drives per volume.
            if (cgstats.Length > 0)
            {
                // Example: three groups with idle times of 300, 600 and 900 µs give 1800 / 3 = 600
                // µs; the integer division drops any remainder. For an empty array the guard skips
                // the division, and _IdleTime stays zero.
                iterationsIdleTime /= cgstats.Length;
                _IdleTime = MicroSecsToTimeSpan(iterationsIdleTime);
            }
        }

        /// <summary>
        /// Builds a cumulative-statistics descriptor that pairs an object reference to this volume
        /// with a requested counter group type, then sends it to the controller.
        /// </summary>
        private CumulativeStatisticsBundle callControllerForStatisticData()
        {
            // The volume's GUID string is turned into the byte token that identifies the volume to
            // the controller.
            byte[] pulct_ref_tok = _Volume.GUID.HexStringToBytes();

            SYMbolRef symbolRef = new SYMbolRef();
            symbolRef.setRefToken(pulct_ref_tok);

            ObjectReferenceType rtType = new ObjectReferenceType();
            rtType.setValue(0);
            ObjectReference objectReference = new ObjectReference();
            objectReference.setRefType(rtType);
            objectReference.setSymbolRef(symbolRef);

            CounterGroupType cg_requested = new CounterGroupType();
            cg_requested.setValue(3);

            // Both the reference type and the counter group type are fixed numeric codes set just
            // above.
            CumulativeStatisticsDescriptor cumsd = new CumulativeStatisticsDescriptor();
            cumsd.setGroupType(cg_requested);
            cumsd.setObjectRef(objectReference);

            Logger.Debug(@"Calling getCumulativeStatisticsBundle on a Volume");
            // The request runs through the client's CallStorageSystem wrapper, which hands the
            // SYMbol client to the lambda.
            CumulativeStatisticsBundleReturned stats =
                Client.CallStorageSystem(symClient => symClient.getCumulativeStatisticsBundle(cumsd));

            // The return code is checked before the bundle is taken out of the response.
            checkForOK(stats.getReturnCode());
            return stats.getStatBundle();
        }

        /// <summary>
        /// Each getter calls RunDataInitialization before it reads its field, so the fields are
        /// populated from the controller before their first read.
        /// </summary>
        public System.DateTime BaseTime       //(this is the time at which the statistic is sampled) 
        {
            get
            {
                RunDataInitialization();
                return _BaseTime;
            }
        }
        /// <summary>
        /// Holds the average idle time across the counter groups, not their sum.
        /// </summary>
        public System.TimeSpan IdleTime       //(time that the volume was idle during the base time interval)

        {
            get
            {
                RunDataInitialization();
                return _IdleTime;
            }
        }
        public System.TimeSpan OtherTimeTotal
        {
            get
            {
                RunDataInitialization(); return _OtherTimeTotal;
            }
        }
        public System.TimeSpan ReadTimeTotal
        {
            get
            {
                RunDataInitialization(); return _ReadTimeTotal;
            }
        }
        public System.TimeSpan WriteTimeTotal
        {
            get
            {
                RunDataInitialization(); return _WriteTimeTotal;
            }
        }
        public System.TimeSpan OtherTimeMax
        {
            get
            {
                RunDataInitialization(); return _OtherTimeMax;
            }
        }
        public System.TimeSpan ReadTimeMax
        {
            get
            {
                RunDataInitialization(); return _ReadTimeMax;
            }
        }
        public System.TimeSpan WriteTimeMax
        {
            get
            {
                RunDataInitialization(); return _WriteTimeMax;
            }
        }
        public Size ReadBytes
        {
            get { RunDataInitialization(); return _ReadBytes; }
        }
        public Size WriteBytes
        {
            get { RunDataInitialization(); return _WriteBytes; }
        }

        public ulong OtherOperations
        {
            get { RunDataInitialization(); return _OtherOperations; }
        }
        public ulong ReadOperations
        {
            get { RunDataInitialization(); return _ReadOps; }
        }
        public ulong WriteOperations
        {
            get { RunDataInitialization(); return _WriteOperations; }
        }

        public ulong ReadCacheHitOperations
        {
            get { RunDataInitialization(); return _ReadCacheHitOperations; }
        }
        public Size ReadCacheHitBytes
        {
            get { RunDataInitialization(); return _ReadCacheHitBytes; }
        }
        /// <summary>
        /// (Total Read Hit Time). This item, and all of the Read Hit Time items need to be added to the associated Overall Read Time item to 
        /// produce a complete measurement of the Read Time.
        /// </summary>
        public System.TimeSpan ReadCacheHitTimeTotal
        {
            get { RunDataInitialization(); return _ReadCacheHitTimeTotal; }
        }
        public System.TimeSpan ReadCacheHitTimeMax
        {
            get { RunDataInitialization(); return _ReadCacheHitTimeMax; }
        }
        public ulong WriteCacheHitOperations
        {
            get { RunDataInitialization(); return _WriteCacheHitOperations; }
        }
        public Size WriteCacheHitBytes
        {
            get { RunDataInitialization(); return _WriteCacheHitBytes; }
        }
        /// <summary>
        /// (Total Write Hit Time). This item, and all of the Write Hit Time items must be added to the associated Overall Write Time item to
        /// produce a complete measurement of the Write Time
        /// </summary>
        public System.TimeSpan WriteCacheHitTimeTotal
        {
            get { RunDataInitialization(); return _WriteCacheHitTimeTotal; }
        }
        public System.TimeSpan WriteCacheHitTimeMax
        {
            get { RunDataInitialization(); return _WriteCacheHitTimeMax; }
        }
        /// <summary>
        /// Returns the same accumulated value as ReadCacheHitBytes, because both come from
        /// getReadHitBytes.
        /// </summary>
        public Size ReadHitBytes
        {
            get { RunDataInitialization(); return _ReadHitBytes; }
        }
        /// <summary>
        /// Taken from the bundle itself, while BaseTime comes from the last counter group.
        /// </summary>
        public System.DateTime ObservationTime
        {
            get { RunDataInitialization(); return _ObservationTime; }
        }
    }
}
