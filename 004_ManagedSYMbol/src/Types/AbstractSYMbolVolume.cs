using System;
using System.Linq;
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;

namespace ManagedSYMbol.Types
{
    /// <summary>
    /// What standard and thin volumes share: the volume facts each reads from its own SYMbol
    /// object, and the LUN and RAID level, which come from the array's mappings and pools.
    /// </summary>
    public abstract class AbstractSYMbolVolume : SYMbolStorageObject, ISYMbolVolume
    {
        protected AbstractSYMbolVolume(SYMbolClient client) : base(client)
        {
        }

        public abstract string GUID { get; }
        public abstract string Name { get; }
        public abstract Size Capacity { get; }
        public abstract string UserLabel { get; }
        public abstract WWN WWN { get; }
        public abstract IStoragePool ParentStoragePool { get; }
        public abstract IVolumeStatistics Statistics { get; }
        public abstract IVolumePerformanceStatistics PerformanceStatistics { get; }
        public abstract Size SegmentSize { get; }
        public abstract bool ReadCacheEnabled { get; }
        public abstract bool WriteCacheEnabled { get; }
        public abstract TimeSpan WriteCacheFlushTime { get; }
        public abstract IStatus Status { get; }
        public abstract VolumeType VolumeType { get; }
        public abstract ISYMbolVolumeStatus SYMbolStatus { get; }
        public abstract int VolumeHandle { get; }

        /// <summary>
        /// The LUN the volume is mapped to; -1 when it has no mapping.
        /// </summary>
        public virtual int LUN
        {
            get
            {
                var mapping = SYMbolStorageSystem.LUNMappings.FirstOrDefault(
                    lm => SYMbolUtility.RefToString(lm.VolumeReference.asBytes()) == GUID);
                return mapping == null ? -1 : mapping.LUN;
            }
        }

        /// <summary>
        /// The RAID level of the pool the volume lies in.
        /// </summary>
        public virtual RAIDLevel RAIDLevel
        {
            get
            {
                IStoragePool pool = ParentStoragePool;
                return pool == null ? new RAIDLevel(RAIDLevel.RAIDLevelType.RAID_UNKNOWN) : pool.RAIDLevel;
            }
        }
    }
}
