/*
 * Wraps a point-in-time consistency group record with identity, display text and links to its
 * member PIT groups and views. Identity comes from the group's reference token, which drives
 * equals and hashCode, while sorting uses a comparable form of the decoded user label. Callers
 * build up membership through addPITGroupInfo and addPITConsistencyGroupViewInfo after
 * construction. The status, member and PIT-image getters then derive their results from the
 * collected PIT groups, so they reflect only what has been added so far.
 */
using System;
using System.Runtime.Serialization;

using HideFromJava = IKVM.Attributes.HideFromJavaAttribute;
using Modifiers = IKVM.Attributes.ModifiersAttribute;
using Signature = IKVM.Attributes.SignatureAttribute;
namespace com.galdalor.apps.scom
{
	[IKVM.Attributes.Implements(new string[] { "com.galdalor.apps.scom.ManagementObjectVersion", "java.lang.Comparable" })]
	[IKVM.Attributes.Signature("Ldevmgr/versioned/symbol/PITConsistencyGroup;Lcom/galdalor/apps/scom/ManagementObjectVersion;Ljava/lang/Comparable<Lcom/galdalor/apps/scom/PITConsistencyGroupInfo;>;")]
	[Serializable]
	public class PITConsistencyGroupInfo : devmgr.versioned.symbol.PITConsistencyGroup, ManagementObjectVersion, java.lang.Comparable
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override bool equals(object @object)
		{
			if (@object == (object)this)
			{
				return true;
			}
			if (!(@object is PITConsistencyGroupInfo))
			{
				return false;
			}
			// Two wrappers are equal when their references are equal, whatever the other fields
			// hold, which matches hashCode below.
			return m_Ref.equals(((PITConsistencyGroupInfo)@object).m_Ref);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			return m_Ref.hashCode();
		}
		
