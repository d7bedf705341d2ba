/*
 * Represents an unallocated region of a volume group. The constructor stores the region's raw
 * capacity and a reference to its volume group. The owning pool is found among the storage
 * system's volume groups on first read and then cached.
 */
using System;
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;

namespace ManagedSYMbol.Types
{
    public class SYMbolFreeExtent : SYMbolStorageObject  {
        private IStoragePool _ParentVolGrp = null;
        private SYMbolReference m_ParentVolRef;

        private Size _RawCapacity = null;

        public SYMbolFreeExtent(global::devmgr.versioned.symbol.FreeExtent freeExt, SYMbolClient client)
            : base(client)
        {
            m_ParentVolRef = new SYMbolReference(freeExt.getVolumeGroupRef().getRefToken());
            // The raw capacity is cast to UInt64 before being wrapped in a Size.
            this._RawCapacity = new Size (  (UInt64) freeExt.getRawCapacity() );
        }

        public IStoragePool ParentStoragePool {
            get {
                if (this._ParentVolGrp == null) {
                    // The search repeats on each read while the result is still null.
                    _ParentVolGrp = this.findParent<IStoragePool>(m_ParentVolRef, this.StorageSystem.VolumeGroups);
                }
                return _ParentVolGrp;
            }
        }

        public Size Capacity {
            get { return _RawCapacity ; }
        }
    }
}
