/*
 * Wraps a PIT group record, giving it an identity token, a decoded user label and links to its
 * base volume, repository concat volume and an optional consistency group. After construction,
 * swizzleReferences resolves those links through an ObjectGraph and registers this group with the
 * base volume and with any consistency group. addPITInfo and setScheduleInstanceInfo are filled in
 * by callers. Equality and hashing use the reference token, while sorting uses the comparable
 * label built in the constructor. Getters such as getTotalRepositoryCapacity and
 * getAssociatedEntityName-style lookups on the links need the references resolved first.
 */
#pragma warning disable 109, 1591

using System;
using IKVM.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace com.galdalor.apps.scom
{
	[Serializable]
	[Implements(new string[]{"com.galdalor.apps.scom.ManagementObjectVersion", "java.lang.Comparable"})]
	[Signature("Ldevmgr/versioned/symbol/PITGroup;Lcom/galdalor/apps/scom/ManagementObjectVersion;Ljava/lang/Comparable<Lcom/galdalor/apps/scom/PITGroupInfo;>;")]
	public class PITGroupInfo : global::devmgr.versioned.symbol.PITGroup, global::com.galdalor.apps.scom.ManagementObjectVersion, global::java.lang.Comparable
	{
		public virtual string getUserAssignedLabel()
		{
			return this.m_UserAssignedLabel;
		}

		public virtual global::com.galdalor.apps.scom.VolumeInfo getBaseVolumeInfo()
		{
			return this.m_BaseVolumeInfo;
		}

		// Maps the status value to display text: for example, 4 gives "Over Threshold", and any
		// value not listed gives "Not Available".
		public virtual string getStatusString()
		{
			switch (getStatus().getValue())
			{
			case 2:
				return "Full";
			case 3:
				return "Failed";
			case 1:
				return "Optimal";
			default:
				return "Not Available";
			case 4:
				return "Over Threshold";
			}
		}

		public virtual global::com.galdalor.apps.scom.ConcatVolumeInfo getConcatVolumeInfo()
		{
			return this.m_ConcatVolumeInfo;
		}

		// Returns a new array copied from the list, in the order addPITInfo was called. An empty
		// list gives a zero-length array.
		public virtual global::com.galdalor.apps.scom.PITInfo[] getAssociatedPITInfos()
		{
			return (global::com.galdalor.apps.scom.PITInfo[])(object[])this.m_PITInfos.toArray((object[])(new global::com.galdalor.apps.scom.PITInfo[this.m_PITInfos.size()]));
		}

		public virtual global::com.galdalor.apps.scom.ComparableUserLabel getComparableUserLabel()
		{
			return this.m_ComparableUserLabel;
		}

		public virtual bool isPitBasedVolumeCopy()
		{
			return this.m_isPitBasedVolumeCopy;
		}

		// Every field is reset before the record-derived values are set. m_PITInfos starts as an
		// empty list, so the getters never see it null.
		public PITGroupInfo(global::devmgr.versioned.symbol.PITGroup pitGroup) : base(pitGroup)
		{
			this.m_Ref = null;
			this.m_BaseVolumeInfo = null;
			this.m_ConcatVolumeInfo = null;
			this.m_ConsistencyGroupInfo = null;
			this.m_UserAssignedLabel = null;
			this.m_ComparableUserLabel = null;
			this.m_PITInfos = new global::java.util.ArrayList();
			this.m_ScheduleInstanceInfo = null;
			this.m_isPitBasedVolumeCopy = false;
			this.m_SecuredRepositoryVolumesExist = false;
			this.m_DAEnabledRepositoryVolumesExist = false;
			this.m_Ref = new global::com.galdalor.apps.scom.ManagementObjectReference(((global::devmgr.versioned.symbol.SYMbolRef)pitGroup.getPitGroupRef()).getRefToken());
			// The label is decoded once here. The comparable label built next is fixed from this
			// value, even if swizzleReferences later replaces m_UserAssignedLabel.
			this.m_UserAssignedLabel = global::devmgr.versioned.symbol.UnicodeTranslator.getString(getLabel().getValue());
			this.m_ComparableUserLabel = new global::com.galdalor.apps.scom.ComparableUserLabel(this.m_UserAssignedLabel);
		}

		// Orders groups by the constructor's label, while equals compares reference tokens. Two
		// groups can therefore sort as equal yet not be equal.
		public virtual int compareTo(global::com.galdalor.apps.scom.PITGroupInfo otherObject)
		{
			return this.m_ComparableUserLabel.compareTo(otherObject.getComparableUserLabel());
		}

		public virtual void swizzleReferences(global::com.galdalor.apps.scom.ObjectGraph objectGraph)
		{
			// A null base-volume token returns from the whole method, so the repository and
			// consistency-group links are also left unresolved on that call.
			if (this.m_BaseVolumeInfo == null)
			{
				global::com.galdalor.apps.scom.ManagementObjectReference reference = new global::com.galdalor.apps.scom.ManagementObjectReference(((global::devmgr.versioned.symbol.SYMbolRef)getBaseVolume()).getRefToken());
				if (reference.isNull())
				{
					return;
				}
				this.m_BaseVolumeInfo = (global::com.galdalor.apps.scom.VolumeInfo)objectGraph.resolveReference(reference);
				if (this.m_BaseVolumeInfo != null)
				{
					// The base volume resolves its own links first. The group is then added
					// through addPITGroupInfo or addCGPITGroupInfo, depending on whether the
					// record is flagged as a consistency-group member.
					this.m_BaseVolumeInfo.swizzleReferences(objectGraph);
					if (!getConsistencyGroup())
					{
						this.m_BaseVolumeInfo.addPITGroupInfo(this);
					}
					else
					{
						this.m_BaseVolumeInfo.addCGPITGroupInfo(this);
					}
				} else
				{
					TRACE_COMPONENT.println(global::java.util.logging.Level.SEVERE, new global::java.lang.StringBuilder().append("**** PITGroupInfo: ref ").append(global::devmgr.trace.Trace.bytesToString(this.m_Ref.getRawRef())).append(" contains bad BaseVolumeRef ").append(global::devmgr.trace.Trace.bytesToString(reference.getRawRef())).toString(), new object[0]);
				}
			}
			// Like the base-volume step, a null repository token ends the method before the
			// consistency-group step.
			if (this.m_ConcatVolumeInfo == null)
			{
				global::com.galdalor.apps.scom.ManagementObjectReference reference = new global::com.galdalor.apps.scom.ManagementObjectReference(((global::devmgr.versioned.symbol.SYMbolRef)getRepositoryVolume()).getRefToken());
				if (reference.isNull())
				{
					return;
				}
				this.m_ConcatVolumeInfo = (global::com.galdalor.apps.scom.ConcatVolumeInfo)objectGraph.resolveReference(reference);
				if (this.m_ConcatVolumeInfo != null)
				{
					// The concat volume is pointed back at this group. Unlike the base volume, it
					// is not swizzled here.
					this.m_ConcatVolumeInfo.setAssociatedObject(this);
					global::com.galdalor.apps.scom.VolumeInfo[] repositoryVolumeInfos = this.m_ConcatVolumeInfo.getRepositoryVolumeInfos();
					int count = repositoryVolumeInfos.Length;
					// Scans the repository volumes and raises each flag if at least one volume
					// matches. The flags are only ever set to true, never cleared. Because this
					// block runs only while the link is null, the scan happens once per successful
					// resolution.
					for (int i = 0; i < count; i++)
					{
						global::com.galdalor.apps.scom.VolumeInfo volumeInfo = repositoryVolumeInfos[i];
						if (volumeInfo.getVolumeGroupInfo().getSecurityType().getValue() == 3)
						{
							this.m_SecuredRepositoryVolumesExist = true;
						}
						if (volumeInfo.getProtectionType().getValue() > 0)
						{
							this.m_DAEnabledRepositoryVolumesExist = true;
						}
					}
				} else
				{
					TRACE_COMPONENT.println(global::java.util.logging.Level.SEVERE, new global::java.lang.StringBuilder().append("**** PITGroupInfo: ref ").append(global::devmgr.trace.Trace.bytesToString(this.m_Ref.getRawRef())).append(" contains bad repositoryVolumeRef ").append(global::devmgr.trace.Trace.bytesToString(reference.getRawRef())).toString(), new object[0]);
				}
			}
			// A consistency-group token is optional: a null token skips this step silently.
			if (this.m_ConsistencyGroupInfo == null)
			{
				global::com.galdalor.apps.scom.ManagementObjectReference reference = new global::com.galdalor.apps.scom.ManagementObjectReference(((global::devmgr.versioned.symbol.SYMbolRef)getConsistencyGroupRef()).getRefToken());
				if (!reference.isNull())
				{
					this.m_ConsistencyGroupInfo = (global::com.galdalor.apps.scom.PITConsistencyGroupInfo)objectGraph.resolveReference(reference);
					if (this.m_ConsistencyGroupInfo != null)
					{
						this.m_ConsistencyGroupInfo.swizzleReferences(objectGraph);
						this.m_ConsistencyGroupInfo.addPITGroupInfo(this);
						// Replaces the user label with "<group label>:<base volume label>". For
						// example, group "CG1" and base "Vol7" give "CG1:Vol7". This relies on the
						// base volume having been resolved above.
						this.m_UserAssignedLabel = new global::java.lang.StringBuilder().append(this.m_ConsistencyGroupInfo.getUserAssignedLabel()).append(":").append(getBaseVolumeInfo().getUserAssignedLabel()).toString();
					}
					else
					{
						TRACE_COMPONENT.println(global::java.util.logging.Level.SEVERE, new global::java.lang.StringBuilder().append("**** PITGroupInfo: ref ").append(global::devmgr.trace.Trace.bytesToString(this.m_Ref.getRawRef())).append(" contains bad consistencyGroupRef ").append(global::devmgr.trace.Trace.bytesToString(reference.getRawRef())).toString(), new object[0]);
					}
				}
			}
		}

		public virtual void addPITInfo(global::com.galdalor.apps.scom.PITInfo pitInfo)
		{
			this.m_PITInfos.add(pitInfo);
		}

		// Flattens the view arrays of each PIT, in PIT order, into one new array. No PITs gives an
		// empty array.
		public virtual global::com.galdalor.apps.scom.PITViewInfo[] getAssociatedPITViewInfos()
		{
			global::java.util.ArrayList pitViewInfos = new global::java.util.ArrayList();
			global::com.galdalor.apps.scom.PITInfo[] pitInfos = getAssociatedPITInfos();
			int count = pitInfos.Length;
			for (int i = 0; i < count; i++)
			{
				global::com.galdalor.apps.scom.PITInfo pitInfo = pitInfos[i];
				pitViewInfos.addAll((global::java.util.Collection)global::java.util.Arrays.asList((object[])pitInfo.getAssociatedPITViewInfos()));
			}
			return (global::com.galdalor.apps.scom.PITViewInfo[])(object[])pitViewInfos.toArray((object[])(new global::com.galdalor.apps.scom.PITViewInfo[pitViewInfos.size()]));
		}

		public virtual global::com.galdalor.apps.scom.PITConsistencyGroupInfo getConsistencyGroupInfo()
		{
			return this.m_ConsistencyGroupInfo;
		}

		public virtual global::com.galdalor.apps.scom.ManagementObjectReference getReference()
		{
			return this.m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		public virtual void setScheduleInstanceInfo(global::com.galdalor.apps.scom.ScheduleInstanceInfo scheduleInfo)
		{
			this.m_ScheduleInstanceInfo = scheduleInfo;
		}

		public virtual global::com.galdalor.apps.scom.ScheduleInstanceInfo getScheduleInstanceInfo()
		{
			return this.m_ScheduleInstanceInfo;
		}

		// Sealed so equality stays tied to the reference token. Two wrappers made from the same
		// token compare equal whatever their labels.
		public sealed override bool equals(object @object)
		{
			if (@object == this)
			{
				return true;
			}
			if (!(@object is global::com.galdalor.apps.scom.PITGroupInfo))
			{
				return false;
			}
			return ((global::com.galdalor.apps.scom.PITGroupInfo)@object).m_Ref.equals(this.m_Ref);
		}

		// Hashes the same token equals compares, keeping hashed collections consistent with
		// equals.
		public sealed override int hashCode()
		{
			return this.m_Ref.hashCode();
		}

		// Boxes the concat volume's aggregate capacity. getConcatVolumeInfo is null until
		// swizzleReferences resolves the repository link.
		public virtual global::java.lang.Long getTotalRepositoryCapacity()
		{
			return global::java.lang.Long.valueOf(getConcatVolumeInfo().getAggregateCapacity());
		}

		// True only when a schedule instance has been set through setScheduleInstanceInfo.
		public virtual bool hasValidSchedule()
		{
			int valid = 0;
			if (this.m_ScheduleInstanceInfo != null)
			{
				valid = 1;
			}
			return valid != 0;
		}

		// The text comes only from the flag set by setPitBasedVolumeCopy, which starts false.
		public virtual string getVolumeCopyType()
		{
			if (isPitBasedVolumeCopy())
			{
				return "Reserved (Online Copy)";
			}
			return "Standard";
		}

		public virtual void setPitBasedVolumeCopy(bool isPitBasedVolumeCopy)
		{
			int flag = isPitBasedVolumeCopy ? 1 : 0;
			this.m_isPitBasedVolumeCopy = flag != 0;
		}

		public virtual bool isSecuredRepositoryVolumesExist()
		{
			return this.m_SecuredRepositoryVolumesExist;
		}

		public virtual bool isDAEnabledRepositoryVolumesExist()
		{
			return this.m_DAEnabledRepositoryVolumesExist;
		}

		// Untyped Comparable bridge: it casts to PITGroupInfo and delegates to the typed
		// compareTo, so any other type fails at the cast.
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual int compareTo(object x0)
		{
			return this.compareTo((global::com.galdalor.apps.scom.PITGroupInfo)x0);
		}

		// Exposes the same ordering to .NET IComparable callers through the untyped bridge.
		[HideFromJava]
		int global::System.IComparable.CompareTo(object arg0)
		{
			return this.compareTo(arg0);
		}

		// Serialization constructor: it passes the stream to the base constructor and runs none of
		// the field setup done by the public constructor.
		[HideFromJava]
		protected PITGroupInfo(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		private static readonly global::devmgr.trace.TraceComponent TRACE_COMPONENT;

		private global::com.galdalor.apps.scom.ManagementObjectReference m_Ref;

		private global::com.galdalor.apps.scom.VolumeInfo m_BaseVolumeInfo;

		private global::com.galdalor.apps.scom.ConcatVolumeInfo m_ConcatVolumeInfo;

		private global::com.galdalor.apps.scom.PITConsistencyGroupInfo m_ConsistencyGroupInfo;

		private string m_UserAssignedLabel;

		private global::com.galdalor.apps.scom.ComparableUserLabel m_ComparableUserLabel;

		// PITs appended by addPITInfo, kept in insertion order. Duplicates are not checked.
		[Signature("Ljava/util/ArrayList<Lcom/galdalor/apps/scom/PITInfo;>;")]
		private global::java.util.ArrayList m_PITInfos;

		private global::com.galdalor.apps.scom.ScheduleInstanceInfo m_ScheduleInstanceInfo;

		private bool m_isPitBasedVolumeCopy;

		// Set during repository resolution when a repository volume's group has security type
		// value 3.
		private bool m_SecuredRepositoryVolumesExist;

		// Set during repository resolution when a repository volume's protection type value is
		// above 0.
		private bool m_DAEnabledRepositoryVolumesExist;


		// Looks up the shared trace component once for all instances. The swizzle error messages
		// are written through it.
		static PITGroupInfo()
		{
			global::com.galdalor.apps.scom.PITGroupInfo.TRACE_COMPONENT = global::devmgr.trace.Trace.getComponent(119);
		}
	}
}
