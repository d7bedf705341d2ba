/*
 * Adapts one StatisticsVolume snapshot to CalculatedStatisticsWithCache. Each operation count,
 * byte total and time total is passed straight through from the snapshot, and the class supplies
 * volume-specific ceilings for throttling. The TimeSpan goes to the base constructor unchanged.
 */
using System;

using StorageTypeLibrary.Units;

namespace StorageExplorerServer.Types.Statistics
{
    public class CalculatedVolumeStatistics: CalculatedStatisticsWithCache
    {
        public CalculatedVolumeStatistics(StatisticsVolume volumeStats, TimeSpan time) : base(time)
        {
            this.VolumeStats = volumeStats;
        }

        protected override UInt64 WriteOperations
        {
            get { return VolumeStats.WriteOperations; }
        }

        protected override UInt64 ReadOperations
        {
            get { return VolumeStats.ReadOperations; }
        }

        protected override UInt64 ReadCacheHitOperations
        {
            get { return VolumeStats.ReadCacheHitOperations; }
        }

        protected override UInt64 OtherOperations
        {
            get { return VolumeStats.OtherOperations; }
        }

        protected override Size ReadBytes
        {
            get { return VolumeStats.ReadBytes; }
        }

        protected override Size WriteBytes
        {
            get { return VolumeStats.WriteBytes; }
        }

        /// <summary>
        /// Set only by the constructor and not checked, so a null snapshot shows up as a
        /// NullReferenceException on the first getter that reads it.
        /// </summary>
        private StatisticsVolume VolumeStats { get; set; }
        #region Overridden Constants

        private const int MAX_VOL_RESPONSE_TIME = 150;
        private const int MAX_VOL_THROUGHPUT = 1000000;
        /// <summary>
        /// Returned as the ops-per-second ceiling, 120,000,000.
        /// </summary>
        private const UInt64 MAX_VOL_IOPS = 120000000UL;
        private const UInt64 MAX_VOL_OPERATIONS = 120000000UL;
        /// <summary>
        /// 100 is the whole range of a percentage, so this ceiling allows any hit rate.
        /// </summary>
        private const int MAX_VOL_CACHE_HIT_PCT = 100;

        protected override UInt64 MaxOpsPerSecondForThrottling
        {
            get { return MAX_VOL_IOPS; }
        }

        /// <summary>
        /// The int constant 1,000,000 widens to UInt64 here without loss.
        /// </summary>
        protected override UInt64 MaxThroughputForThrottling
        {
            get { return MAX_VOL_THROUGHPUT; }
        }

        protected override int MaxCacheHitPercentage
        {
            get { return MAX_VOL_CACHE_HIT_PCT; }
        }

        /// <summary>
        /// The value 150 widens to UInt64; its unit is whatever the base class compares it against.
        /// </summary>
        protected override UInt64 MaxResponseTimeForThrottling
        {
            get { return MAX_VOL_RESPONSE_TIME; }
        }



        #endregion


        protected override TimeSpan ReadTimeTotal
        {
            get { return VolumeStats.ReadTimeTotal; }
        }

        protected override TimeSpan WriteTimeTotal
        {
            get { return VolumeStats.WriteTimeTotal; }
        }

        protected override TimeSpan OtherTimeTotal
        {
            get { return VolumeStats.OtherTimeTotal; }
        }
    }
}
