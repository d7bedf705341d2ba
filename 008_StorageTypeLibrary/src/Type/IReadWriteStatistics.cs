/*
 * Exposes read-only I/O statistics split into read, write and other operations. For each kind it
 * gives an operation count and a total and maximum time. It also gives bytes read and written, and
 * base, observation and acquisition timestamps.
 */
using System;
using StorageTypeLibrary.Units;

namespace StorageTypeLibrary.Type
{
    public interface IReadWriteStatistics
    {
        DateTime BaseTime { get; }
        TimeSpan OtherTimeTotal { get; }
        TimeSpan ReadTimeTotal { get; }
        TimeSpan WriteTimeTotal { get; }
        TimeSpan OtherTimeMax { get; }
        TimeSpan ReadTimeMax { get; }
        TimeSpan WriteTimeMax { get; }
        Size ReadBytes { get; }
        Size WriteBytes { get; }
        UInt64 OtherOperations { get; }
        UInt64 ReadOperations { get; }
        UInt64 WriteOperations { get; }
        DateTime ObservationTime { get; }
        DateTime AcquisitionTime { get; }
    }
}
