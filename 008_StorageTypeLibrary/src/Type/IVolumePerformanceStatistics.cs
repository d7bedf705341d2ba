using System;
using System.Linq;

using StorageTypeLibrary.Units;

namespace StorageTypeLibrary.Type
{
    /// <summary>
    /// Per-volume counters of host reads and writes split by cache hits, plus stripe and segment
    /// totals. Counts, byte sizes and wait times all cover the period since the last start.
    /// </summary>
    public interface IVolumePerformanceStatistics : IReadWriteStatistics
    {
        /// <summary>
        /// The number of read operations that incurred a read-cache hit.
        /// </summary>
        ulong ReadCacheHitOperations { get; }

        /// <summary>
        /// The number of stripes that resulted from read operations that incurred a read-cache hit.
        /// </summary>
        ulong ReadCacheHitStripes { get; }

        /// <summary>
        /// The number of segments from read operations that incurred a read-cache hit.
        /// </summary>
        ulong ReadCacheHitSegments { get; }

        /// <summary>
        /// Byte total of the read operations counted in ReadCacheHitOperations, given as a Size
        /// rather than a raw count.
        /// </summary>
        Size ReadCacheHitBytes { get; }

        /// <summary>
        /// Get the total time a host waited for read operations due to a read-cache 
        /// hit since the last start.  All wait times in this object are from the
        /// perspective of the host.  This returns the sum of all wait times since
        /// the last start.
        /// </summary>
        TimeSpan ReadCacheHitTimeTotal { get; }

        /// <summary>
        /// Get the maximum time a host waited for a read operation due to a read-cache 
        /// hit since the last start.  All wait times in this object are from the
        /// perspective of the host.  This returns the maximum wait time since
        /// the last start.
        /// </summary>
        TimeSpan ReadCacheHitTimeMax { get; }

        /// <summary>
        /// Get the total number of stripes read since the last start.
        /// </summary>
        ulong ReadStripes { get; }

        /// <summary>
        /// Get the total number of segments read since the last start.
        /// </summary>
        ulong ReadSegments { get; }

        /// <summary>
        /// The number of write operations that incurred a write-cache hit.
        /// </summary>
        ulong WriteCacheHitOperations { get; }

        /// <summary>
        /// Get the number of stripes that resulted from write operations that 
        /// incurred a write-cache hit.
        /// </summary>
        ulong WriteCacheHitStripes { get; }

        /// <summary>
        /// Get the total number of segments affected by a write cache hit.
        /// </summary>
        ulong WriteCacheHitSegments { get; }

        /// <summary>
        /// Byte total of the write operations counted in WriteCacheHitOperations, given as a Size
        /// rather than a raw count.
        /// </summary>
        Size WriteCacheHitBytes { get; }

        /// <summary>
        /// Get the total time a host waited for write operations due to write-cache
        /// hits since the last start.  All wait times in this object are from the
        /// perspective of the host.  This returns the sum of all wait times since
        /// the last start.
        /// </summary>
        TimeSpan WriteCacheHitTimeTotal { get; }

        /// <summary>
        /// Get the maximum time a host waited for a write operation due to write 
        /// cache hits since the last start.  All wait times in this object are 
        /// from the perspective of the host.  This returns the maximum 
        /// wait time since the last start.
        /// </summary>
        TimeSpan WriteCacheHitTimeMax { get; }

        /// <summary>
        /// Get the total number of stripes written since the last start.
        /// </summary>
        ulong WriteStripes { get; }

        /// <summary>
        /// Get the total number of segments written since the last start.
        /// </summary>
        ulong WriteSegments { get; }

        /// <summary>
        /// Time since the last start in which the volume saw no host I/O. A client that reads both
        /// interfaces sees the same member in IVolumeStatistics.
        /// </summary>
        TimeSpan IdleTime { get; }

    }


    
}
