/*
 * Presents an interconnect CRU record as a located management object with a reference, status
 * text, manufacture date text and a tray lookup. The constructor records the unit's reference
 * token. swizzleReferences builds the LocationInfo from the physical location once. getTray and
 * getParent read through that LocationInfo, so swizzleReferences must run before either is called.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using devmgr.versioned.symbol;
using java.lang;

namespace com.galdalor.apps.scom
{
	[Implements(new string[] { "com.galdalor.apps.scom.ManagementObjectVersion", "com.galdalor.apps.scom.ComponentWithLocation" })]
	[Serializable]
	public class InterconnectCRUInfo : InterconnectCRU, ManagementObjectVersion, ComponentWithLocation
	{
		public virtual LocationInfo getLocationInfo()
		{
			return this.m_LocationInfo;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(232)]
		public virtual string getPositionName()
		{
			// JALUtil builds the text from the interconnect CRU location key and an empty argument
			// array.
			return JALUtil.getPositionName(this, "INTERCONNECT_CRU_LOCATION", new string[0]);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			94,
			191,
			4,
			166,
			166,
			166
		})]
		public virtual string getStatusString()
		{
			// Only codes 1 to 3 have labels. Code 0 and every other value give "Not Available",
			// and unlike HostBoardInfo nothing is traced.
			int value = base.getStatus().getValue();
			string result;
			switch (value)
			{
			case 1:
				result = "Optimal ";
				break;
			case 2:
				result = "Failed ";
				break;
			case 3:
				result = "Removed ";
				break;
			default:
				result = "Not Available";
				break;
			}
			return result;
		}
		public virtual string getName()
		{
			return "Interconnect-battery canister";
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			9,
			233,
			50,
			231,
			79,
			118
		})]
		public InterconnectCRUInfo(InterconnectCRU interconnectCRU) : base(interconnectCRU)
		{
			this.m_LocationInfo = null;
			// Only the unit's own reference is kept. No parent reference is stored, so
			// swizzleReferences has nothing else to resolve.
			this.m_Ref = new ManagementObjectReference(((SYMbolRef)interconnectCRU.getInterconnectCRURef()).getRefToken());
		}
		[LineNumberTable(75)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new StringBuilder().append("InterconnectCRUInfo | ").append(this.m_Ref).toString();
		}
		public virtual ManagementObjectReference getReference()
		{
			return this.m_Ref;
		}
		public virtual bool isRoot()
		{
			return false;
		}
		[LineNumberTable(new byte[]
		{
			74,
			203,
			113,
			140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// The guard keeps the first LocationInfo when swizzling is repeated, instead of
			// rebuilding it.
			if (this.m_LocationInfo == null)
			{
				this.m_LocationInfo = new LocationInfo(base.getPhysicalLocation());
				this.m_LocationInfo.swizzleReferences(objectGraph);
			}
		}
		[LineNumberTable(172)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getManufacturerDateString()
		{
			// JALUtil.getDateString formats the manufacturer date.
			return JALUtil.getDateString(base.getManufacturerDate());
		}
		[LineNumberTable(186)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TrayInfo getTray()
		{
			// The tray comes from the swizzled location, and m_LocationInfo is null before
			// swizzleReferences runs.
			return this.m_LocationInfo.getTrayInfo();
		}
		[LineNumberTable(247)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ComponentWithLocation getParent()
		{
			return this.m_LocationInfo.getParentLocationComponent();
		}
		// Deserialization constructor that only forwards to the base.
		[HideFromJava]
		protected InterconnectCRUInfo(SerializationInfo b, StreamingContext i) : base(b, i)
		{
		}
		private LocationInfo m_LocationInfo;
		private ManagementObjectReference m_Ref;
	}
}
