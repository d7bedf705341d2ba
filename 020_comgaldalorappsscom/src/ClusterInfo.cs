/*
 * Represents a host group in the topology: it collects its host children and picks out the storage
 * array's LUN mappings that point at it. addChild fills a list during setup, and getChildren turns
 * that list into a cached array on first use. getMappings likewise caches the mappings whose
 * topology element is this very object, and hasVolumeMapping searches that cache. hasUTMMapping
 * instead scans all of the array's mappings and compares references.
 */
using System;
using System.Runtime.Serialization;
using com.galdalor.apps.scom;
using devmgr.trace;
using devmgr.versioned.symbol;
using IKVM.Attributes;
using java.lang;

namespace com
{
	namespace galdalor
	{
		namespace apps
		{
			namespace scom
			{
				[Serializable]
				[Implements(new string[] { "com.galdalor.apps.scom.TopologyElement", "com.galdalor.apps.scom.ManagementObjectVersion" })]
				public class ClusterInfo : global::devmgr.versioned.symbol.Cluster, global::com.galdalor.apps.scom.ManagementObjectVersion, global::com.galdalor.apps.scom.TopologyElement
				{
					// Array form of m_ChildList, built by the first getChildren call.
					private TopologyElement[] m_Children;

					private ManagementObjectReference m_Ref;

					private java.util.List m_ChildList;

					// Filled by the first getMappings call and reused afterwards, whatever
					// StorageArrayInfo is passed later.
					private LunMappingInfo[] m_Mappings;

					[LineNumberTable(new byte[] { 161, 1, 139, 191, 12 })]
					public virtual TopologyElement[] getChildren()
					{
						// The array is built only once, so hosts added by addChild after this
						// first call do not appear in it.
						if (m_Children == null)
						{
							object[] value = m_ChildList.toArray(new TopologyElement[m_ChildList.size()]);
							this.m_Children = (TopologyElement[])value;
						}
						return this.m_Children;
					}

					public virtual ManagementObjectReference getReference()
					{
						return this.m_Ref;
					}

					[LineNumberTable(new byte[]
					{
						126, 171, 139, 98, 138, 142, 228, 60, 230, 72,
						108, 130, 138, 142, 107, 228, 59, 230, 74
					})]
					public virtual LunMappingInfo[] getMappings(StorageArrayInfo saInfo)
					{
						LunMappingInfo[] value = saInfo.getLunMappingInfos();
						if (m_Mappings == null)
						{
							// The first pass counts matching mappings so the array can be sized
							// exactly, and the second copies them in the array's order. Example:
							// of five mappings, the second and fourth name this cluster, giving a
							// two-element array holding those two.
							int num = 0;
							int num2 = 0;
							while (true)
							{
								if (num2 < value.Length)
								{
									// Matches by object identity, not reference equality, so only
									// mappings whose element is this same instance count.
									if (value[num2].getTopologyElement() == this)
									{
										num++;
									}
									num2++;
									continue;
								}
								break;
							}
							LunMappingInfo[] array = new LunMappingInfo[num];
							this.m_Mappings = array;
							num = 0;
							num2 = 0;
							while (true)
							{
								if (num2 < value.Length)
								{
									if (value[num2].getTopologyElement() == this)
									{
										this.m_Mappings[num] = value[num2];
										num++;
									}
									num2++;
									continue;
								}
								break;
							}
						}
						return this.m_Mappings;
					}

					[LineNumberTable(117)]
					public virtual string getClusterLabel()
					{
						return UnicodeTranslator.getString(getLabel().getValue());
					}

					[LineNumberTable(new byte[] { 15, 233, 47, 231, 82, 118, 107 })]
					public ClusterInfo(Cluster cluster)
						: base(cluster)
					{
						// m_Children starts null, so the first getChildren call builds it from the
						// list. The list stays empty until addChild runs.
						m_Children = null;
						var reference = new ManagementObjectReference(cluster.getClusterRef().getRefToken());
						this.m_Ref = reference;
						m_ChildList = new java.util.ArrayList();
					}

