/*
 * Wraps a support CRU record as a located management object and turns its status, type, slot and
 * configured component types into display strings. The constructor records the ref and whether
 * every configured component entry is the same object as the first. swizzleReferences then builds
 * LocationInfo from the physical location and resolves it. getPhysicalLocationString,
 * getScriptToken and getParent dereference m_LocationInfo, so swizzleReferences must run first.
 * Name and position text come from JALUtil lookups that are given the tray type string.
 */
using System;

namespace com.galdalor.apps.scom
{
	using PhysicalLocation = devmgr.versioned.symbol.PhysicalLocation;
	using SupportCRU = devmgr.versioned.symbol.SupportCRU;
	using SYMbolRef = devmgr.versioned.symbol.SYMbolRef;
	using ComponentType = devmgr.versioned.symbol.ComponentType;
	using StringBuffer = java.lang.StringBuffer;
	using StringBuilder = java.lang.StringBuilder;
	using Trace = devmgr.trace.Trace;

	using SerializationInfo = System.Runtime.Serialization.SerializationInfo;
	using StreamingContext = System.Runtime.Serialization.StreamingContext;
	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using HideFromJavaAttribute = IKVM.Attributes.HideFromJavaAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;

	[Serializable, ImplementsAttribute(new string[]{ "com.galdalor.apps.scom.ManagementObjectVersion", "com.galdalor.apps.scom.ComponentWithLocation" })]
	public class SupportCRUInfo : SupportCRU, ManagementObjectVersion, ComponentWithLocation
	{
		// Null until the first swizzleReferences call; later calls keep the same instance.
		private LocationInfo m_LocationInfo;		

		// True when the configured component list is null, has one entry, or every entry is the
		// same object as entry 0.
		private bool m_ContainsOneComponentType;
		private ManagementObjectReference m_Ref;

		public const int LOCATION_LEFT_SUPPORT_CRU = 1;

		public const int LOCATION_RIGHT_SUPPORT_CRU = 2;

		public const int WRIGLEY_LOCATION_LEFT_SUPPORT_CRU = 3;

		public const int WRIGLEY_LOCATION_RIGHT_SUPPORT_CRU = 4;

		private const string FAN_KEY = "FAN";

