/*
 * Exposes an I/O interface's read-only counters: bytes in and out, idle time, and base,
 * observation and acquisition timestamps.
 */
using System;
using StorageTypeLibrary.Units;

namespace StorageTypeLibrary.Type
{
    public interface IInterfaceIOStatistics
    {
        DateTime BaseTime { get; }
        TimeSpan IdleTime { get; }
        DateTime ObservationTime { get; }
        Size BytesIn { get; }
        Size BytesOut { get; }
        DateTime AcquisitionTime { get; }
    }
}
