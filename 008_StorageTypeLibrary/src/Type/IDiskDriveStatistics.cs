/*
 * Adds a drive's idle time and counts of recovered, unrecovered, retried and timed-out operations
 * to the read/write statistics.
 */
using System;

namespace StorageTypeLibrary.Type
{
    public interface IDiskDriveStatistics : IReadWriteStatistics
    {
        TimeSpan IdleTime { get; }
        UInt64 RecoveredErrors { get; }
        UInt64 UnrecoveredErrors { get; }
        UInt64 RetriedIOs { get; }
        UInt64 Timeouts { get; }
    }
}
