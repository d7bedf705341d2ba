/*
 * Derives per-second rates, throughput and average response times from raw I/O counters collected
 * over one interval. Subclasses supply the counters and the limits through abstract properties.
 * The public properties divide by the interval length or by operation counts and pass most results
 * through ThrottleFromMaximum, which reports any value above its limit as 0. Most metrics are
 * computed on first read and cached in nullable fields, while ReadResponseTime, WriteResponseTime
 * and CombinedIOThroughput are recomputed on every read. A zero interval or zero operation count
 * yields 0 instead of a division.
 */
using System;
using System.Text;
using StorageTypeLibrary.Units;

namespace StorageExplorerServer.Types.Statistics
{
    public abstract class CalculatedStatistics
    {
        /// <summary>
        /// Lazily filled caches, one per derived metric, where null means not yet computed. Nothing
        /// resets them, so later reads return the first value even if the subclass's counters
        /// change.
        /// </summary>
        private float? _ReadThroughput;
        private float? _WriteThroughput;
        private float? _OtherOperationsPerSecond;
        private float? _ReadOperationsPerSecond;
        private float? _WriteOperationsPerSecond;
        private float? _CombinedOperationsPerSecond;
        private float? _CombinedAverageResponseTimeRaw;

        protected abstract ulong WriteOperations { get; }

        protected abstract ulong MaxOpsPerSecondForThrottling { get; }

        protected abstract ulong MaxThroughputForThrottling { get; }

        protected abstract ulong MaxResponseTimeForThrottling { get; }

        protected abstract ulong ReadOperations { get; }

        protected abstract ulong OtherOperations { get; }

        protected abstract Size ReadBytes { get; }

        protected abstract Size WriteBytes { get; }

        protected abstract TimeSpan ReadTimeTotal { get; }

        protected abstract TimeSpan WriteTimeTotal { get; }

        protected abstract TimeSpan OtherTimeTotal { get; }

        /// <summary>
        /// Length of the sampling interval; every per-second figure divides by its TotalSeconds.
        /// </summary>
        public TimeSpan TimeSpan { get; private set; }

        public CalculatedStatistics(TimeSpan time)
        {
            this.TimeSpan = time;
        }

        /// <summary>
        /// Kilobytes read per second. Example: a ReadBytes.KiloBytes of 20,480 over a 10-second
        /// TimeSpan gives 2,048. A result above MaxThroughputForThrottling is cached as 0.
        /// </summary>
        public float ReadThroughput
        {
            get
            {
                float value;
                if (!_ReadThroughput.HasValue)
                {
                    //calculate throughput
                    if (TimeSpan.TotalSeconds == 0)
                    {
                        _ReadThroughput = 0;
                    }
                    else
                    {
                        value = (float)(ReadBytes.KiloBytes / TimeSpan.TotalSeconds);
                        _ReadThroughput = ThrottleFromMaximum(value, MaxThroughputForThrottling);
                    }
                }
                return _ReadThroughput.Value;
            }
        }

        public float WriteThroughput
        {
            get
            {
                float value;
                if (!_WriteThroughput.HasValue)
                {
                    //calculate throughput
                    if (TimeSpan.TotalSeconds == 0)
                    {
                        _WriteThroughput = 0;
                    }
                    else
                    {
                        value = (float)(WriteBytes.KiloBytes / TimeSpan.TotalSeconds);
                        _WriteThroughput = ThrottleFromMaximum(value, MaxThroughputForThrottling);
                    }
                }
                return _WriteThroughput.Value;
            }
        }

        /// <summary>
        /// Unlike the separate read and write figures, this one is not cached. On every read it
        /// adds both Size values and divides their kilobytes by the interval.
        /// </summary>
        public float CombinedIOThroughput
        {
            get
            {
                float throughput;
                //calculate combined throughput
                if (TimeSpan.TotalSeconds == 0)
                {
                    return 0;
                }
                else
                {
                    throughput = (float)((ReadBytes + WriteBytes).KiloBytes / TimeSpan.TotalSeconds);
                }

                throughput = ThrottleFromMaximum(throughput, MaxThroughputForThrottling);
                return throughput;
            }
        }

        /// <summary>
        /// Operations that are neither reads nor writes, per second. The ulong count is divided as
        /// a double by TotalSeconds before the float cast.
        /// </summary>
        public float OtherOperationsPerSecond
        {
            get
            {
                float iops;
                if (!_OtherOperationsPerSecond.HasValue)
                {
                    if (TimeSpan.TotalSeconds == 0)
                    {
                        _OtherOperationsPerSecond = 0;
                    }
                    else
                    {
                        iops = (float)(OtherOperations / TimeSpan.TotalSeconds);
                        _OtherOperationsPerSecond = ThrottleFromMaximum(iops, MaxOpsPerSecondForThrottling);
                    }
                }
                return _OtherOperationsPerSecond.Value;
            }
        }

        /// <summary>
        /// Example: 3,000 reads over 10 seconds gives 300. A rate above
        /// MaxOpsPerSecondForThrottling is cached as 0.
        /// </summary>
        public float ReadOperationsPerSecond
        {
            get
            {
                float iops;
                if (!_ReadOperationsPerSecond.HasValue)
                {
                    //calculate operations
                    if (TimeSpan.TotalSeconds == 0)
                    {
                        _ReadOperationsPerSecond = 0;
                    }
                    else
                    {
                        iops = (float)(ReadOperations / TimeSpan.TotalSeconds);
                        _ReadOperationsPerSecond = ThrottleFromMaximum(iops, MaxOpsPerSecondForThrottling);
                    }
                }
                return _ReadOperationsPerSecond.Value;
            }
        }

