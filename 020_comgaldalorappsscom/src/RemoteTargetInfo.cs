/*
 * Wraps a remote target as an object-graph node, identified by its remote ref token, and exposes
 * its interface type as a plain int and its node name as a string. AsyncMirrorGroupInfo resolves
 * this node and reads getIoInterfaceType to name the connection type. This node holds no
 * references to other nodes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.galdalor.apps.scom;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
    [Serializable]
    public class RemoteTargetInfo : RemoteTarget, ManagementObjectVersion
    {
        private ManagementObjectReference m_Ref;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getIoInterfaceType()
        {
            // Unwraps the interface type from the base SCSI properties into an int;
            // AsyncMirrorGroupInfo maps 2 and 5 to names.
            return this.getSCSIInitiatorTargetBaseProperties().getIoInterfaceType().getValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RemoteTargetInfo(RemoteTarget remoteTarget)
            : base(remoteTarget)
        {
            this.m_Ref = new ManagementObjectReference(remoteTarget.getRemoteRef().getRefToken());
        }

        public virtual ManagementObjectReference getReference()
        {
            return this.m_Ref;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getNodeNameAsString()
        {
            // Formatting of the raw node name is delegated to JALUtil.
            return JALUtil.getNodeNameAsString(this.getNodeName());
        }

        public virtual bool isRoot()
        {
            return false;
        }

        /// <summary>
        /// Left empty because this node has no references to resolve.
        /// </summary>
        public virtual void swizzleReferences(ObjectGraph objectGraph)
        {
        }

        [Obsolete("Deserialization ctor for class: 'com.galdalor.apps.scom.RemoteTargetInfo'", false)]
        protected RemoteTargetInfo(SerializationInfo A_0, StreamingContext A_1)
            : base(A_0, A_1)
        {
        }
    }
}
