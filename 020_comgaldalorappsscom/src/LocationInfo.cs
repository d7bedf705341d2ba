/*
 * Wraps a location record and, through swizzleReferences, resolves two links against an
 * ObjectGraph. One is the parent component, chosen by the kind of reference held in the location's
 * parent; the other is the tray the location names. The links and the tray reference are transient
 * fields, so they live only in memory and are filled lazily. AlarmInfo builds one of these per
 * alarm and reads the parent through getParentLocationComponent.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using devmgr.trace;
using devmgr.versioned.symbol;
using IKVM.Attributes;

namespace com.galdalor.apps.scom
{
	[Implements(new string[]
	{
		"com.galdalor.apps.scom.ManagementObjectVersion"
	})]
	[Serializable]
	public class LocationInfo : Location, ManagementObjectVersion
	{
		[System.NonSerialized]
		private TrayInfo m_TrayInfo;

		[System.NonSerialized]
		private ManagementObjectReference m_TrayRef;

		[System.NonSerialized]
		private ComponentWithLocation m_Parent;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			10,
			233,
			47,
			231,
			82,
			118
		})]
		public LocationInfo(Location location) : base(location)
		{
			this.m_TrayInfo = null;
			// The tray reference may be empty; swizzleReferences checks isNull before resolving
			// it.
			this.m_TrayRef = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)location.getTrayRef()).getRefToken());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			103,
			224,
			69,
			150,
			161,
			139,
			103,
			140,
			135,
			145,
			135,
			214,
			108,
			204,
			134,
			103,
			105,
			140,
			210,
			235,
			71,
			144,
			225,
			70,
			119,
			139,
			209,
			140,
			255,
			17,
			70,
			167
		})]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// Skips all work once both links are set. If only the parent is set, the tray lookup
			// is tried again.
			if (this.m_TrayInfo != null && this.m_Parent != null)
			{
				return;
			}
			if (this.m_Parent == null)
			{
				ObjectReference locationParent = this.getLocationParent();
				int value = locationParent.getRefType().getValue();
				byte[] array;
				// Reference type 1 holds a controller ref and type 2 a typed reference. Any other
				// type falls back to the plain symbol ref and is traced as deprecated.
				if (value == 1)
				{
					array = locationParent.getControllerRef().getRefToken();
				}
				else if (value == 2)
				{
					array = locationParent.getTypedReference().getSymbolRef().getRefToken();
				}
				else
				{
					array = locationParent.getSymbolRef().getRefToken();
					Trace.println(79, "LocationInfor#swizzleReferences - Location parent used a deprecated object type.");
				}
				if (array != null)
				{
					ManagementObjectReference objRef = new ManagementObjectReference(array);
					ManagementObjectVersion managementObjectVersion = objectGraph.resolveReference(objRef);
					// A resolved object that is not a ComponentWithLocation, or no object at all,
					// leaves the parent null, so a later call tries again.
					if (managementObjectVersion is ComponentWithLocation)
					{
						this.m_Parent = (ComponentWithLocation)managementObjectVersion;
					}
					else
					{
						Trace.println(0, "Location parent was not of type ComponentWithLocation.");
					}
				}
			}
			if (this.m_TrayRef == null || this.m_TrayRef.isNull())
			{
				return;
			}
			// The resolved tray is then asked to swizzle its own references, so one call also
			// resolves the tray's links.
			this.m_TrayInfo = (TrayInfo)objectGraph.resolveReference(this.m_TrayRef);
			if (this.m_TrayInfo != null)
			{
				this.m_TrayInfo.swizzleReferences(objectGraph);
			}
			else
			{
				if (Trace.isTracing(79))
				{
					Trace.println(79, new java.lang.StringBuilder().append("**** LocationInfo contains bad trayRef: ").append(Trace.bytesToString(this.m_TrayRef.getRawRef())).toString());
				}
				// Dropping the bad reference makes later calls return at the isNull check instead
				// of repeating the failed lookup.
				this.m_TrayRef = null;
			}
		}

		internal virtual ComponentWithLocation getParentLocationComponent()
		{
			return this.m_Parent;
		}

		public virtual TrayInfo getTrayInfo()
		{
			return this.m_TrayInfo;
		}

		internal virtual void setParentLocationComponent(ComponentWithLocation parent)
		{
			this.m_Parent = parent;
		}

		public override string toString()
		{
			return "LocationInfo";
		}

		[Obsolete]
		public virtual ManagementObjectReference getReference()
		{
			return null;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		[HideFromJava]
		protected LocationInfo(SerializationInfo arg_1, StreamingContext arg_2) : base(arg_1, arg_2)
		{
		}
	}
}
