/*
 * Wraps an incomplete mirror-group member as a node in an object graph, identified by a reference
 * built from the member's own ref token. After every node exists, swizzleReferences turns the
 * stored group ref into the group's info object through the ObjectGraph. It then registers this
 * member with that group, which is how the group's list of incomplete members gets filled. Until
 * that call runs and the group resolves, getAsyncMirrorGroupInfo returns null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.galdalor.apps.scom;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
    [Serializable]
    public class AsyncMirrorGroupIncompleteMemberInfo : AsyncMirrorGroupIncompleteMember, ManagementObjectVersion
    {
        private ManagementObjectReference m_Ref;
        private AsyncMirrorGroupInfo m_AsyncMirrorGroupInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AsyncMirrorGroupIncompleteMemberInfo(AsyncMirrorGroupIncompleteMember asyncMirrorGroupIncompleteMember)
            : base(asyncMirrorGroupIncompleteMember)
        {
            // The identity comes from the member ref, not the group ref, so each incomplete member
            // is a separate node even when several share one group.
            this.m_Ref = new ManagementObjectReference(asyncMirrorGroupIncompleteMember.getMemberRef().getRefToken());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void swizzleReferences(ObjectGraph objectGraph)
        {
            AsyncMirrorGroupRef groupRef = this.getGroupRef();
            // With no group ref, resolution is skipped and the field keeps whatever it already
            // held.
            if (groupRef != null)
            {
                ManagementObjectReference reference = new ManagementObjectReference(groupRef.getRefToken());
                this.m_AsyncMirrorGroupInfo = (AsyncMirrorGroupInfo)objectGraph.resolveReference(reference);
            }
            // This is checked separately because resolveReference can yield null. Registration
            // appends without a duplicate check, so calling swizzleReferences twice lists this
            // member twice in the group.
            if (this.m_AsyncMirrorGroupInfo != null)
            {
                this.m_AsyncMirrorGroupInfo.addAsynchMirrorGroupIncompleteMemberInfo(this);
            }
        }

        public virtual ManagementObjectReference getReference()
        {
            return this.m_Ref;
        }

        public virtual bool isRoot()
        {
            return false;
        }

        public virtual AsyncMirrorGroupInfo getAsyncMirrorGroupInfo()
        {
            return this.m_AsyncMirrorGroupInfo;
        }

        [Obsolete("Deserialization ctor for class: 'com.galdalor.apps.scom.AsyncMirrorGroupIncompleteMemberInfo'", false)]
        protected AsyncMirrorGroupIncompleteMemberInfo(SerializationInfo A_0, StreamingContext A_1)
            : base(A_0, A_1)
        {
        }
    }
}