		[LineNumberTable(395), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPositionName()
		{
			// The tray type string is the single argument passed with the SUPPORT_CRU_LOCATION
			// key.
			return JALUtil.getPositionName(this, "SUPPORT_CRU_LOCATION", new string[]{JALUtil.getTrayTypeAsString(this)});
		}

		[LineNumberTable(new byte[]{160, 83, 191, 10, 166, 166, 166, 166, 166, 159, 12}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStatusString()
		{
			// Values 0 to 4 map to fixed text; any other value is printed to trace channel 79
			// without an isTracing check and reported as "Not Available".
			switch (getStatus().getValue())
			{
			case 1:
			{
				return "Optimal ";
			}

			case 2:
			{
				return "Failed ";
			}

			case 3:
			{
				return "Removed ";
			}

			case 0:
			{
				return "Unknown";
			}

			case 4:
			{
				return "No AC power input";
			}

			default:
			{
				Trace.println(79, new StringBuilder().append("Unexpected Support CRU status : ").append(getStatus().getValue()).toString());
				return "Not Available";
			}
			}
		}

		[LineNumberTable(new byte[]{160, 159, 182, 187, 103, 134, 134, 184, 191, 6, 166, 166, 198, 230, 69, 191, 6, 166, 166}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPhysicalLocationString()
		{
			int i = m_LocationInfo.getTrayInfo().getType().getValue();
			// Tray types 9 and 15 skip the single-type branch and always get the power-fan
			// wording; e.g. tray type 9 in slot 2 yields "Power-fan canister (right)" whatever the
			// components are.
			if (m_ContainsOneComponentType && i != 9 && i != 15)
			{
				ComponentType[] configuredComponents = getConfiguredComponents();
				if (configuredComponents == null)
				{
					return "";
				}
				// Only a list whose first type value is 1 gets the fan-canister text; other
				// single-type lists, and slots other than 1 or 2, give an empty string.
				if (configuredComponents[0].getValue() == 1)
				{

					switch (getLocationInfo().getSlot())
					{
					case 1:
					{
						return "Fan canister (left)";
					}

					case 2:
					{
						return "Fan canister (right)";
					}

					default:
					{
						return "";
					}

					}
				} 
				else
				{
					return "";
				}
			}



			switch (getLocationInfo().getSlot())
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
				return "";
			}

			}
		}

		[LineNumberTable(new byte[]{160, 250, 167, 135, 191, 0, 205, 136, 137}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			string[] array = new string[2];
			ComponentType[] configuredComponents = getConfiguredComponents();
			// The second resource argument is "FAN" only for a single-type list of value 1,
			// otherwise "*"; the first is the tray type string.
			if (m_ContainsOneComponentType && configuredComponents != null && configuredComponents[0].getValue() == 1)
			{
				array[1] = FAN_KEY;
			}
			else
			{
				array[1] = "*";
			}
			array[0] = JALUtil.getTrayTypeAsString(this);
			return JALUtil.getResourceString(true, "SUPPORT_CRU_NAME", array);
		}

		public virtual LocationInfo getLocationInfo()
		{
			return m_LocationInfo;
		}

		[LineNumberTable(new byte[]{30, 233, 48, 135, 231, 80, 246, 70, 103, 144, 139, 103, 229, 59, 230, 72}), MethodImpl(MethodImplOptions.NoInlining)]
		public SupportCRUInfo(SupportCRU SupportCRU) : base(SupportCRU)
		{
			m_LocationInfo = null;
			m_ContainsOneComponentType = true;
			m_Ref = new ManagementObjectReference(((SYMbolRef)SupportCRU.getSupportCRURef()).getRefToken());
			ComponentType[] configuredComponents = getConfiguredComponents();
			// The scan starts at index 1 and stops at the first entry that is not the same object
			// as entry 0; the comparison is by reference, not by value.
			for (int i = 1; configuredComponents != null && i < configuredComponents.Length; i++)
			{
				if ((object)configuredComponents[0] != (object)configuredComponents[i])
				{
					m_ContainsOneComponentType = false;
					break;
				}
			}
		}

		[LineNumberTable(111), MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new StringBuilder().append("SupportCRUInfo | ").append(m_Ref).toString();
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		[LineNumberTable(new byte[]{127, 203, 113, 140}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// LocationInfo is built from the base record's physical location and resolved against
			// the same graph, only on the first call.
			if (m_LocationInfo == null)
			{
				m_LocationInfo = new LocationInfo(getPhysicalLocation());
				m_LocationInfo.swizzleReferences(objectGraph);
			}
		}

		[LineNumberTable(233), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getManufacturerDateString()
		{
			return JALUtil.getDateString(getManufacturerDate());
		}

		[Obsolete, LineNumberTable(new byte[]{160, 131, 150, 191, 6, 166, 166}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getScriptToken()
		{
			m_LocationInfo.getTrayInfo().getType().getValue();

			// Slots 1 and 2 give "left" and "right"; any other slot gives an empty string.
			switch (m_LocationInfo.getSlot())
			{
			case 1:
			{
				return "left";
			}

			case 2:
			{
				return "right";
			}

			default:
			{
				return "";
			}

			}
		}

		[LineNumberTable(new byte[]{160, 217, 191, 2, 166, 166, 166, 140, 191, 12}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getTypeString()
		{
			// Unlike getStatusString, the unexpected-value trace here is written only when channel
			// 79 is tracing.
			switch (getType().getValue())
			{
			case 2:
			{
				return "Battery";
			}

			case 1:
			{
				return "Power Fan";
			}

			case 0:
			{
				return "Unknown";
			}

			default:
			{
				if (Trace.isTracing(79))
				{
					Trace.println(79, new StringBuilder().append("Unexpected Support CRU type : ").append(getType().getValue()).toString());
				}
				return "Not Available";
			}

			}
		}

		[LineNumberTable(411), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ComponentWithLocation getParent()
		{
			// The parent comes from the resolved LocationInfo, so a NullReferenceException results
			// if swizzleReferences has not run.
			return m_LocationInfo.getParentLocationComponent();
		}

		[HideFromJava]
		protected SupportCRUInfo(SerializationInfo P_1, StreamingContext P_2) : base(P_1, P_2)
		{
		}
	}
}
