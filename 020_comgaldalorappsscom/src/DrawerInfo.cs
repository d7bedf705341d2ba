/*
 * Wraps a Drawer symbol object as a management object that knows its reference, physical location
 * and parent component. swizzleReferences must run before getParent or toString, because it builds
 * the LocationInfo from the physical location and resolves it against the object graph.
 * getReference builds its reference from the drawer ref token on first use and caches it. Drawers
 * sort by location position through compareTo, which the IComparable method also calls.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;
using java.util.logging;
using devmgr;
using devmgr.trace;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
	[Signature("Ldevmgr/versioned/symbol/Drawer;Lcom/galdalor/apps/scom/ManagementObjectVersion;Lcom/galdalor/apps/scom/ComponentWithLocation;Ljava/lang/Comparable<Lcom/galdalor/apps/scom/DrawerInfo;>;")]
	[Implements(new string[]
	{
		"com.galdalor.apps.scom.ManagementObjectVersion", 
		"com.galdalor.apps.scom.ComponentWithLocation", 
		"java.lang.Comparable"
	})]
	[Serializable]
	public class DrawerInfo : Drawer, ManagementObjectVersion, ComponentWithLocation, Comparable
	{
		// Null until getReference first runs, which builds it from the drawer ref token and keeps
		// it for later calls.
		private ManagementObjectReference m_Reference;

		// Null until swizzleReferences runs, so getParent and toString depend on that call
		// happening first.
		private LocationInfo m_LocationInfo;

		[HideFromJava]
		int IComparable.CompareTo(object obj)
		{
			return compareTo(obj);
		}

		[HideFromJava]
		protected DrawerInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public virtual LocationInfo getLocationInfo()
		{
			return m_LocationInfo;
		}

		[LineNumberTable(new byte[] { 160, 116, 191, 10, 166, 166, 166, 166, 230, 69, 159, 10 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStatusString()
		{
			// Maps the numeric status to a label; for example, 2 gives "Failed ". Values outside 0
			// to 4 are logged as a warning and reported as "Not Available".
			switch (getStatus().getValue())
			{
				case 0:
					return "Unknown";
				case 1:
					return "Optimal ";
				case 2:
					return "Failed ";
				case 3:
					return "Open";
				case 4:
					return "Removed ";
				default:
					Trace.println(0, Level.WARNING, "Encountered unexpected drawer status of : {0}", new object[] { Integer.valueOf(getStatus().getValue()) });
					return "Not Available";
			}
		}

		[LineNumberTable(new byte[] { 52, 139, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ManagementObjectReference getReference()
		{
			if (m_Reference == null)
			{
				m_Reference = new ManagementObjectReference(((SYMbolRef)getDrawerRef()).getRefToken());
			}
			return m_Reference;
		}

		public virtual string getName()
		{
			return "Drawer";
		}

		[LineNumberTable(214)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPositionName()
		{
			// The label comes from JALUtil using the "DRAWER_LOCATION" key and no extra arguments.
			return JALUtil.getPositionName((ComponentWithLocation)this, "DRAWER_LOCATION", new string[0]);
		}

		[LineNumberTable(197)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ComponentWithLocation getParent()
		{
			return m_LocationInfo.getParentLocationComponent();
		}

		[LineNumberTable(new byte[] { 15, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DrawerInfo(Drawer drawer)
			: base(drawer)
		{
		}

		[LineNumberTable(82)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Calls getParent twice, so it needs the location info that swizzleReferences builds.
			return new StringBuilder().append("DrawerInfo | ").append(getReference()).append(" [Name=")
				.append(getName())
				.append(" Position=")
				.append(getPositionName())
				.append(" Parent=")
				.append(getParent().getName())
				.append(" Parent Position=")
				.append(getParent().getPositionName())
				.append("]")
				.toString();
		}

		public virtual bool isRoot()
		{
			return false;
		}

		[LineNumberTable(new byte[] { 92, 203, 113, 140 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// The null guard turns repeated calls into no-ops, so the location is built and
			// resolved once.
			if (m_LocationInfo == null)
			{
				m_LocationInfo = new LocationInfo(getPhysicalLocation());
				m_LocationInfo.swizzleReferences(objectGraph);
			}
		}

		[LineNumberTable(274)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compareTo(DrawerInfo otherDrawer)
		{
			// Orders drawers by location position. Positions 3 and 1 give 2, so drawer 3 sorts
			// after drawer 1.
			return getPhysicalLocation().getLocationPosition() - otherDrawer.getPhysicalLocation().getLocationPosition();
		}

		[LineNumberTable(45)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compareTo(object obj)
		{
			return compareTo((DrawerInfo)obj);
		}
	}
}
