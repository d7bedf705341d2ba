/*
 * Wraps a UPS record as a located management object with a fixed name and with status and slot
 * strings. The constructor stores the UPS ref; swizzleReferences builds and resolves LocationInfo
 * once, and getPhysicalLocationString and getParent need that done first.
 */
using System;

namespace com.galdalor.apps.scom
{
	using PhysicalLocation = devmgr.versioned.symbol.PhysicalLocation;
	using SYMbolRef = devmgr.versioned.symbol.SYMbolRef;
	using Ups = devmgr.versioned.symbol.Ups;
	using StringBuilder = java.lang.StringBuilder;

	using SerializationInfo = System.Runtime.Serialization.SerializationInfo;
	using StreamingContext = System.Runtime.Serialization.StreamingContext;
	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using HideFromJavaAttribute = IKVM.Attributes.HideFromJavaAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;

	[Serializable, ImplementsAttribute(new string[]{ "com.galdalor.apps.scom.ManagementObjectVersion", "com.galdalor.apps.scom.ComponentWithLocation" })]
	public class UpsInfo : Ups, ManagementObjectVersion, ComponentWithLocation
	{
		// Null until the first swizzleReferences call.
		private LocationInfo m_LocationInfo;
		private ManagementObjectReference m_Ref;

		private const int LOCATION_LEFT = 1;

		private const int LOCATION_RIGHT = 2;

		[LineNumberTable(227), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPositionName()
		{
			// The UPS_LOCATION key is looked up with no extra arguments.
			return JALUtil.getPositionName(this, "UPS_LOCATION", new string[0]);
		}

		[LineNumberTable(new byte[]{112, 191, 6, 166, 198}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStatusString()
		{
			// Status 1 is "Standby", 2 is "In use (lost power)", and any other value is "Not
			// Available" without any trace output.
			switch (getStatus().getValue())
			{
			case 1:
			{
				return "Standby";
			}

			case 2:
			{
				return "In use (lost power)";
			}

			default:
			{
				return "Not Available";
			}

			}
		}

		public virtual LocationInfo getLocationInfo()
		{
			return m_LocationInfo;
		}

		[LineNumberTable(new byte[]{10, 233, 50, 231, 79, 118}), MethodImpl(MethodImplOptions.NoInlining)]
		public UpsInfo(Ups ups) : base(ups)
		{
			m_LocationInfo = null;
			m_Ref = new ManagementObjectReference(((SYMbolRef)ups.getUpsRef()).getRefToken());
		}

		[LineNumberTable(76), MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new StringBuilder().append("UpsInfo | ").append(m_Ref).toString();
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		[LineNumberTable(new byte[]{92, 203, 113, 140}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// LocationInfo is created from the base physical location and resolved only on the
			// first call.
			if (m_LocationInfo == null)
			{
				m_LocationInfo = new LocationInfo(getPhysicalLocation());
				m_LocationInfo.swizzleReferences(objectGraph);
			}
		}

		[LineNumberTable(new byte[]{160, 73, 191, 6, 166, 166}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPhysicalLocationString()
		{
			// Unlike SupportCRUInfo, an unknown slot yields "Not Available" rather than an empty
			// string.
			switch (m_LocationInfo.getSlot())
			{
			case 1:
			{
				return "Power-fan canister (left)";
			}

			case 2:
			{
				return "Power-fan canister (right)";
			}

			default:
			{
				return "Not Available";
			}

			}
		}

		public virtual string getName()
		{
			return "UPS module";
		}

		[LineNumberTable(242), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ComponentWithLocation getParent()
		{
			// Reads the resolved location, so it requires a prior swizzleReferences call.
			return m_LocationInfo.getParentLocationComponent();
		}

		[HideFromJava]
		protected UpsInfo(SerializationInfo P_1, StreamingContext P_2) : base(P_1, P_2)
		{
		}
	}
}
