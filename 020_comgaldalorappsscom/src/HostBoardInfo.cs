/*
 * Wraps a host board record as a management object that can sit in an object graph and a physical
 * location tree. The constructor records the board's own reference and its parent controller's
 * reference as ManagementObjectReference values. swizzleReferences later resolves the controller
 * reference into a ControllerInfo through the ObjectGraph and builds a LocationInfo from the
 * board's physical location. getParent and getLocationInfo give useful results only after
 * swizzleReferences has run, because the location field starts null. getStatusString turns status
 * codes into display text.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using devmgr.trace;
using devmgr.versioned.symbol;
using java.lang;

namespace com.galdalor.apps.scom
{
	[Implements(new string[] { "com.galdalor.apps.scom.ManagementObjectVersion", "com.galdalor.apps.scom.ComponentWithLocation" })]
	[Serializable]
	public class HostBoardInfo : HostBoard, ManagementObjectVersion, ComponentWithLocation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			13,
			233,
			46,
			231,
			83,
			118,
			150
		})]
		public HostBoardInfo(HostBoard hostBoard) : base(hostBoard)
		{
			// Left null so that swizzleReferences can resolve the controller later from
			// m_ControllerRef.
			this.m_ParentControllerInfo = null;
			// The board's reference token, cast to SYMbolRef, becomes the identity that
			// getReference returns and toString shows.
			this.m_Ref = new ManagementObjectReference(((SYMbolRef)hostBoard.getHostBoardRef()).getRefToken());
			this.m_ControllerRef = new ManagementObjectReference(hostBoard.getParentController().getRefToken());
		}

		[LineNumberTable(288)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPositionName()
		{
			// JALUtil builds the text from the host board location key, with no extra format
			// arguments.
			return JALUtil.getPositionName(this, "HOSTBOARD_LOCATION", new string[0]);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			97,
			191,
			18,
			166,
			166,
			166,
			166,
			166,
			166,
			198,
			140,
			223,
			12
		})]
		public virtual string getStatusString()
		{
			// Codes 0 to 6 each have a fixed label. Any other code is traced and then shown the
			// same way as code 0.
			int value = base.getStatus().getValue();
			string result;
			switch (value)
			{
			case 0:
				result = "Not Available";
				break;
			case 1:
				result = "Optimal ";
				break;
			case 2:
				result = "Needs attention";
				break;
			case 3:
				result = "Not Present";
				break;
			case 4:
				result = "Degraded ";
				break;
			case 5:
				result = "Failed ";
				break;
			case 6:
				result = "Diagnostics in Progress";
				break;
			default:
				if (Trace.isTracing(79))
				{
					Trace.print(79, new StringBuilder().append("Unexpected host board status : ").append(base.getStatus().getValue()).toString());
				}
				result = "Not Available";
				break;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(83)]
		public override string toString()
		{
			return new StringBuilder().append("HostBoardInfo | ").append(this.m_Ref).toString();
		}

		[Obsolete]
		public virtual ControllerInfo getParentControllerInfo()
		{
			return this.m_ParentControllerInfo;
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
			105,
			171,
			240,
			69,
			119,
			139,
			241,
			70,
			140,
			255,
			22,
			74,
			140,
			236,
			71,
			203,
			113,
			140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// A resolved controller is kept, and later calls skip this block. If resolveReference
			// returns null, the field stays null, so a later call tries again. The resolved
			// controller is swizzled as well, so its own references are ready when it is reached
			// through this board.
			if (this.m_ParentControllerInfo == null)
			{
				if (!this.m_ControllerRef.isNull())
				{
					this.m_ParentControllerInfo = (ControllerInfo)objectGraph.resolveReference(this.m_ControllerRef);
					if (this.m_ParentControllerInfo != null)
					{
						this.m_ParentControllerInfo.swizzleReferences(objectGraph);
					}
					else if (Trace.isTracing(79))
					{
						Trace.println(79, new StringBuilder().append("**** HostBoardInfo contains bad controllerRef ").append(Trace.bytesToString(this.m_ControllerRef.getRawRef())).toString());
					}
				}
				else if (Trace.isTracing(79))
				{
					Trace.println(79, "**** HostBoardInfo  contains NULL controllerRef ");
				}
			}
			// The location is built only on the first call, from the board's physical location,
			// and is then swizzled against the same graph.
			if (this.m_LocationInfo == null)
			{
				this.m_LocationInfo = new LocationInfo(base.getPhysicalLocation());
				this.m_LocationInfo.swizzleReferences(objectGraph);
			}
		}
		public virtual LocationInfo getLocationInfo()
		{
			return this.m_LocationInfo;
		}
		public virtual string getName()
		{
			return "Host card";
		}
		[LineNumberTable(303)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ComponentWithLocation getParent()
		{
			// This dereferences m_LocationInfo, which stays null until swizzleReferences has built
			// it.
			return this.m_LocationInfo.getParentLocationComponent();
		}
		// Deserialization constructor. It only forwards to the base and sets none of this class's
		// fields.
		[HideFromJava]
		protected HostBoardInfo(SerializationInfo b, StreamingContext i) : base(b, i)
		{
		}
		private ControllerInfo m_ParentControllerInfo;
		private ManagementObjectReference m_Ref;

		private ManagementObjectReference m_ControllerRef;

		private LocationInfo m_LocationInfo;
	}
}
