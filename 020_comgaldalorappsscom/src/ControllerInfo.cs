/*
 * Wraps a controller record as a management object that sorts by slot, names its slot A or B and
 * resolves its location on demand. The constructor takes the reference token from the controller
 * ref. swizzleReferences builds m_LocationInfo, which getControllerSlotName, compareTo and
 * getParent all read, so it must run first. The same slot comparison serves both the Java
 * compareTo and the .NET IComparable.CompareTo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using devmgr.trace;
using devmgr.versioned;
using devmgr.versioned.symbol;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;


namespace com.galdalor.apps.scom
{
	[Implements(new string[] { "com.galdalor.apps.scom.ManagementObjectVersion", "java.lang.Comparable", "com.galdalor.apps.scom.ComponentWithLocation", "com.galdalor.apps.scom.ChannelDiagnosticDeviceInterface" })]
	[Serializable]
	public class ControllerInfo : Controller, ManagementObjectVersion, ComponentWithLocation, ChannelDiagnosticDeviceInterface, Comparable
	{
		public const int SLOT_A = 1;

		public const int SLOT_B = 2;

		private LocationInfo m_LocationInfo;

		private ManagementObjectReference m_Ref;

		// Slot 1 gives "A" and slot 2 gives "B". Any other slot yields an empty string rather than
		// an error.
		public static string getControllerSlotName(int slot)
		{
			switch (slot)
			{
				case 1:
				{
					return "A";
				}

				case 2:
				{
					return "B";
				}

				default:
				{
					return "";
				}
			}
		}

		[LineNumberTable(111)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getControllerSlotName()
		{
			return getControllerSlotName(m_LocationInfo.getSlot());
		}

		[LineNumberTable(new byte[]
		{
			160, 74, 171, 113, 140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			if (m_LocationInfo == null)
			{
				m_LocationInfo = new LocationInfo(getPhysicalLocation());

				m_LocationInfo.swizzleReferences(objectGraph);
			}
		}

		public virtual LocationInfo getLocationInfo()
		{
			return m_LocationInfo;
		}

		[LineNumberTable(new byte[]
		{
			14, 233, 50, 231, 79, 118
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ControllerInfo(Controller controller)
			: base(controller)
		{
			m_LocationInfo = null;
			// The token is read from the ref of the controller passed in, cast to ControllerRef.
			m_Ref = new ManagementObjectReference(((ControllerRef)controller.getControllerRef()).getRefToken());
		}

		[LineNumberTable(81)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Produces "ControllerInfo | " followed by the reference and the physical location,
			// separated by " | ".
			return new StringBuilder().append("ControllerInfo | ").append((object)m_Ref).append(" | ").append((object)getPhysicalLocation()).toString();
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		[LineNumberTable(new byte[]
		{
			160, 97, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compareTo(object otherObject)
		{
			var controller = (ControllerInfo)otherObject;

			// Sorts ascending by slot: slot 1 minus slot 2 gives -1, so A precedes B. Both
			// controllers must be swizzled, and a non-ControllerInfo argument makes the cast
			// throw.
			return m_LocationInfo.getSlot() - controller.getLocationInfo().getSlot();
		}

		public virtual int getChannelDiagnosticDeviceType()
		{
			return 1;
		}

		public virtual string getName()
		{
			return "Controller";
		}

		[LineNumberTable(258)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPositionName()
		{
			var stringArray = new string[0];
			var component = (ComponentWithLocation)this;

			return JALUtil.getPositionName(component, "CONTROLLER_LOCATION", stringArray);
		}

		[LineNumberTable(new byte[] { 160, 159, 113, 142 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ComponentWithLocation getParent()
		{
			// Only a controller whose status value is 1 reports its parent. Any other status
			// returns null, so a walk up the location tree stops at this controller.
			if (getStatus().getValue() == 1)
			{
				return m_LocationInfo.getParentLocationComponent();
			}

			return null;
		}

		[HideFromJava]
		int IComparable.CompareTo(object b)
		{
			// Routes .NET sorting to the same slot comparison as compareTo.
			return compareTo(b);
		}

		[HideFromJava]
		protected ControllerInfo(SerializationInfo b, StreamingContext i)
			: base(b, i)
		{
		}
	}
}
