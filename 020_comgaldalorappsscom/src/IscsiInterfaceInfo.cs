/*
 * Wraps an IscsiInterface record with references to itself and its parent channel port, resolved
 * lazily through the object graph, plus a port number shown as "1" or "2". The port number is 0
 * until calculateChannelPortNumber runs, so getPortName returns "Unknown" before then.
 */
namespace com.galdalor.apps.scom
{
using System;
using System.Runtime.Serialization;

	[Serializable]
	public class IscsiInterfaceInfo : devmgr.versioned.symbol.IscsiInterface, com.galdalor.apps.scom.ManagementObjectVersion, com.galdalor.apps.scom.ComponentWithLocation
	{
		private int m_Port;

		private com.galdalor.apps.scom.ManagementObjectReference m_Ref;

		private com.galdalor.apps.scom.ManagementObjectReference m_ChannelPortRef;

		private com.galdalor.apps.scom.ChannelPortInfo m_ChannelPortInfo;

		private com.galdalor.apps.scom.LocationInfo m_LocationInfo;
		private const int ISCSI_PORT_NUMBER_1 = 1;
		private const int ISCSI_PORT_NUMBER_2 = 2;

		public IscsiInterfaceInfo(devmgr.versioned.symbol.IscsiInterface iscsiInterface) : base(iscsiInterface)
		{
			m_Port = 0;
			// The interface and channel-port tokens are wrapped now; the ChannelPortInfo object
			// itself is filled in by swizzleReferences.
			m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)getInterfaceRef()).getRefToken());
			m_ChannelPortRef = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)getChannelPortRef()).getRefToken());
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual ChannelPortInfo getChannelPortInfo()
		{
			return m_ChannelPortInfo;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		public override string toString()
		{
			return new java.lang.StringBuilder().append("IscsiInterfaceInfo | ").append(m_Ref).toString();
		}

		/// <summary>
		/// Only ports 1 and 2 get a name; any other value, including the initial 0, is traced and
		/// reported as "Unknown".
		/// </summary>
		public virtual string getPortName()
		{
			switch (m_Port)
			{
			case 1:
				return "1";
			case 2:
				return "2";
			default:
				if (devmgr.trace.Trace.isTracing(79))
				{
					devmgr.trace.Trace.println(79, new java.lang.StringBuilder().append("Could not determine port name for Iscsi Interface: ref = ").append(m_Ref).append("; port = ").append(m_Port).toString());
				}

				return "Unknown";
			}
		}

		/// <summary>
		/// Each part runs only while its field is null; a channel-port lookup that returns null
		/// leaves the field null, is traced, and is tried again on the next call.
		/// </summary>
		public virtual void swizzleReferences(com.galdalor.apps.scom.ObjectGraph objectGraph)
		{
			if (m_LocationInfo == null)
			{
				m_LocationInfo = new LocationInfo(getPhysicalLocation());
				m_LocationInfo.swizzleReferences(objectGraph);
			}

			if (m_ChannelPortInfo == null)
			{
				m_ChannelPortInfo = (ChannelPortInfo)objectGraph.resolveReference(m_ChannelPortRef);
				if (m_ChannelPortInfo != null)
				{
					m_ChannelPortInfo.swizzleReferences(objectGraph);
				}
				else if (devmgr.trace.Trace.isTracing(79))
				{
					devmgr.trace.Trace.println(79, new java.lang.StringBuilder().append("**** IscsiInterfaceInfo: ref ").append(devmgr.trace.Trace.bytesToString(m_Ref.getRawRef())).append(" contains bad ChannelPortRef ").append(devmgr.trace.Trace.bytesToString(m_ChannelPortRef.getRawRef())).toString());
				}
			}
		}

		/// <summary>
		/// Takes the channel of the first entry whose interface type value is 5 as the base and
		/// numbers this interface relative to it. Example: base channel 3 and this interface on
		/// channel 4 give port 4 - 3 + 1 = 2. With no such entry the base stays 0, so channel 1
		/// gives port 2.
		/// </summary>
		internal virtual void calculateChannelPortNumber(devmgr.versioned.symbol.IOInterfaceTypeData[] argIOInterfaceTypeData)
		{
			var num = 0;
			for (var index = 0; index < argIOInterfaceTypeData.Length; index += 1)
			{
				if (argIOInterfaceTypeData[index].getInterfaceType().getValue() == 5)
				{
					var iscsiData = argIOInterfaceTypeData[index].getIscsi();
					num = iscsiData.getChannel();
					break;
				}
			}

			m_Port = getChannel() - num + 1;
		}

		public virtual LocationInfo getLocationInfo()
		{
			return m_LocationInfo;
		}

		public virtual string getName()
		{
			return "ISCSI interface";
		}

		public virtual string getPositionName()
		{
			return JALUtil.getPositionName(this, "ISCSIINTERFACE_LOCATION", new string[0]);
		}

		/// <summary>
		/// Throws if called before swizzleReferences has created m_LocationInfo.
		/// </summary>
		public virtual ComponentWithLocation getParent()
		{
			return m_LocationInfo.getParentLocationComponent();
		}

		[IKVM.Attributes.HideFromJava]

		protected IscsiInterfaceInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
