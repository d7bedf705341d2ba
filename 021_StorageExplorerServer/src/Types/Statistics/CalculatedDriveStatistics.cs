/*
 * Adapts a StatisticsDrive snapshot to CalculatedStatistics, without the cache-hit metrics.
 * Counters, byte sizes and time totals pass through unchanged, and fixed limits decide when the
 * base class reports a rate or response time as 0.
 */
using StorageTypeLibrary.Units;

namespace StorageExplorerServer.Types.Statistics
{
    internal class CalculatedDriveStatistics : CalculatedStatistics
    {
        /// <summary>
        /// Response time limit in milliseconds; an average of 200 ms would be reported as 0.
        /// </summary>
        const int MAX_RESPONSE_TIME = 150;
        /// <summary>
        /// Throughput limit in kilobytes per second, applied to read, write and combined
        /// throughput.
        /// </summary>
        const int MAX_THROUGHPUT = 1000000;
        /// <summary>
        /// Operations per second limit, lower than the 720,000,000 used for controllers and volume
        /// groups.
        /// </summary>
        const ulong MAX_IOPS = 6000000;

        /// <summary>
        /// Set once by the constructor. Every counter override reads from it, so it must not be
        /// null when a metric is first read.
        /// </summary>
        StatisticsDrive DriveStatistics { get; set; }

        public CalculatedDriveStatistics(System.TimeSpan timeSpan, StatisticsDrive driveStats)
            : base(timeSpan)
        {
            DriveStatistics = driveStats;
        }

        protected override ulong WriteOperations
        {
            get
            {
                return DriveStatistics.WriteOperations;
            }
        }

        protected override ulong MaxOpsPerSecondForThrottling
        {
            get
            {
                return MAX_IOPS;
            }
        }

        protected override ulong MaxThroughputForThrottling
        {
            get
            {
                return MAX_THROUGHPUT;
            }
        }

        protected override ulong MaxResponseTimeForThrottling
        {
            get
            {
                return MAX_RESPONSE_TIME;
            }
        }

        protected override ulong ReadOperations
        {
            get
            {
                return DriveStatistics.ReadOperations;
            }
        }

        protected override ulong OtherOperations
        {
            get
            {
                return DriveStatistics.OtherOperations;
            }
        }

        protected override Size ReadBytes
        {
            get
            {
                return DriveStatistics.ReadBytes;
            }
        }

        protected override Size WriteBytes
        {
            get
            {
                return DriveStatistics.WriteBytes;
            }
        }

        protected override System.TimeSpan ReadTimeTotal
        {
            get
            {
                return DriveStatistics.ReadTimeTotal;
            }
        }

        protected override System.TimeSpan WriteTimeTotal
        {
            get
            {
                return DriveStatistics.WriteTimeTotal;
            }
        }

        protected override System.TimeSpan OtherTimeTotal
        {
            get
            {
                return DriveStatistics.OtherTimeTotal;
            }
        }
    }
}
