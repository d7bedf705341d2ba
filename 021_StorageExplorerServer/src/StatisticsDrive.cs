/*
 * Holds one set of disk drive I/O counters taken from another IDiskDriveStatistics and exposes
 * them through both implemented interfaces. CalculatedDriveStatistics reads these counters to
 * derive rates, throughput and response times.
 */
using System;
using StorageTypeLibrary.Units;

namespace StorageExplorerServer
{
    internal class StatisticsDrive : StorageTypeLibrary.Type.IDiskDriveStatistics, StorageTypeLibrary.Type.IReadWriteStatistics
    {
        /// <summary>
        /// Copies the timestamps, operation counts, byte sizes and time totals from lastStats.
        /// RecoveredErrors, UnrecoveredErrors, RetriedIOs and Timeouts are not set here, so they
        /// start at zero.
        /// </summary>
        public StatisticsDrive(StorageTypeLibrary.Type.IDiskDriveStatistics lastStats)
        {
            this.AcquisitionTime = lastStats.AcquisitionTime;
            this.ObservationTime = lastStats.ObservationTime;
            this.BaseTime = lastStats.BaseTime;
            this.IdleTime = lastStats.IdleTime;
            this.OtherOperations = lastStats.OtherOperations;
            this.OtherTimeMax = lastStats.OtherTimeMax;
            this.OtherTimeTotal = lastStats.OtherTimeTotal;
            this.ReadBytes = lastStats.ReadBytes;
            this.ReadOperations = lastStats.ReadOperations;
            this.ReadTimeMax = lastStats.ReadTimeMax;
            this.ReadTimeTotal = lastStats.ReadTimeTotal;
            this.WriteBytes = lastStats.WriteBytes;
            this.WriteOperations = lastStats.WriteOperations;
            this.WriteTimeMax = lastStats.WriteTimeMax;
            this.WriteTimeTotal = lastStats.WriteTimeTotal;
            // The delta properties start out equal to the read and write operation totals of
            // lastStats, not as a difference between two samples.
            this.ReadOperationsDelta = lastStats.ReadOperations;
            this.WriteOperationsDelta = lastStats.WriteOperations;
        }


        public TimeSpan IdleTime { get; set; }
        public ulong RecoveredErrors { get; set; }
        public ulong UnrecoveredErrors { get; set; }
        public ulong RetriedIOs { get; set; }
        public ulong Timeouts { get; set; }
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
        /// Set only by the constructor within this class; nothing here changes them afterwards.
        /// </summary>
        public ulong ReadOperationsDelta { get; set; }
        public ulong WriteOperationsDelta { get; set; }
    }
}