        public float WriteOperationsPerSecond
        {
            get
            {
                float iops;
                if (!_WriteOperationsPerSecond.HasValue)
                {
                    //calculate operations
                    if (TimeSpan.TotalSeconds == 0)
                    {
                        _WriteOperationsPerSecond = 0;
                    }
                    else
                    {
                        iops = (float)(WriteOperations / TimeSpan.TotalSeconds);
                        _WriteOperationsPerSecond = ThrottleFromMaximum(iops, MaxOpsPerSecondForThrottling);
                    }
                }
                return _WriteOperationsPerSecond.Value;
            }
        }

        /// <summary>
        /// Applies the limit on each read to the cached raw rate, so the unthrottled value stays
        /// available through CombinedOperationsPerSecondRaw.
        /// </summary>
        public float CombinedOperationsPerSecond
        {
            get
            {
                return ThrottleFromMaximum(CombinedOperationsPerSecondRaw, MaxOpsPerSecondForThrottling);
            }
        }

        public float CombinedOperationsPerSecondRaw
        {
            get
            {
                float iops;
                if (!_CombinedOperationsPerSecond.HasValue)
                {
                    //calculate operations
                    if (TimeSpan.TotalSeconds == 0)
                    {
                        _CombinedOperationsPerSecond = 0;
                    }
                    else
                    {
                        // Example: 3,000 reads, 1,000 writes and 200 other operations over 10
                        // seconds gives 420.
                        iops = (float)(ReadOperations + WriteOperations + OtherOperations) / (float)TimeSpan.TotalSeconds;
                        _CombinedOperationsPerSecond = iops;
                    }
                }
                return _CombinedOperationsPerSecond.Value;
            }
        }

        /// <summary>
        /// Values above maximum are replaced by 0 rather than capped at the limit. Against a limit
        /// of 1,000,000, a value of 1,000,001 returns 0, while exactly 1,000,000 is returned
        /// unchanged.
        /// </summary>
        protected float ThrottleFromMaximum(float value, ulong maximum)
        {
            if (value > maximum)
            {
                value = 0;
            }
            return value;
        }

        public float CombinedAverageResponseTime
        {
            get
            {
                return ThrottleFromMaximum(CombinedAverageResponseTimeRaw, MaxResponseTimeForThrottling);
            }
        }

        /// <summary>
        /// Mean milliseconds per operation across reads, writes and other operations; it is cached
        /// and never throttled. Example: 4,000 ms of reads, 1,000 ms of writes and 0 ms of other
        /// work over 500 operations gives 10 ms. With no operations the result is 0.
        /// </summary>
        public float CombinedAverageResponseTimeRaw
        {
            get
            {
                if (!_CombinedAverageResponseTimeRaw.HasValue)
                {
                    float time = 0;
                    float combinedOperations = ReadOperations + WriteOperations + OtherOperations;
                    if (combinedOperations != 0)
                    {
                        time = (float)((this.ReadTimeTotal.TotalMilliseconds + this.WriteTimeTotal.TotalMilliseconds + this.OtherTimeTotal.TotalMilliseconds) / combinedOperations);
                    }

                    _CombinedAverageResponseTimeRaw = time;
                }

                return _CombinedAverageResponseTimeRaw.Value;
            }
        }

        /// <summary>
        /// Milliseconds per read, recomputed on each access. With no reads it is 0, and an average
        /// above MaxResponseTimeForThrottling becomes 0.
        /// </summary>
        public float ReadResponseTime
        {
            get
            {
                float time = 0;

                if (ReadOperations != 0)
                {
                    time = (float)(this.ReadTimeTotal.TotalMilliseconds / ReadOperations);
                }

                time = ThrottleFromMaximum(time, MaxResponseTimeForThrottling);
                return time;
            }
        }

        public float WriteResponseTime
        {
            get
            {
                float time = 0;

                if (WriteOperations != 0)
                {
                    time = (float)(this.WriteTimeTotal.TotalMilliseconds / WriteOperations);
                }

                time = ThrottleFromMaximum(time, MaxResponseTimeForThrottling);
                return time;
            }
        }

        /// <summary>
        /// Reading each property here fills its cache, so ToString fixes the values that later
        /// reads return. The combined response time is printed raw, without the limit.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(String.Format("TimeSpan                       : {0}", TimeSpan));
            builder.AppendLine(String.Format("ReadOperationsPerSecond        : {0}", ReadOperationsPerSecond));
            builder.AppendLine(String.Format("ReadResponseTime               : {0}", ReadResponseTime));
            builder.AppendLine(String.Format("ReadThroughput                 : {0}", ReadThroughput));
            builder.AppendLine(String.Format("WriteOperationsPerSecond       : {0}", WriteOperationsPerSecond));
            builder.AppendLine(String.Format("WriteResponseTime              : {0}", WriteResponseTime));
            builder.AppendLine(String.Format("OtherOperationsPerSecond       : {0}", OtherOperationsPerSecond));
            builder.AppendLine(String.Format("CombinedOperationsPerSecond    : {0}", CombinedOperationsPerSecond));
            builder.AppendLine(String.Format("CombinedAverageResponseTimeRaw : {0}", CombinedAverageResponseTimeRaw));
            builder.AppendLine(String.Format("CombinedIOThroughput           : {0}", CombinedIOThroughput));
            return builder.ToString();
        }
    }
}
