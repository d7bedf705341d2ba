/*
 * Adapts one volume group's StatsRawData record to CalculatedStatisticsWithCache, in the same way
 * and with the same limit values as the controller statistics. Raw fields become counters, Size
 * values and TimeSpan ticks. The constants decide when the base class reports a metric as 0.
 */
using System;
using StorageTypeLibrary.Units;

namespace StorageExplorerServer.Types.Statistics
{
    internal class CalculatedVolumeGroupStatistics : CalculatedStatisticsWithCache
    {
        const int MAX_VOLGRP_RESPONSE_TIME = 150;
        const int MAX_VOLGRP_THROUGHPUT = 1000000;
        /// <summary>
        /// Evaluates to 720,000,000 operations per second, the same limit as for controllers.
        /// </summary>
        const ulong MAX_VOLGRP_IOPS = (ulong)6000 * 120000UL; // volume groups can handle 6000 iops per spindle and max supported number of spindles is 120000.
        const int MAX_VOLGRP_CACHE_HIT_PCT = 100;
        /// <summary>
        /// Stored by the constructor; every counter override reads its fields when the base class
        /// first asks for them.
        /// </summary>
        ServerTypes.StatsRawData VolumeGroupData { get; set; }

        public CalculatedVolumeGroupStatistics(TimeSpan timeSpan, ServerTypes.StatsRawData vgEntry)
            : base(timeSpan)
        {
            VolumeGroupData = vgEntry;
        }

        protected override ulong WriteOperations
        {
            get
            {
                return this.VolumeGroupData.writeops;
            }
        }

        protected override ulong ReadOperations
        {
            get
            {
                return this.VolumeGroupData.readops;
            }
        }

        /// <summary>
        /// Cache hits among readops. The base class divides them by readops for ReadCacheHitPct and
        /// for the miss fraction.
        /// </summary>
        protected override ulong ReadCacheHitOperations
        {
            get
            {
                return this.VolumeGroupData.readhitops;
            }
        }

        protected override ulong OtherOperations
        {
            get
            {
                return this.VolumeGroupData.otherops;
            }
        }

        protected override Size ReadBytes
        {
            get
            {
                return new Size(this.VolumeGroupData.readbytes);
            }
        }

        protected override Size WriteBytes
        {
            get
            {
                return new Size(this.VolumeGroupData.writebytes);
            }
        }

        protected override ulong MaxOpsPerSecondForThrottling
        {
            get
            {
                return MAX_VOLGRP_IOPS;
            }
        }

        protected override ulong MaxThroughputForThrottling
        {
            get
            {
                return MAX_VOLGRP_THROUGHPUT;
            }
        }

        /// <summary>
        /// Used by ReadCacheHitPct when the hit ratio comes out above 100.
        /// </summary>
        protected override int MaxCacheHitPercentage
        {
            get
            {
                return MAX_VOLGRP_CACHE_HIT_PCT;
            }
        }

        protected override ulong MaxResponseTimeForThrottling
        {
            get
            {
                return MAX_VOLGRP_RESPONSE_TIME;
            }
        }

        /// <summary>
        /// Raw time counters are treated as 100 ns TimeSpan ticks, so 10,000 ticks count as 1 ms in
        /// the base class averages.
        /// </summary>
        protected override TimeSpan ReadTimeTotal
        {
            get
            {
                return new TimeSpan((long)VolumeGroupData.readtimetotal);
            }
        }

        protected override TimeSpan WriteTimeTotal
        {
            get
            {
                return new TimeSpan((long)VolumeGroupData.writetimetotal);
            }
        }

        protected override TimeSpan OtherTimeTotal
        {
            get
            {
                return new TimeSpan((long)VolumeGroupData.othertimetotal);
            }
        }
    }
}
