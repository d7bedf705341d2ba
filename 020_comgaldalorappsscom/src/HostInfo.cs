/*
 * Wraps a Host record so it can sit in a topology tree and be sorted, and gives it object
 * references, a comparable label, a child list and a per-host cache of LUN mappings. The
 * constructor turns the host and cluster tokens into ManagementObjectReference values.
 * swizzleReferences later resolves the cluster reference through an ObjectGraph and registers this
 * host as a child of that cluster. HostPortInfo and InitiatorInfo children come in through
 * addChild, and getChildren freezes them into an array on its first call. Equality uses the host
 * reference, while ordering uses the user label.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using devmgr.trace;
using devmgr.versioned.symbol;
using java.lang;
using java.util;
namespace com.galdalor.apps.scom
{
	[Implements(new string[] { "com.galdalor.apps.scom.TopologyElement", "com.galdalor.apps.scom.ManagementObjectVersion", "java.lang.Comparable" })]
	[Serializable]
	public class HostInfo : Host, ManagementObjectVersion, TopologyElement, java.lang.Comparable
	{
		[HideFromJava]
		int System.IComparable.CompareTo(object other)
		{
			// Lets .NET sorting use the Java-style compareTo; any argument that is not a HostInfo
			// fails the cast there.
			return this.compareTo(other);
		}
		[HideFromJava]
		protected HostInfo(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}
		[LineNumberTable(171)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getHostLabel()
		{
			// The label is held as encoded bytes and is converted to a string on every call.
			return UnicodeTranslator.getString(base.getLabel().getValue());
		}
		public virtual ComparableUserLabel getComparableUserLabel()
		{
			return this.m_ComparableUserLabel;
		}
		public virtual ManagementObjectReference getReference()
		{
			return this.m_Ref;
		}
		[LineNumberTable(new byte[]
		{
			14,
			233,
			48,
			231,
			81,
			118,
			118,
			113,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HostInfo(Host host):base(host)
		{
			// Left null so that the first getChildren call builds the array from m_ChildList.
			this.m_Children = null;
			this.m_Ref = new ManagementObjectReference(((SYMbolRef)host.getHostRef()).getRefToken());
			this.m_ClusterInfoRef = new ManagementObjectReference(((SYMbolRef)host.getClusterRef()).getRefToken());
			// Built after the base constructor because getHostLabel reads the label from the base
			// Host.
			this.m_ComparableUserLabel = new ComparableUserLabel(this.getHostLabel());
			this.m_ChildList = new ArrayList();
		}
		public virtual bool isRoot()
		{
			return false;
		}
		[LineNumberTable(138)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compareTo(object otherObject)
		{
			HostInfo hostInfo = (HostInfo)otherObject;
			// Order comes only from the labels, so two hosts with equal labels compare as 0 even
			// when equals, which uses m_Ref, returns false.
			return this.m_ComparableUserLabel.compareTo(hostInfo.getComparableUserLabel());
		}
		public virtual ClusterInfo getClusterInfo()
		{
			return this.m_ClusterInfo;
		}
		[LineNumberTable(new byte[]
		{
			160,
			76,
			98,
			139,
			235,
			69,
			138,
			142,
			228,
			60,
			230,
			72,
			108,
			162,
			138,
			142,
			107,
			228,
			59,
			230,
			74
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual LunMappingInfo[] getMappings(StorageArrayInfo saInfo)
		{
			// Counts first and fills second so the array has the exact size, e.g. 5 mappings with
			// 2 pointing at this host give a length-2 array. The match is by object identity. The
			// result is cached on the first call, so later calls return it whatever saInfo is
			// passed.
			int num = 0;
			LunMappingInfo[] array = saInfo.getLunMappingInfos();
			bool flag = this.m_Mappings == null;
			if (flag)
			{
				for (int i = 0; i < array.Length; i++)
				{
					bool flag2 = array[i].getTopologyElement() == this;
					if (flag2)
					{
						num++;
					}
				}
				this.m_Mappings = new LunMappingInfo[num];
				num = 0;
				for (int i = 0; i < array.Length; i++)
				{
					bool flag2 = array[i].getTopologyElement() == this;
					if (flag2)
					{
						this.m_Mappings[num] = array[i];
						num++;
					}
				}
			}
			return this.m_Mappings;
		}
		public virtual bool isLeaf()
		{
			return false;
		}
		[LineNumberTable(new byte[]
		{
			160,
			139,
			171,
			138,
			205,
			191,
			11,
			226,
			55,
			230,
			77
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasUTMMapping(StorageArrayInfo saInfo)
		{
			LunMappingInfo[] array = saInfo.getLunMappingInfos();
			for (int i = 0; i < array.Length; i++)
			{
				// Unlike getMappings, this matches by reference value rather than identity. A
				// mapping counts only when it has an access volume and a topology element.
				bool flag = array[i].getAccessVolumeInfo() != null && array[i].getTopologyElement() != null && array[i].getTopologyElement().getReference().equals(this.getReference());
				if (flag)
				{
					return true;
				}
			}
			return false;
		}
		[LineNumberTable(new byte[]
		{
			160,
			171,
			145,
			162,
			135,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object other)
		{
			// Null or non-HostInfo arguments give false, the same instance gives true, and
			// otherwise the two m_Ref values decide.
			bool flag = other == null || !(other is HostInfo);
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				bool flag2 = other == this;
				if (flag2)
				{
					result = true;
				}
				else
				{
					result = this.m_Ref.equals(((HostInfo)other).m_Ref);
				}
			}
			return result;
		}
		[LineNumberTable(new byte[]
		{
			160,
			217,
			144,
			193,
			171,
			119,
			139,
			108,
			241,
			70,
			140,
			255,
			48,
			71
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// A null cluster reference or an already resolved cluster skips the work, so the host
			// is added to its cluster's children only once.
			bool flag = this.m_ClusterInfoRef.isNull();
			if (!flag)
			{
				flag = (this.m_ClusterInfo == null);
				if (flag)
				{
					this.m_ClusterInfo = (ClusterInfo)objectGraph.resolveReference(this.m_ClusterInfoRef);
					flag = (this.m_ClusterInfo != null);
					if (flag)
					{
						// Resolves the cluster's own references before adding this host to it.
						this.m_ClusterInfo.swizzleReferences(objectGraph);
						this.m_ClusterInfo.addChild(this);
					}
					else
					{
						// When resolution fails, the cluster is only traced and stays null, so a
						// later call tries again.
						flag = Trace.isTracing(79);
						if (flag)
						{
							Trace.println(79, new StringBuilder().append("**** HostInfo: ref ").append(Trace.bytesToString(this.m_Ref.getRawRef())).append(" contains bad clusterRef ").append(Trace.bytesToString(this.m_ClusterInfoRef.getRawRef())).toString());
						}
					}
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(312)]
		public override string toString()
		{
			return new StringBuilder().append("Host ").append(this.getHostLabel()).toString();
		}
		public virtual int getType()
		{
			return 1;
		}
		[LineNumberTable(new byte[]
		{
			161,
			18,
			139,
			191,
			12
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TopologyElement[] getChildren()
		{
			bool flag = this.m_Children == null;
			if (flag)
			{
				// Later addChild calls do not show up in the cached array.
				this.m_Children = (TopologyElement[])this.m_ChildList.toArray(new TopologyElement[this.m_ChildList.size()]);
			}
			return this.m_Children;
		}
		[LineNumberTable(new byte[]
		{
			161,
			38,
			109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void addChild(HostPortInfo child)
		{
			this.m_ChildList.add(child);
		}
		[LineNumberTable(new byte[]
		{
			161,
			53,
			109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void addChild(InitiatorInfo child)
		{
			this.m_ChildList.add(child);
		}
		
		private TopologyElement[] m_Children;
		
		private ManagementObjectReference m_Ref;
		
		private ManagementObjectReference m_ClusterInfoRef;
		
		private ComparableUserLabel m_ComparableUserLabel;
		
		// Holds HostPortInfo and InitiatorInfo children until getChildren copies them.
		private List m_ChildList;
		
		private ClusterInfo m_ClusterInfo;
		
		// Filled by the first getMappings call and then reused.
		private LunMappingInfo[] m_Mappings;
	}
}
