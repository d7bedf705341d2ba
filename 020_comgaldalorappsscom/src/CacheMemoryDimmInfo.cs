/*
 * Presents a cache memory DIMM record as a management object with a reference token, a location
 * resolved on demand and status text. The constructor copies the record and takes the token from
 * its DIMM ref. swizzleReferences creates m_LocationInfo, which getParent and getLocationInfo
 * read, so it must run before them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using devmgr.trace;
using devmgr.versioned.symbol;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;


namespace com.galdalor.apps.scom
{
	[Implements(new string[] { "com.galdalor.apps.scom.ManagementObjectVersion", "com.galdalor.apps.scom.ComponentWithLocation" })]
	[Serializable]
	public class CacheMemoryDimmInfo : CacheMemoryDimm, ManagementObjectVersion, ComponentWithLocation
	{
		private ManagementObjectReference m_Ref;

		private LocationInfo m_LocationInfo;

		[LineNumberTable(new byte[]
		{
			6, 137, 118
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CacheMemoryDimmInfo(CacheMemoryDimm cacheMemoryDimm)
			: base(cacheMemoryDimm)
		{
			// The token comes from the DIMM ref of the copied record, cast to SYMbolRef to reach
			// getRefToken.
			m_Ref = new ManagementObjectReference(((SYMbolRef)getCacheMemoryDimmRef()).getRefToken());
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		[LineNumberTable(new byte[] { 61, 203, 113, 140 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// Guarded so the location is built and resolved once. Repeated swizzling leaves the
			// first LocationInfo in place.
			if (m_LocationInfo == null)
			{
				m_LocationInfo = new LocationInfo(getPhysicalLocation());

				m_LocationInfo.swizzleReferences(objectGraph);
			}
		}

		[LineNumberTable(new byte[]
		{
			83, 191, 4, 166, 230, 69, 230, 69, 140, 223,
			12
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStatusString()
		{
			// Only statuses 1 to 3 have labels. Status 0, or a value such as 4, traces the value
			// and returns "Not Available".
			switch (getStatus().getValue())
			{
				case 1:
				{
					return "Optimal ";
				}

				case 2:
				{
					return "Empty";
				}

				case 3:
				{
					return "Failed ";
				}

				default:
				{
					if (Trace.isTracing(79))
					{
						Trace.println(79, new StringBuilder().append("Encountered unexpected cache memory dimm status of : ").append(getStatus().getValue()).toString());
					}

					return "Not Available";
				}
			}
		}

		public virtual LocationInfo getLocationInfo()
		{
			return m_LocationInfo;
		}

		public virtual string getName()
		{
			return "Data Cache Module";
		}

		[LineNumberTable(208)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ComponentWithLocation getParent()
		{
			// Requires swizzleReferences to have run, because m_LocationInfo is null before that.
			return m_LocationInfo.getParentLocationComponent();
		}

		[LineNumberTable(225)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPositionName()
		{
			var stringArray = new string[0];
			var component = (ComponentWithLocation)this;

			// The empty key array means the position is resolved from the component and
			// CACHE_MEMORY_DIMM_LOCATION alone.
			return JALUtil.getPositionName(component, "CACHE_MEMORY_DIMM_LOCATION", stringArray);
		}

		[HideFromJava]
		protected CacheMemoryDimmInfo(SerializationInfo b, StreamingContext i)
			: base(b, i)
		{
		}
	}
}