					public virtual bool isRoot()
					{
						return false;
					}

					[LineNumberTable(138)]
					[Obsolete]
					public virtual TopologyElement getChild(StorageArrayInfo array, int childIndex)
					{
						// The StorageArrayInfo argument is not used. An index outside 0 to count-1
						// throws from the array access.
						return getChildren()[childIndex];
					}

					[LineNumberTable(156)]
					[Obsolete]
					public virtual int getChildCount(StorageArrayInfo array)
					{
						return getChildren().Length;
					}

					public virtual bool isLeaf()
					{
						return false;
					}

					[LineNumberTable(new byte[] { 160, 122, 139, 138, 205, 191, 11, 226, 55, 230, 77 })]
					public virtual bool hasUTMMapping(StorageArrayInfo saInfo)
					{
						// Like getMappings, this walks the array's mappings.
						LunMappingInfo[] value = saInfo.getLunMappingInfos();
						int num = 0;
						while (true)
						{
							if (num < value.Length)
							{
								// A mapping qualifies only when it has an access volume and its
								// topology element has the same reference as this cluster. An
								// equal reference on another instance therefore also counts.
								if (value[num].getAccessVolumeInfo() != null && value[num].getTopologyElement() != null && value[num].getTopologyElement().getReference().equals(getReference()))
								{
									break;
								}
								num++;
								continue;
							}
							// Reached only after every mapping was checked without a match; the
							// break above leads to true.
							return false;
						}
						return true;
					}

					[LineNumberTable(new byte[]
					{
						160, 153, 130, 136, 144, 191, 3, 148, 165, 116,
						165, 148, 165, 148, 229, 69, 140, byte.MaxValue, 9, 36,
						233, 100
					})]
					public virtual bool hasVolumeMapping(StorageArrayInfo saInfo, AbstractVolRef volume)
					{
						bool found = false;
						LunMappingInfo[] array = getMappings(saInfo);
						int num2 = 0;
						// Because found is part of the loop condition, the loop stops after the
						// first match.
						while (num2 < array.Length && !found)
						{
							switch (array[num2].getMappingType())
							{
								// The mapping type chooses which volume's reference is compared
								// with the given volume: 0 ghost, 1 plain volume, 2 access, 3
								// snapshot.
								case 0:
									found = array[num2].getGhostVolumeInfo().getReference().equals(volume);
									break;
								case 1:
									found = array[num2].getVolumeInfo().getReference().equals(volume);
									break;
								case 2:
									found = array[num2].getAccessVolumeInfo().getReference().equals(volume);
									break;
								case 3:
									found = array[num2].getSnapshotVolumeInfo().getReference().equals(volume);
									break;
								default:
									// An unrecognised type is logged when trace level 79 is on and
									// counts as no match.
									if (global::devmgr.trace.Trace.isTracing(79))
									{
										global::devmgr.trace.Trace.println(79, new StringBuilder().append("ClusterInfo.hasVolumeMapping does not recognize mapping type ").append(array[num2].getMappingType()).toString());
									}
									break;
							}
							num2++;
						}
						return found;
					}

					[LineNumberTable(324)]
					public override string toString()
					{
						return new StringBuilder().append("Host Group ").append(getClusterLabel()).toString();
					}

					// Nothing to resolve here; children arrive through addChild instead.
					public virtual void swizzleReferences(ObjectGraph objectGraph)
					{
					}

					public virtual int getType()
					{
						return 0;
					}

					[LineNumberTable(new byte[] { 161, 21, 109 })]
					internal virtual void addChild(HostInfo hostInfo)
					{
						// Visible only inside the assembly. Entries added here reach getChildren
						// only until its array is first built.
						m_ChildList.@add(hostInfo);
					}

					[HideFromJava]
					protected ClusterInfo(SerializationInfo info, StreamingContext cntxt)
						: base(info, cntxt)
					{
					}
				}
			}
		}
	}
}
