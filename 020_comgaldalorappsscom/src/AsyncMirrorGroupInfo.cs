/*
 * Wraps a mirror group as an object-graph node and acts as the collection point for its members:
 * member and incomplete-member info objects add themselves through the two add methods during
 * their own swizzleReferences. The lists they go into are created in the public constructor. The
 * group's own swizzleReferences resolves the remote target, and getConnectionTypeString relies on
 * that having happened. The remaining methods turn the group's numeric sync, role, state and
 * interface values into display strings, and getStatusString combines several of them in a fixed
 * precedence.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.galdalor.apps.scom;
using devmgr.trace;
using devmgr.versioned.symbol;
using java.util.logging;

namespace com.galdalor.apps.scom
{
    [Serializable]
    public class AsyncMirrorGroupInfo : AsyncMirrorGroup, ManagementObjectVersion
    {
        /// <summary>
        /// Holds complete members in the order they registered; duplicates are kept, and
        /// getAssociatedMembers copies it out.
        /// </summary>
        private ArrayList m_MemeberInfos;
        private ArrayList m_IncompleteMemeberInfos;
        private ManagementObjectReference m_Ref;
        /// <summary>
        /// Decoded once at construction from the raw label through UnicodeTranslator, so later
        /// reads return this cached string.
        /// </summary>
        private String m_UserAssignedLabel;
        /// <summary>
        /// Null until swizzleReferences resolves it, and still null if that resolution fails.
        /// </summary>
        private RemoteTargetInfo m_RemoteTarget;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addAsynchMirrorGroupIncompleteMemberInfo(AsyncMirrorGroupIncompleteMemberInfo asyncMirrorGroupIncompleteMember)
        {
            this.m_IncompleteMemeberInfos.Add(asyncMirrorGroupIncompleteMember);
        }

        public virtual ManagementObjectReference getReference()
        {
            return this.m_Ref;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isSyncPaused()
        {
            bool flag = false;
            // True only when the sync activity value is exactly 3. getStatusString tests this
            // before the suspended values.
            if (this.getSyncActivity().getValue() == 3)
            {
                flag = true;
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool getSyncSuspended()
        {
            bool flag = false;
            // Either 5 or 4 counts as suspended; any other value, including 3, does not.
            if (this.getSyncActivity().getValue() == 5 || this.getSyncActivity().getValue() == 4)
            {
                flag = true;
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isRoleConflict()
        {
            bool flag = false;
            // A conflict means both sides report the same role, 1 and 1 or 2 and 2. For example,
            // local 1 with remote 2 gives false, and any other value such as 0 never conflicts.
            if ((this.getLocalRole().getValue() == 1 && this.getRemoteRole().getValue() == 1) || (this.getLocalRole().getValue() == 2 && this.getRemoteRole().getValue() == 2))
            {
                flag = true;
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AsyncMirrorGroupInfo(AsyncMirrorGroup asynchMirrorGroup)
            : base(asynchMirrorGroup)
        {
            this.m_MemeberInfos = new ArrayList();
            this.m_IncompleteMemeberInfos = new ArrayList();
            // The equality key comes from the group ref token, and equals compares only this
            // reference.
            this.m_Ref = new ManagementObjectReference(asynchMirrorGroup.getGroupRef().getRefToken());
            this.m_UserAssignedLabel = UnicodeTranslator.getString(this.getLabel().getValue());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual AsyncMirrorGroupMemberInfo[] getAssociatedMembers()
        {
            // Returns a new typed array each call, so changing the array does not change the
            // member list.
            return (AsyncMirrorGroupMemberInfo[])this.m_MemeberInfos.ToArray(typeof(AsyncMirrorGroupMemberInfo));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual AsyncMirrorGroupIncompleteMemberInfo[] getAssociatedIncompleteMembers()
        {
            return (AsyncMirrorGroupIncompleteMemberInfo[])this.m_IncompleteMemeberInfos.ToArray(typeof(AsyncMirrorGroupIncompleteMemberInfo));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addAsynchMirrorGroupMemberInfo(AsyncMirrorGroupMemberInfo asynchMirrorGroupMemeber)
        {
            this.m_MemeberInfos.Add(asynchMirrorGroupMemeber);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void swizzleReferences(ObjectGraph objectGraph)
        {
            // Resolution is attempted only while the target is null. A call after a success does
            // nothing, and a failed lookup is retried on the next call.
            if (this.m_RemoteTarget == null)
            {
                ManagementObjectReference reference = new ManagementObjectReference(this.getMirrorChannelRemoteTarget().getRefToken());
                this.m_RemoteTarget = (RemoteTargetInfo)objectGraph.resolveReference(reference);
                if (this.m_RemoteTarget == null)
                {
                    // On failure both raw refs are logged as byte strings and the target stays
                    // null, so getConnectionTypeString reports "Unknown".
                    Trace.getComponent(0).println(Level.WARNING, "**** AsyncMirrorGroupInfo: ref " + Trace.bytesToString(this.getReference().getRawRef()) + " contains bad getMirrorChannelRemoteTarget " + Trace.bytesToString(reference.getRawRef()), new object[0]);
                }
            }
        }

        public virtual string getUserAssignedLabel()
        {
            return this.m_UserAssignedLabel;
        }

        public virtual bool isRoot()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getStatusString()
        {
            // The checks run in precedence order: orphan, paused, suspended, role conflict, then
            // group state. For example, an orphan group whose sync value is 3 still reports
            // "Orphan", not "Paused".
            if (this.getOrphanGroup())
            {
                return "Orphan";
            }
            if (this.isSyncPaused())
            {
                return "Paused";
            }
            if (this.getSyncSuspended())
            {
                return "Suspended";
            }
            if (this.isRoleConflict())
            {
                return "Role Conflict";
            }
            // Group-state values outside 0–4 fall to the default and read as "Unknown", the same
            // as 0.
            switch (this.getGroupState().getValue())
            {
                case 3:
                    return "Degraded";
                case 4:
                    return "Failed";
                case 1:
                    return "Initial Sync";
                case 2:
                    return "Optimal";
                case 0:
                    return "Unknown";
                default:
                    return "Unknown";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getLocalRoleString()
        {
            // Value 1 maps to "Primary", 2 to "Secondary", and anything else to "Unknown";
            // getRemoteRoleString uses the same mapping for the remote side.
            int num = this.getLocalRole().getValue();
            if (num != 1)
            {
                if (num == 2)
                {
                    return "Secondary";
                }
            }
            else
            {
                return "Primary";
            }
            return "Unknown";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getRemoteRoleString()
        {
            int num = this.getRemoteRole().getValue();
            if (num != 1)
            {
                if (num == 2)
                {
                    return "Secondary";
                }
            }
            else
            {
                return "Primary";
            }
            return "Unknown";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getConnectionTypeString()
        {
            // Guards against a target that swizzleReferences has not resolved or failed to
            // resolve.
            if (this.m_RemoteTarget == null)
            {
                return "Unknown";
            }
            // Interface type 2 reads as "Fibre", 5 as "iSCSI", and any other value as "Unknown".
            int num = this.m_RemoteTarget.getIoInterfaceType();
            if (num != 2)
            {
                if (num == 5)
                {
                    return "iSCSI";
                }
            }
            else
            {
                return "Fibre";
            }
            return "Unknown";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override bool equals(object @object)
        {
            // The identity shortcut comes first. The type test then rejects null and other types,
            // and two distinct wrappers with equal group references compare equal.
            if (@object == this)
            {
                return true;
            }
            if (!(@object is AsyncMirrorGroupInfo))
            {
                return false;
            }
            return ((AsyncMirrorGroupInfo)@object).m_Ref.equals(this.m_Ref);
        }

        [Obsolete("Deserialization ctor for class: 'com.galdalor.apps.scom.AsyncMirrorGroupInfo'", false)]
        protected AsyncMirrorGroupInfo(SerializationInfo A_0, StreamingContext A_1)
            : base(A_0, A_1)
        {
        }
    }
}
