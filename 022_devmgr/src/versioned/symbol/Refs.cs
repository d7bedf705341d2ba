/*
 * Defines SYMbolRef, a holder for one byte-array token, and a set of typed subclasses that add no
 * members, so every one of them carries only refToken. The subclass chosen fixes where a ref may
 * be assigned: four derive from AbstractVolRef instead of SYMbolRef directly.
 */
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // References to the array's objects: each is the array's opaque token for it.

    /// <summary>
    /// A reference to an object on the array: an opaque token.
    /// </summary>
    public class SYMbolRef : XDRStruct
    {
        /// <summary>
        /// Starts as a zero-length array, not null, so a new ref's token has Length 0 until set.
        /// </summary>
        private byte[] refToken = new byte[0];

        public SYMbolRef()
        {
        }

        /// <summary>
        /// The getter returns the stored array and the setter keeps the caller's array, so writing
        /// into either changes the token this ref holds.
        /// </summary>
        public virtual byte[] getRefToken() { return refToken; }
        public virtual void setRefToken(byte[] value) { refToken = value; }
    }

    // The typed references name what they point to; on the wire each is a SYMbolRef.
    public class AbstractVolRef : SYMbolRef { }
    public class AsyncMirrorGroupIncompleteMemberRef : SYMbolRef { }
    public class AsyncMirrorGroupMemberRef : SYMbolRef { }
    public class AsyncMirrorGroupRef : SYMbolRef { }
    public class ChannelPortRef : SYMbolRef { }
    public class ClusterRef : SYMbolRef { }
    public class ComponentRef : SYMbolRef { }
    public class ConcatVolumeMemberRef : SYMbolRef { }
    public class ConcatVolumeRef : SYMbolRef { }
    public class ConsistencyGroupRef : SYMbolRef { }
    public class ControllerRef : SYMbolRef { }
    public class DriveRef : SYMbolRef { }
    public class FeatureRef : SYMbolRef { }
    public class FlashCacheRef : SYMbolRef { }
    public class FreeExtentRef : SYMbolRef { }
    public class HostPortRef : SYMbolRef { }
    public class HostRef : SYMbolRef { }
    public class InterfaceRef : SYMbolRef { }
    public class LegacyVolRef : SYMbolRef { }
    public class LUNMappingRef : SYMbolRef { }
    public class MetadataVolRef : SYMbolRef { }
    public class MirrorProxyRef : SYMbolRef { }
    public class PITConsistencyGroupRef : SYMbolRef { }
    public class PITConsistencyGroupViewRef : SYMbolRef { }
    public class PITGroupRef : SYMbolRef { }
    public class PITRef : SYMbolRef { }
    /// <summary>
    /// Derives from AbstractVolRef, so a view's ref fits any AbstractVolRef field, such as
    /// PITGroup.baseVolume or PITView.baseVol, as do SnapshotRef, ThinVolumeRef and VolumeRef
    /// below.
    /// </summary>
    public class PITViewRef : AbstractVolRef { }
    public class RemoteVolRef : SYMbolRef { }
    public class SAPortGroupRef : SYMbolRef { }
    public class ScheduleRef : SYMbolRef { }
    public class ScsiNodeRef : SYMbolRef { }
    public class SnapshotRef : AbstractVolRef { }
    public class ThinVolumeRef : AbstractVolRef { }
    public class TrayRef : SYMbolRef { }
    public class VolumeCopyRef : SYMbolRef { }
    public class VolumeGroupRef : SYMbolRef { }
    public class VolumeRef : AbstractVolRef { }
}
