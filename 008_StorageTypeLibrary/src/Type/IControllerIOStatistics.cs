/*
 * Exposes a controller's read-only I/O counters: data moved in and out on the host side and the
 * drive side, idle time, and base, observation and acquisition timestamps.
 */
using System;
using StorageTypeLibrary.Units;

namespace StorageTypeLibrary.Type
{
    public interface IControllerIOStatistics
    {
        Size HostDataIn { get; }
        Size HostDataOut { get; }
        Size DriveDataIn { get; }
        Size DriveDataOut { get; }
        DateTime BaseTime { get; }
        TimeSpan IdleTime { get; }
        DateTime ObservationTime { get; }
        DateTime AcquisitionTime { get; }
    }
}
