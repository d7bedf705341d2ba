/*
 * Wraps a mirror group member as a graph node and, in swizzleReferences, resolves up to four refs
 * through the ObjectGraph: the group, the local volume, the remote volume and the repository
 * volume. Each resolved object is cached for the getters. The local volume's role is set from the
 * group's local role, and the repository volume gets a back-link to this member. The group is
 * resolved first because the role decision reads it. Registration with the group comes last, so by
 * the time the group lists this member its volume links have already been resolved.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.galdalor.apps.scom;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
    [Serializable]
    public class AsyncMirrorGroupMemberInfo : AsyncMirrorGroupMember, ManagementObjectVersion
    {
        private ManagementObjectReference m_Ref;
        private AsyncMirrorGroupInfo m_AsyncMirrorGroupInfo;
        private VolumeInfo m_BaseVolumeInfo;
        private RemoteVolumeInfo m_RemoteVolumeInfo;
        private ConcatVolumeInfo m_RepositoryVolumeInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AsyncMirrorGroupMemberInfo(AsyncMirrorGroupMember asyncMirrorGroupMember)
            : base(asyncMirrorGroupMember)
        {
            // The identity comes from the member's own ref token, so members of the same group are
            // separate nodes.
            this.m_Ref = new ManagementObjectReference(asyncMirrorGroupMember.getMemberRef().getRefToken());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void swizzleReferences(ObjectGraph objectGraph)
        {
            // All four refs are read up front, and each null ref simply skips its resolution step.
            AsyncMirrorGroupRef mirrorGroup = this.getMirrorGroup();
            AbstractVolRef localVolume = this.getLocalVolume();
            RemoteVolRef remoteVolume = this.getRemoteVolume();
            ConcatVolumeRef repositoryVolume = this.getRepositoryVolume();
            if (mirrorGroup != null)
            {
                ManagementObjectReference reference = new ManagementObjectReference(mirrorGroup.getRefToken());
                this.m_AsyncMirrorGroupInfo = (AsyncMirrorGroupInfo)objectGraph.resolveReference(reference);
            }
            if (localVolume != null)
            {
                ManagementObjectReference reference2 = new ManagementObjectReference(localVolume.getRefToken());
                this.m_BaseVolumeInfo = (VolumeInfo)objectGraph.resolveReference(reference2);
                // The role is set only when the group resolved. A local role of 1 selects 14 and
                // any other value selects 15; for example, a local role of 2 gives 15.
                if (this.m_AsyncMirrorGroupInfo != null)
                {
                    if (this.m_AsyncMirrorGroupInfo.getLocalRole().getValue() == 1)
                    {
                        // set base volume role to Primary
                        this.m_BaseVolumeInfo.setVolumeRole(14);
                    }
                    else
                    {
                        // set base volume role to Secondary
                        this.m_BaseVolumeInfo.setVolumeRole(15);
                    }
                } 
            }
            if (remoteVolume != null)
            {
                ManagementObjectReference reference3 = new ManagementObjectReference(remoteVolume.getRefToken());
                this.m_RemoteVolumeInfo = (RemoteVolumeInfo)objectGraph.resolveReference(reference3);
            }
            if (repositoryVolume != null)
            {
                ManagementObjectReference reference4 = new ManagementObjectReference(repositoryVolume.getRefToken());
                this.m_RepositoryVolumeInfo = (ConcatVolumeInfo)objectGraph.resolveReference(reference4);
                // The repository volume points back to this member, so the volume side can find
                // its owner.
                this.m_RepositoryVolumeInfo.setAssociatedObject(this);
            }
            // Registration appends without a duplicate check, so repeating swizzleReferences adds
            // this member to the group again.
            if (this.m_AsyncMirrorGroupInfo != null)
            {
                this.m_AsyncMirrorGroupInfo.addAsynchMirrorGroupMemberInfo(this);
            }
        }

        public virtual VolumeInfo getBaseVolumeInfo()
        {
            return this.m_BaseVolumeInfo;
        }

        public virtual RemoteVolumeInfo getRemoteVolumeInfo()
        {
            return this.m_RemoteVolumeInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long getTotalRepositoryCapacity()
        {
            // Reads the aggregate capacity from the repository volume resolved in
            // swizzleReferences, so it needs that resolution to have happened first.
            return this.m_RepositoryVolumeInfo.getAggregateCapacity();
        }

        public virtual ConcatVolumeInfo getRepositoryInfo()
        {
            return this.m_RepositoryVolumeInfo;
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

        [Obsolete("Deserialization ctor for class: 'com.galdalor.apps.scom.AsyncMirrorGroupMemberInfo'", false)]
        protected AsyncMirrorGroupMemberInfo(SerializationInfo A_0, StreamingContext A_1)
            : base(A_0, A_1)
        {
        }
    }
}