		public virtual string getUserAssignedLabel()
		{
			return m_UserAssignedLabel;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getStatusString()
		{
			// Besides the per-group codes, getStatus returns -1 for an empty group and -2 for a
			// mixed one. Any other value maps to "Not Available".
			switch (getStatus())
			{
				case 2:
					return "Full";
				case 3:
					return "Failed";
				case 1:
					return "Optimal";
				case 4:
					return "Over Threshold";
				case 0:
					return "Unknown";
				case -2:
					return "Mixed";
				case -1:
					return "Empty";
				default:
					return "Not Available";
			}
		}
		
		public virtual ComparableUserLabel getComparableUserLabel()
		{
			return m_ComparableUserLabel;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(171)]
		public virtual PITGroupInfo[] getAssociatedConsistencyGroupPITGroupInfos()
		{
			// Returns a fresh array on each call, so callers can't change membership through it.
			return (PITGroupInfo[])m_CGPITGroups.toArray(new PITGroupInfo[m_CGPITGroups.size()]);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getStatus()
		{
			// Collapses member statuses into one value. Members at 1 and 1 give 1 (Optimal), 1 and
			// 3 give CG_MIXED_STATE (-2), and no members give CG_EMPTY_STATE (-1). The loop stops
			// at the first mismatch.
			PITGroupInfo[] groupInfos = getAssociatedConsistencyGroupPITGroupInfos();
			if (groupInfos.Length == 0)
			{
				return -1;
			}
			int status = groupInfos[0].getStatus().getValue();
			for (int i = 1; i < groupInfos.Length; i++)
			{
				if (groupInfos[i].getStatus().getValue() != status)
				{
					return -2;
				}
			}
			return status;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int compareTo(PITConsistencyGroupInfo otherObject)
		{
			// Ordering is by user label alone, independent of the reference used by equals.
			return m_ComparableUserLabel.compareTo(otherObject.getComparableUserLabel());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			27, 233, 43, 103, 103, 103, 103, 139, 235, 80,
			150, 118, 113
		})]
		public PITConsistencyGroupInfo(devmgr.versioned.symbol.PITConsistencyGroup pitConsistencyGroup)
			: base(pitConsistencyGroup)
		{
			// The reference is built from the group's cgRef token, and the label is decoded from
			// the base record's label value. The comparable label is derived from that decoded
			// string, so the label must be set first.
			m_Ref = null;
			m_UserAssignedLabel = null;
			m_ComparableUserLabel = null;
			m_ScheduleInstanceInfo = null;
			m_CGPITGroups = new java.util.ArrayList();
			m_PitCGViews = new java.util.ArrayList();
			m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)pitConsistencyGroup.getCgRef()).getRefToken());
			m_UserAssignedLabel = devmgr.versioned.symbol.UnicodeTranslator.getString(getLabel().getValue());
			m_ComparableUserLabel = new ComparableUserLabel(m_UserAssignedLabel);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addPITGroupInfo(PITGroupInfo pitGroupInfo)
		{
			m_CGPITGroups.add(pitGroupInfo);
			// Adding a group also sets its base volume's role to 13, so adding a member changes
			// that volume as a side effect.
			pitGroupInfo.getBaseVolumeInfo().setVolumeRole(13);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addPITConsistencyGroupViewInfo(PITConsistencyGroupViewInfo pitConsistencyGroupViewInfo)
		{
			m_PitCGViews.add(pitConsistencyGroupViewInfo);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual PITConsistencyGroupViewInfo[] getAssociatedConsistencyGroupViewInfos()
		{
			return (PITConsistencyGroupViewInfo[])m_PitCGViews.toArray(new PITConsistencyGroupViewInfo[m_PitCGViews.size()]);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual VolumeInfo[] getAssociatedConsistencyGroupMemberInfos()
		{
			// Collects one base volume per member PIT group, in insertion order. A volume reached
			// through two groups would appear twice.
			java.util.ArrayList memberInfos = new java.util.ArrayList();
			java.util.Iterator iterator = m_CGPITGroups.iterator();
			while (iterator.hasNext())
			{
				PITGroupInfo groupInfo = (PITGroupInfo)iterator.next();
				memberInfos.add(groupInfo.getBaseVolumeInfo());
			}
			return (VolumeInfo[])memberInfos.toArray(new VolumeInfo[memberInfos.size()]);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ConsistencyGroupPITInfo[] getAssociatedConsistencyGroupPITInfos()
		{
			int index = 0;
			PITGroupInfo[] groupInfos = getAssociatedConsistencyGroupPITGroupInfos();
			// Buckets PIT images from all member groups by sequence number, and each bucket
			// becomes one result. For example, if group A holds sequences 5 and 6 and group B
			// holds 5, the result has two entries: one with two PITs and one with one.
			java.util.HashMap pitsBySequence = new java.util.HashMap();
			foreach (PITGroupInfo groupInfo in groupInfos)
			{
				PITInfo[] associatedPITInfos = groupInfo.getAssociatedPITInfos();
				foreach (PITInfo pitInfo in associatedPITInfos)
				{
					if (!pitsBySequence.keySet().contains(java.lang.Long.valueOf(pitInfo.getPitSequenceNumber())))
					{
						pitsBySequence.put(java.lang.Long.valueOf(pitInfo.getPitSequenceNumber()), new java.util.ArrayList());
					}
					java.util.ArrayList pitList = (java.util.ArrayList)pitsBySequence.get(java.lang.Long.valueOf(pitInfo.getPitSequenceNumber()));
					pitList.add(pitInfo);
				}
			}
			// HashMap key order is unspecified, so the returned array is not sorted by sequence
			// number.
			ConsistencyGroupPITInfo[] result = new ConsistencyGroupPITInfo[pitsBySequence.size()];
			java.util.Iterator iterator = pitsBySequence.keySet().iterator();
			while (iterator.hasNext())
			{
				java.lang.Long sequenceNumber = (java.lang.Long)iterator.next();
				java.util.ArrayList pitList = (java.util.ArrayList)pitsBySequence.get(sequenceNumber);
				result[index] = new ConsistencyGroupPITInfo(this, (PITInfo[])pitList.toArray(new PITInfo[pitList.size()]));
				index++;
			}
			return result;
		}
		
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}
		
		public virtual bool isRoot()
		{
			return false;
		}
		
		public virtual void setScheduleInstanceInfo(ScheduleInstanceInfo scheduleInfo)
		{
			m_ScheduleInstanceInfo = scheduleInfo;
		}
		
		public virtual ScheduleInstanceInfo getScheduleInstanceInfo()
		{
			return m_ScheduleInstanceInfo;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 46, 191, 6, 134, 198
		})]
		public virtual string getRepoFullPolicyString()
		{
			// Policy values other than 1 and 2 show as "Unknown".
			switch (getRepFullPolicy().getValue())
			{
			case 1:
				return "Fail Base Volume Writes";
			case 2:
				return "Purge Snapshot Images";
			default:
				return "Unknown";
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getPiTImageAutoDeleteStatusString()
		{
			// Only a limit of exactly 0 reads as "Disabled". Any other value, negative included,
			// is "Enabled".
			if (getAutoDeleteLimit() == 0)
			{
				return "Disabled";
			}
			return "Enabled";
		}

		public virtual bool hasValidSchedule()
		{
			// True only once setScheduleInstanceInfo has been given a non-null value.
			return m_ScheduleInstanceInfo != null;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
		public virtual int compareTo(object x0)
		{
			// Casts and forwards to the typed compareTo. An argument of another type fails the
			// cast.
			return compareTo((PITConsistencyGroupInfo)x0);
		}

		[IKVM.Attributes.HideFromJava]
		int System.IComparable.CompareTo(object obj)
		{
			return compareTo(obj);
		}

		[IKVM.Attributes.HideFromJava]
		protected PITConsistencyGroupInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		
		private ManagementObjectReference m_Ref;
		
		private string m_UserAssignedLabel;
		
		private ComparableUserLabel m_ComparableUserLabel;
		
		private ScheduleInstanceInfo m_ScheduleInstanceInfo;
		
		// Member PIT groups in insertion order. Every status, member and PIT-image getter reads
		// from this list.
		[Signature("Ljava/util/ArrayList<Lcom/galdalor/apps/scom/PITGroupInfo;>;")]
		private java.util.ArrayList m_CGPITGroups;
		
		[Signature("Ljava/util/ArrayList<Lcom/galdalor/apps/scom/PITConsistencyGroupViewInfo;>;")]
		private java.util.ArrayList m_PitCGViews;
		
		// Returned by getStatus for a group with no members. The -2 below marks members whose
		// statuses differ.
		public const int CG_EMPTY_STATE = -1;
		
		public const int CG_MIXED_STATE = -2;
	}
}
