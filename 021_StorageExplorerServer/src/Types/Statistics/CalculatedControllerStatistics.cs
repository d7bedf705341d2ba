/*
 * Adapts one controller's StatsRawData record to CalculatedStatisticsWithCache. Each overridden
 * counter reads a field of the record, byte counts are wrapped in Size, and time totals become
 * TimeSpan ticks. Fixed constants set the limits above which the base class reports a metric as 0.
 * The record is stored by the constructor and read each time the base class needs a counter, and
 * the base class caches most metrics from the values seen at their first read.
 */
using System;
using StorageTypeLibrary.Units;

namespace StorageExplorerServer.Types.Statistics
{
    public class CalculatedControllerStatistics : CalculatedStatisticsWithCache
    {
        /// <summary>
        /// Response time limit in milliseconds, compared with averages the base class computes from
        /// TimeSpan.TotalMilliseconds.
        /// </summary>
        const int MAX_CNTLR_RESPONSE_TIME = 150;
        /// <summary>
        /// Throughput limit in kilobytes per second, because the base class divides Size.KiloBytes
        /// by seconds. A computed 1,500,000 would be reported as 0.
        /// </summary>
        const int MAX_CNTLR_THROUGHPUT = 1000000;
        /// <summary>
        /// The product is 720,000,000 operations per second.
        /// </summary>
        const ulong MAX_CNTLR_IOPS = (6000 * 120000UL); // controllers can handle 6000 iops per spindle and max supported number of spindles is 120000.
        /// <summary>
        /// Value that ReadCacheHitPct falls back to when the raw hit ratio exceeds 100 percent.
        /// </summary>
        const int MAX_CNTLR_CACHE_HIT_PCT = 100;
        ServerTypes.StatsRawData ControllerStatistics { get; set; }

        public CalculatedControllerStatistics(TimeSpan timeSpan, ServerTypes.StatsRawData controllerStats)
            : base(timeSpan)
        {
            ControllerStatistics = controllerStats;
        }

        protected override ulong WriteOperations
        {
            get
            {
                return ControllerStatistics.writeops;
            }
        }

        protected override ulong MaxOpsPerSecondForThrottling
        {
            get
            {
                return MAX_CNTLR_IOPS;
            }
        }

        protected override ulong MaxThroughputForThrottling
        {
            get
            {
                return MAX_CNTLR_THROUGHPUT;
            }
        }

        protected override ulong MaxResponseTimeForThrottling
        {
            get
            {
                return MAX_CNTLR_RESPONSE_TIME;
            }
        }

        protected override ulong ReadOperations
        {
            get
            {
                return ControllerStatistics.readops;
            }
        }

        protected override ulong OtherOperations
        {
            get
            {
                return ControllerStatistics.otherops;
            }
        }

        protected override Size ReadBytes
        {
            get
            {
                return new Size(ControllerStatistics.readbytes);
            }
        }

        protected override Size WriteBytes
        {
            get
            {
                return new Size(ControllerStatistics.writebytes);
            }
        }

        /// <summary>
        /// Example: a readtimetotal of 50,000,000 ticks becomes 5 seconds, which the base class
        /// reads as 5,000 ms.
        /// </summary>
        protected override TimeSpan ReadTimeTotal
        {
            get
            {
                // Counters are taken as 100 ns ticks.
                return new TimeSpan((long)ControllerStatistics.readtimetotal);
            }
        }

        protected override TimeSpan WriteTimeTotal
        {
            get
            {
                return new TimeSpan((long)ControllerStatistics.writetimetotal);
            }
        }

        protected override TimeSpan OtherTimeTotal
        {
            get
            {
                return new TimeSpan((long)ControllerStatistics.othertimetotal);
            }
        }

        /// <summary>
        /// Reads served from cache. The base class compares them with readops to get the hit
        /// percentage and the physical read rate.
        /// </summary>
        protected override ulong ReadCacheHitOperations
        {
            get
            {
                return ControllerStatistics.readhitops;
            }
        }

        protected override int MaxCacheHitPercentage
        {
            get
            {
                return MAX_CNTLR_CACHE_HIT_PCT;
            }
        }
    }
}
