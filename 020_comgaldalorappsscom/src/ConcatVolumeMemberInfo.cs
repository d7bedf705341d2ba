/*
 * Wraps a concatenated-volume member record and links it, through reference tokens, to the volume
 * and concat-volume objects it names. The constructor stores only the member's own token.
 * swizzleReferences must then run against an ObjectGraph to fill the two links. Once they are
 * filled, the entity-name and associated-object calls forward to the resolved concat volume. Each
 * link is looked up only while it is still null, so a lookup that fails is logged and tried again
 * on a later call.
 */
#pragma warning disable 109, 1591

using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.galdalor.apps.scom
{
	[Implements(new string[]{"com.galdalor.apps.scom.ManagementObjectVersion"})]
	[Serializable]
	public class ConcatVolumeMemberInfo : global::devmgr.versioned.symbol.ConcatVolumeMember, global::com.galdalor.apps.scom.ManagementObjectVersion
	{
		// Identity token taken from getMemberRef in the constructor. getReference returns it and
		// the trace messages print it.
		private global::com.galdalor.apps.scom.ManagementObjectReference m_Ref;

		private global::com.galdalor.apps.scom.VolumeInfo m_MemberVolumeInfo;

		private global::com.galdalor.apps.scom.ConcatVolumeInfo m_ConcatVolumeInfo;

		public virtual global::com.galdalor.apps.scom.VolumeInfo getMemberVolumeInfo()
		{
			return this.m_MemberVolumeInfo;
		}

		public ConcatVolumeMemberInfo(global::devmgr.versioned.symbol.ConcatVolumeMember concatVolumeMember) : base(concatVolumeMember)
		{
			this.m_Ref = null;
			this.m_MemberVolumeInfo = null;
			this.m_ConcatVolumeInfo = null;
			// The member token, not the storage-volume or concat-volume token, becomes this
			// object's identity.
			this.m_Ref = new global::com.galdalor.apps.scom.ManagementObjectReference(((global::devmgr.versioned.symbol.SYMbolRef)concatVolumeMember.getMemberRef()).getRefToken());
		}

		public virtual global::com.galdalor.apps.scom.ManagementObjectReference getReference()
		{
			return this.m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		public virtual global::com.galdalor.apps.scom.ConcatVolumeInfo getConcatVolumeInfo()
		{
			return this.m_ConcatVolumeInfo;
		}

		public virtual void swizzleReferences(global::com.galdalor.apps.scom.ObjectGraph objectGraph)
		{
			// The null guard stops a second call from resolving the volume again or setting its
			// role again. A null storage-volume token leaves the field null and logs nothing.
			if (this.m_MemberVolumeInfo == null)
			{
				global::com.galdalor.apps.scom.ManagementObjectReference _ManagementObjectReference = new global::com.galdalor.apps.scom.ManagementObjectReference(((global::devmgr.versioned.symbol.SYMbolRef)getStorageVolumeRef()).getRefToken());
				if (!_ManagementObjectReference.isNull())
				{
					this.m_MemberVolumeInfo = (global::com.galdalor.apps.scom.VolumeInfo)objectGraph.resolveReference(_ManagementObjectReference);
					if (this.m_MemberVolumeInfo != null)
					{
						// The resolved volume resolves its own links before this member changes
						// its role.
						this.m_MemberVolumeInfo.swizzleReferences(objectGraph);
						this.m_MemberVolumeInfo.setVolumeRole(12);
					}
					else
					{
						global::devmgr.trace.Trace.println(79, global::java.util.logging.Level.SEVERE, new global::java.lang.StringBuilder().append("**** ConcatVolumeMemberInfo: ref ").append(global::devmgr.trace.Trace.bytesToString(this.m_Ref.getRawRef())).append(" contains bad StorageVolumeRef ").append(global::devmgr.trace.Trace.bytesToString(_ManagementObjectReference.getRawRef())).toString());
					}
				}
			}
			if (this.m_ConcatVolumeInfo == null)
			{
				// Same pattern as the volume link, but with the concat-volume token.
				global::com.galdalor.apps.scom.ManagementObjectReference _ManagementObjectReference = new global::com.galdalor.apps.scom.ManagementObjectReference(((global::devmgr.versioned.symbol.SYMbolRef)getConcatVolRef()).getRefToken());
				if (!_ManagementObjectReference.isNull())
				{
					this.m_ConcatVolumeInfo = (global::com.galdalor.apps.scom.ConcatVolumeInfo)objectGraph.resolveReference(_ManagementObjectReference);
					if (this.m_ConcatVolumeInfo != null)
					{
						this.m_ConcatVolumeInfo.swizzleReferences(objectGraph);
						// Copies the resolved object's concat-volume ref over this record's own,
						// then registers this member in the concat volume's member list.
						setConcatVolRef(this.m_ConcatVolumeInfo.getConcatVolRef());
						this.m_ConcatVolumeInfo.addConcatVolumeMember(this);
					}
					else
					{
						global::devmgr.trace.Trace.println(79, global::java.util.logging.Level.SEVERE, new global::java.lang.StringBuilder().append("**** ConcatVolumeMemberInfo: ref ").append(global::devmgr.trace.Trace.bytesToString(this.m_Ref.getRawRef())).append(" contains bad ConcatVolumeRef ").append(global::devmgr.trace.Trace.bytesToString(_ManagementObjectReference.getRawRef())).toString());
					}
				}
			}
		}

		// Forwards to the resolved concat volume, so swizzleReferences must have set that link
		// first.
		public virtual string getAssociatedEntityName()
		{
			return this.m_ConcatVolumeInfo.getAssociatedEntityName();
		}

		public virtual object getAssociatedObject()
		{
			return this.m_ConcatVolumeInfo.getAssociatedObject();
		}

		// Serialization constructor: it passes the stream to the base constructor and sets none of
		// this class's three links.
		[HideFromJava]
		protected ConcatVolumeMemberInfo(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
