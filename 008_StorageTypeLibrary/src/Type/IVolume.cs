using System;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;

namespace StorageTypeLibrary.Type
{
    /// <summary>
    /// Volumes compare by WWN bytes through ==. ParentStoragePool and UserLabel may be null.
    /// </summary>
    public interface IVolume : IStorageObject, IReferencable
    {
        string Name { get; }
        /// <summary>
        /// A byte count. Size.ToString shows exactly 1 GB as 1,024.000 MB, because a unit applies
        /// only when the value exceeds it.
        /// </summary>
        Size Capacity { get; }

        /// <summary>
        /// Gets the RAID level of the volume.
        /// </summary>
        /// <value>The RAID level of the volume.</value>
        RAIDLevel RAIDLevel { get; }

        /// <summary>
        /// Getter for the LUN of the volume.
        /// </summary>
        int LUN { get; }

        /// <summary>
        /// Getter for the storage pool containing this volume. Null if none.
        /// </summary>
        IStoragePool ParentStoragePool { get; }

        /// <summary>
        /// Getter for the user label (reference id) for this volume. Null if none.
        /// </summary>
        String UserLabel { get; }

        /// <summary>
        /// Gets the World Wide Number (WWN) for the volume.
        /// </summary>
        /// <value>The WWN of the volume.</value>
        WWN WWN { get; }

        /// <summary>
        /// The statistics of this volume.
        /// </summary>
        IVolumeStatistics Statistics { get; }

        /// <summary>
        /// Performance statistics of the volume.
        /// </summary>
        IVolumePerformanceStatistics PerformanceStatistics { get; }

        /// <summary>
        /// Segment (striping) size of the volume.
        /// </summary>
        Size SegmentSize { get; }

        /// <summary>
        /// Gets whether the Write Cache is enabled.
        /// </summary>
        /// <value> If TRUE, Write Cache operations for this volume are enabled.</value>
        bool WriteCacheEnabled { get; }

        /// <summary>
        ///Used on time-based synchronization used instead of an actual cache flush.
        /// </summary>
        TimeSpan WriteCacheFlushTime { get; }

        /// <summary>
        /// Status can be optimal, degraded, unknown (dead volume), needs-attention, or repairing.
        /// </summary>
        IStatus Status { get; }

        /// <summary>
        /// Checks if read caching is enabled.
        /// </summary>
        bool ReadCacheEnabled { get; }

        /// <summary>
        /// Volume types are standard, snapshot, snapshot-plan, thin, or mirror.
        /// </summary>
        VolumeType VolumeType { get; }

    }
}
