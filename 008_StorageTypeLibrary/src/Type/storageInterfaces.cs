/*
 * Declares a volume statistics contract that adds idle time and cache-hit counts, bytes and wait
 * times to IReadWriteStatistics. It also declares enums for pool type, volume type and thin-volume
 * expansion policy.
 */
using System;

using StorageTypeLibrary.Utility;

namespace StorageTypeLibrary.Type
{

    public interface IVolumeStatistics : StorageTypeLibrary.Type.IReadWriteStatistics
    {
        TimeSpan IdleTime { get; }
        ulong ReadCacheHitOperations { get; }
        Units.Size ReadCacheHitBytes { get; }
        TimeSpan ReadCacheHitTimeTotal { get; }
        TimeSpan ReadCacheHitTimeMax { get; }

        ulong WriteCacheHitOperations { get; }
        Units.Size WriteCacheHitBytes { get; }
        TimeSpan WriteCacheHitTimeTotal { get; }
        TimeSpan WriteCacheHitTimeMax { get; }
    }

    public enum StoragePoolType
    {
        /// <summary>
        /// The aliases share values with their base members: REGULAR and TraditionalPool equal
        /// NORMAL (0), and DiskPool and THINPROVISION equal DYNAMIC_DISK_POOL (1). NONE is -1, so a
        /// default of 0 reads as NORMAL, not NONE.
        /// </summary>
        NONE = -1, NORMAL, DYNAMIC_DISK_POOL,
        REGULAR = NORMAL, TraditionalPool = NORMAL, DiskPool = DYNAMIC_DISK_POOL, THINPROVISION = DYNAMIC_DISK_POOL
    };

    public enum VolumeType
    {
        NONE = -1, NORMAL, THIN, Snapshot,
        Standard = NORMAL, STANDARD = NORMAL, CONFIGURED = NORMAL, Thin = THIN, ThinProvisioned = THIN
    };
    public enum ThinVolumeExpansionPolicy { UNKNOWN, MANUAL, AUTOMATIC };


}
