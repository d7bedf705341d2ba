/*
 * Holds one sample of a volume's accumulated I/O counters: operation counts, byte sizes, and total
 * and maximum times for reads, writes, cache hits and other operations, along with the times the
 * sample was taken. It can start empty or be copied field by field from any IVolumeStatistics. Two
 * extra delta properties are seeded from the copied read and write totals, so they hold totals
 * rather than differences until a caller sets them.
 */
using System;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;

namespace StorageExplorerServer
{
    public class StatisticsVolume : IVolumeStatistics
    {
        /// <summary>
        /// Leaves the counters at their defaults: zero for the ulong counts, TimeSpan.Zero for
        /// times and DateTime.MinValue for dates.
        /// </summary>
        public StatisticsVolume()
        {
        }

        /// <summary>
        /// Reads every member of copy, so a null copy throws a NullReferenceException before any
        /// field is set.
        /// </summary>
        public StatisticsVolume(IVolumeStatistics copy)
        {
            AcquisitionTime = copy.AcquisitionTime;
            ObservationTime = copy.ObservationTime;
            BaseTime = copy.BaseTime;
            IdleTime = copy.IdleTime;
            OtherOperations = copy.OtherOperations;
            OtherTimeMax = copy.OtherTimeMax;
            OtherTimeTotal = copy.OtherTimeTotal;
            ReadBytes = copy.ReadBytes;
            ReadCacheHitBytes = copy.ReadCacheHitBytes;
            ReadCacheHitOperations = copy.ReadCacheHitOperations;
            ReadCacheHitTimeMax = copy.ReadCacheHitTimeMax;
            ReadCacheHitTimeTotal = copy.ReadCacheHitTimeTotal;
            ReadOperations = copy.ReadOperations;
            ReadTimeMax = copy.ReadTimeMax;
            ReadTimeTotal = copy.ReadTimeTotal;
            WriteBytes = copy.WriteBytes;
            WriteCacheHitBytes = copy.WriteCacheHitBytes;
            WriteCacheHitOperations = copy.WriteCacheHitOperations;
            WriteCacheHitTimeMax = copy.WriteCacheHitTimeMax;
            WriteCacheHitTimeTotal = copy.WriteCacheHitTimeTotal;
            WriteOperations = copy.WriteOperations;
            WriteTimeMax = copy.WriteTimeMax;
            WriteTimeTotal = copy.WriteTimeTotal;
            // The deltas take the cumulative totals, not a difference; a source with
            // ReadOperations 500 yields ReadOperationsDelta 500.
            ReadOperationsDelta = copy.ReadOperations;
            WriteOperationsDelta = copy.WriteOperations;
        }

        public TimeSpan IdleTime { get; set; }

        public ulong ReadCacheHitOperations { get; set; }

        public Size ReadCacheHitBytes { get; set; }

        public TimeSpan ReadCacheHitTimeTotal { get; set; }

        public TimeSpan ReadCacheHitTimeMax { get; set; }

        public ulong WriteCacheHitOperations { get; set; }

        public Size WriteCacheHitBytes { get; set; }

        public TimeSpan WriteCacheHitTimeTotal { get; set; }

        public TimeSpan WriteCacheHitTimeMax { get; set; }

        public DateTime BaseTime { get; set; }

        public TimeSpan OtherTimeTotal { get; set; }

        public TimeSpan ReadTimeTotal { get; set; }

        public TimeSpan WriteTimeTotal { get; set; }

        public TimeSpan OtherTimeMax { get; set; }

        public TimeSpan ReadTimeMax { get; set; }

        public TimeSpan WriteTimeMax { get; set; }

        public Size ReadBytes { get; set; }

        public Size WriteBytes { get; set; }

        public ulong OtherOperations { get; set; }

        public ulong ReadOperations { get; set; }

        public ulong WriteOperations { get; set; }

        public DateTime ObservationTime { get; set; }

        public DateTime AcquisitionTime { get; set; }

        /// <summary>
        /// Plain setters let a caller replace the seeded total with a computed per-interval
        /// difference.
        /// </summary>
        public ulong ReadOperationsDelta { get; set; }

        public ulong WriteOperationsDelta { get; set; }
    }
}
