/*
 * Wraps an IbInterface record with object-graph references to itself and its parent channel port,
 * and resolves them lazily. Callers must run swizzleReferences before getChannelPortInfo,
 * getLocationInfo or getParent return anything useful, since those fields start out null.
 */
namespace com.galdalor.apps.scom
{
using System;
using System.Runtime.Serialization;

	[Serializable]
	public class IbInterfaceInfo : devmgr.versioned.symbol.IbInterface, com.galdalor.apps.scom.ManagementObjectVersion, com.galdalor.apps.scom.ComponentWithLocation
	{
		private com.galdalor.apps.scom.ChannelPortInfo m_ChannelPortInfo;

		private com.galdalor.apps.scom.ManagementObjectReference m_Ref;

		private com.galdalor.apps.scom.ManagementObjectReference m_ChannelPortRef;

		private com.galdalor.apps.scom.LocationInfo m_LocationInfo;

		/// <summary>
		/// Reference tokens are copied into ManagementObjectReference wrappers here; the actual
		/// ChannelPortInfo is looked up only later, in swizzleReferences.
		/// </summary>
		public IbInterfaceInfo(devmgr.versioned.symbol.IbInterface ibInterface) : base(ibInterface)
		{
			m_ChannelPortInfo = null;
			m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)getInterfaceRef()).getRefToken());
			m_ChannelPortRef = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)getChannelPortRef()).getRefToken());
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		public virtual ChannelPortInfo getChannelPortInfo()
		{
			return m_ChannelPortInfo;
		}

		/// <summary>
		/// Each part runs only while its field is still null, so repeated calls do no extra work
		/// once everything is resolved.
		/// </summary>
		public virtual void swizzleReferences(com.galdalor.apps.scom.ObjectGraph objectGraph)
		{
			if (m_LocationInfo == null)
			{
				m_LocationInfo = new LocationInfo(getPhysicalLocation());
				m_LocationInfo.swizzleReferences(objectGraph);
			}

			// A null channel-port reference is skipped entirely; a reference that fails to resolve
			// leaves the field null, is traced, and is tried again on the next call.
			if (m_ChannelPortInfo == null && !m_ChannelPortRef.isNull())
			{
				m_ChannelPortInfo = (ChannelPortInfo)objectGraph.resolveReference(m_ChannelPortRef);
				if (m_ChannelPortInfo != null)
				{
					m_ChannelPortInfo.swizzleReferences(objectGraph);
				}
				else if (devmgr.trace.Trace.isTracing(79))
				{
					devmgr.trace.Trace.println(79, new java.lang.StringBuilder().append("**** IbInterfaceInfo: ref ").append(devmgr.trace.Trace.bytesToString(m_Ref.getRawRef())).append(" contains bad parent ChannelPort Ref ").append(devmgr.trace.Trace.bytesToString(m_ChannelPortRef.getRawRef())).toString());
				}
			}
		}

		public override string toString()
		{
			return new java.lang.StringBuilder().append("Infiniband Interface on channel ").append(getChannel()).toString();
		}

		public virtual LocationInfo getLocationInfo()
		{
			return m_LocationInfo;
		}

		public virtual string getName()
		{
			return "InfiniBand interface";
		}

		public virtual string getPositionName()
		{
			return JALUtil.getPositionName(this, "IBINTERFACE_LOCATION", new string[0]);
		}

		/// <summary>
		/// Throws if called before swizzleReferences, because m_LocationInfo is created there.
		/// </summary>
		public virtual ComponentWithLocation getParent()
		{
			return m_LocationInfo.getParentLocationComponent();
		}

		[IKVM.Attributes.HideFromJava]

		protected IbInterfaceInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
