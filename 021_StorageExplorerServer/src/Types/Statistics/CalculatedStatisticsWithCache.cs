/*
 * Extends the calculated statistics with read cache figures. Subclasses also supply the number of
 * reads served from cache and a value for hit ratios above 100 percent. The class derives the hit
 * percentage and physical operation rates that count only reads that missed the cache. As in the
 * base class, most results are cached on first read.
 */
using System;
using System.Text;

namespace StorageExplorerServer.Types.Statistics
{
    public abstract class CalculatedStatisticsWithCache : CalculatedStatistics
    {
        private float? _ReadPhyIOPs;
        private float? _CombinedPhyIOPsRaw;
        private float? _NonCacheHitReadOperationsPercent;


        protected abstract ulong ReadCacheHitOperations { get; }

        protected abstract int MaxCacheHitPercentage { get; }


        public CalculatedStatisticsWithCache(TimeSpan timeSpan) : base(timeSpan) 
        {
        }

        /// <summary>
        /// Recomputed on every read. Example: 250 cache hits out of 1,000 reads gives 25. With no
        /// reads it is 0, and a ratio above 100 is replaced by MaxCacheHitPercentage.
        /// </summary>
        public float ReadCacheHitPct
        {
            get
            {
                float hitting = 0;
                if (ReadOperations != 0)
                {
                    hitting = (float)((float)ReadCacheHitOperations / (float)ReadOperations * 100d);
                }

                if (hitting > 100)
                {
                    hitting = MaxCacheHitPercentage;
                }
                else if (hitting < 0)
                {
                    hitting = 0;
                }

                return hitting;
            }
        }

        /// <summary>
        /// Reads that missed the cache, per second. Example: 1,000 reads with a miss fraction of
        /// 0.75 over 10 seconds gives 75.
        /// </summary>
        public float ReadPhysicalIOPs
        {
            get
            {
                if (!_ReadPhyIOPs.HasValue)
                {
                    if (TimeSpan.TotalSeconds == 0)
                    {
                        _ReadPhyIOPs = 0;
                    }
                    else
                    {
                        var phyIOPs = (float)((float)ReadOperations * NonCacheHitReadOperationsPercent / TimeSpan.TotalSeconds);
                        _ReadPhyIOPs = ThrottleFromMaximum(phyIOPs, MaxOpsPerSecondForThrottling);
                    }
                }

                return _ReadPhyIOPs.Value;
            }
        }

        /// <summary>
        /// Physical reads plus all writes and other operations, per second. It is cached without
        /// the limit; CombinedPhyIOPs applies the limit on each read.
        /// </summary>
        public float CombinedPhyIOPsRaw
        {
            get
            {
                if (!_CombinedPhyIOPsRaw.HasValue)
                {
                    if (TimeSpan.TotalSeconds == 0)
                    {
                        _CombinedPhyIOPsRaw = 0;
                    }
                    else
                    {
                        var phyIOPs = (float)((float)ReadOperations * NonCacheHitReadOperationsPercent + (float)WriteOperations + (float)OtherOperations);
                        _CombinedPhyIOPsRaw = phyIOPs / (float)TimeSpan.TotalSeconds;
                    }
                }

                return _CombinedPhyIOPsRaw.Value;
            }
        }

        public float CombinedPhyIOPs
        {
            get
            {
                return ThrottleFromMaximum(CombinedPhyIOPsRaw, MaxOpsPerSecondForThrottling);
            }
        }

        /// <summary>
        /// A fraction between 0 and 1, not a percentage: 250 hits out of 1,000 reads gives 0.75.
        /// With no reads the float division gives NaN or negative infinity before
        /// ServerTypes.CheckNumber receives the value.
        /// </summary>
        private float NonCacheHitReadOperationsPercent
        {
            get
            {
                if (!_NonCacheHitReadOperationsPercent.HasValue)
                {
                    float value = (float)(1d - (float)ReadCacheHitOperations / (float)ReadOperations);
                    _NonCacheHitReadOperationsPercent = ServerTypes.CheckNumber(value);
                }

                return _NonCacheHitReadOperationsPercent.Value;
            }
        }

        /// <summary>
        /// Appends the cache figures after the base report; reading ReadPhysicalIOPs here fills its
        /// cache.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(base.ToString());
            builder.AppendLine(String.Format("ReadCacheHitPct                : {0}", ReadCacheHitPct));
            builder.AppendLine(String.Format("ReadPhyIOPs                    : {0}", ReadPhysicalIOPs));
            return builder.ToString();
        }
    }
}
