/*
 * Wraps a PIT with a reference handle, its PIT group, the group's base volume and a list of view
 * entries, and turns raw codes into display text. The group link starts null and is filled by
 * swizzleReferences, which resolves the group through an ObjectGraph and registers this PIT with
 * it. Status, copy-type and rollback text all read that group, so resolution must happen first.
 * Identity and hashing use only the reference handle, while ordering uses the PIT sequence number.
 */
using devmgr;
using devmgr.trace;
using devmgr.versioned.symbol;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
using java.util.logging;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
namespace com.galdalor.apps.scom
{
	[Serializable]
	[Implements(new string[]
	{
		"com.galdalor.apps.scom.ManagementObjectVersion",
		"java.lang.Comparable"
	})]
	[Signature("Ldevmgr/versioned/symbol/PIT;Lcom/galdalor/apps/scom/ManagementObjectVersion;Ljava/lang/Comparable<Lcom/galdalor/apps/scom/PITInfo;>;")]
	public class PITInfo : PIT, ManagementObjectVersion, BasePITInfo, Comparable
	{
		private ManagementObjectReference m_Ref;

		private PITGroupInfo m_PITGroupInfo;

		private VolumeInfo m_BaseVolumeInfo;

		// Holds views attached through addPITViewInfo. The copy constructor shares this list
		// rather than copying it.
		[Signature("Ljava/util/ArrayList<Lcom/galdalor/apps/scom/PITViewInfo;>;")]
		private ArrayList m_PITViewInfos;

		public virtual PITGroupInfo getPITGroupInfo()
		{
			return this.m_PITGroupInfo;
		}

		[LineNumberTable((ushort)382)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long getPitTimestamp()
		{
			// Scaled by 1000 so the result can be passed directly to java.util.Date, which takes
			// milliseconds. ConsistencyGroupPITInfo compares these scaled values.
			return base.getPitTimestamp() * 1000L;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)369)]
		public virtual string getPitTimestampString()
		{
			// The text comes from Date.toString, so it follows the JVM's default time zone.
			Date date = new Date(this.getPitTimestamp());
			return date.toString();
		}

		public virtual VolumeInfo getBaseVolumeInfo()
		{
			return this.m_BaseVolumeInfo;
		}

		[LineNumberTable(new byte[]
		{
			160,
			169,
			223,
			4,
			139,
			182,
			134,
			182,
			134,
			182,
			166,
			198,
			139,
			182,
			134,
			182,
			134,
			182,
			166,
			198,
			139,
			182,
			134,
			182,
			134,
			182,
			166,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStatusString()
		{
			string result;
			// Codes 1, 2 and 3 give Optimal, Failed and Purged. A rollback suffix is added only
			// when this PIT is a rollback source and its group reports rollback value 2, 4 or 3,
			// and anything else gives "Not Available". The rollback branch needs the group that
			// swizzleReferences resolves.
			switch (this.getStatus().getValue())
			{
			case 1:
				if (this.getIsRollbackSource())
				{
					if (this.getPITGroupInfo().getRollbackStatus().getValue() == 2)
					{
						result = "Optimal - Rollback in Progress";
						return result;
					}
					if (this.getPITGroupInfo().getRollbackStatus().getValue() == 4)
					{
						result = "Optimal - Rollback Paused";
						return result;
					}
					if (this.getPITGroupInfo().getRollbackStatus().getValue() == 3)
					{
						result = "Optimal - Rollback Pending";
						return result;
					}
				}
				result = "Optimal";
				break;
			case 2:
				if (this.getIsRollbackSource())
				{
					if (this.getPITGroupInfo().getRollbackStatus().getValue() == 2)
					{
						result = "Failed - Rollback in Progress";
						return result;
					}
					if (this.getPITGroupInfo().getRollbackStatus().getValue() == 4)
					{
						result = "Failed - Rollback Paused";
						return result;
					}
					if (this.getPITGroupInfo().getRollbackStatus().getValue() == 3)
					{
						result = "Failed - Rollback Pending";
						return result;
					}
				}
				result = "Failed";
				break;
			case 3:
				if (this.getIsRollbackSource())
				{
					if (this.getPITGroupInfo().getRollbackStatus().getValue() == 2)
					{
						result = "Purged - Rollback in Progress";
						return result;
					}
					if (this.getPITGroupInfo().getRollbackStatus().getValue() == 4)
					{
						result = "Purged - Rollback Paused";
						return result;
					}
					if (this.getPITGroupInfo().getRollbackStatus().getValue() == 3)
					{
						result = "Purged - Rollback Pending";
						return result;
					}
				}
				result = "Purged";
				break;
			default:
				result = "Not Available";
				break;
			}
			return result;
		}

		[LineNumberTable((ushort)190)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual PITViewInfo[] getAssociatedPITViewInfos()
		{
			// Returns a new array on each call, so callers can't change the list through it,
			// though the view objects are shared.
			return (PITViewInfo[])this.m_PITViewInfos.toArray(new PITViewInfo[this.m_PITViewInfos.size()]);
		}

		[LineNumberTable((ushort)102)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isPitBasedVolumeCopy()
		{
			// Needs the group set by swizzleReferences, because the field is null before that.
			return this.m_PITGroupInfo.isPitBasedVolumeCopy();
		}

		[LineNumberTable(new byte[]
		{
			160,
			121,
			110
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compareTo(PITInfo otherObject)
		{
			// Only the sign of the sequence-number difference is kept. Example: 7 against 5 gives
			// 2, which becomes 1, and equal numbers give 0.
			long value = this.getPitSequenceNumber() - otherObject.getPitSequenceNumber();
			int result;
			if (value > 0L)
			{
				result = 1;
			}
			else
			{
				if (value >= 0L)
				{
					result = 0;
				}
				else
				{
					result = -1;
				}
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			18,
			233,
			47,
			103,
			103,
			103,
			235,
			79,
			118
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PITInfo(PIT pit) : base(pit)
		{
			// m_Ref is built from the PIT's reference token. The group and base volume stay null
			// until swizzleReferences runs.
			this.m_Ref = null;
			this.m_PITGroupInfo = null;
			this.m_BaseVolumeInfo = null;
			this.m_PITViewInfos = new ArrayList();
			this.m_Ref = new ManagementObjectReference(((SYMbolRef)pit.getPitRef()).getRefToken());
		}

		[LineNumberTable(new byte[]
		{
			32,
			233,
			33,
			103,
			103,
			103,
			235,
			93,
			108,
			108,
			108,
			108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PITInfo(PITInfo info) : base(info)
		{
			this.m_Ref = null;
			this.m_PITGroupInfo = null;
			this.m_BaseVolumeInfo = null;
			this.m_PITViewInfos = new ArrayList();
			// Shallow copy: the reference, group, base volume and the view list itself are shared
			// with info, so a view added through either instance appears in both.
			this.m_Ref = info.m_Ref;
			this.m_PITGroupInfo = info.m_PITGroupInfo;
			this.m_BaseVolumeInfo = info.m_BaseVolumeInfo;
			this.m_PITViewInfos = info.m_PITViewInfos;
		}

		[LineNumberTable(new byte[]
		{
			66,
			107,
			134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getVolumeCopyType()
		{
			string result;
			if (this.isPitBasedVolumeCopy())
			{
				result = "Reserved (Online Copy)";
			}
			else
			{
				result = "Standard";
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			90,
			171,
			113,
			139,
			161,
			114,
			139,
			108,
			113,
			113,
			209,
			255,
			48,
			70
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// The null guard makes a successful resolution happen once, so later calls do nothing
			// and this PIT is added to its group only once.
			if (this.m_PITGroupInfo == null)
			{
				ManagementObjectReference managementObjectReference = new ManagementObjectReference(((SYMbolRef)this.getPitGroupRef()).getRefToken());
				// A null group reference leaves the group unset and logs nothing.
				if (!managementObjectReference.isNull())
				{
					this.m_PITGroupInfo = (PITGroupInfo)objectGraph.resolveReference(managementObjectReference);
					if (this.m_PITGroupInfo != null)
					{
						// The group is swizzled first so that its ref and base volume are filled
						// before they are copied into this PIT.
						this.m_PITGroupInfo.swizzleReferences(objectGraph);
						this.setPitGroupRef(this.m_PITGroupInfo.getPitGroupRef());
						this.m_BaseVolumeInfo = this.m_PITGroupInfo.getBaseVolumeInfo();
						// Back-link so that the group knows its member PITs.
						this.m_PITGroupInfo.addPITInfo(this);
					}
					else
					{
						// A reference that resolves to nothing is logged as severe and leaves the
						// group null, so the guard above lets a later call try again.
						Trace.println(79, Level.SEVERE, "**** PITInfo: ref " + Trace.bytesToString(this.m_Ref.getRawRef()) + " contains bad PITGroupRef " + Trace.bytesToString(managementObjectReference.getRawRef()));
					}
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			127,
			109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addPITViewInfo(PITViewInfo pitViewInfo)
		{
			this.m_PITViewInfos.add(pitViewInfo);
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
			161,
			29,
			128,
			191,
			6,
			102,
			165,
			102,
			197,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getCreationMethodString()
		{
			// Code 1 maps to Manual, 2 to Scheduled, and any other value to Unknown.
			int value = this.getCreationMethod().getValue();
			string result;
			if (value != 1)
			{
				if (value != 2)
				{
					result = "Unknown";
				}
				else
				{
					result = "Scheduled";
				}
			}
			else
			{
				result = "Manual";
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			161,
			60,
			135,
			162,
			139,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals(object @object)
		{
			bool result;
			if (@object == this)
			{
				result = true;
			}
			else
			{
				if (!(@object is PITInfo))
				{
					result = false;
				}
				else
				{
					PITInfo pITInfo = (PITInfo)@object;
					// Equality depends only on the reference handle; sequence number, group and
					// views are not compared.
					result = pITInfo.m_Ref.equals(this.m_Ref);
				}
			}
			return result;
		}

		[LineNumberTable((ushort)454)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// Hashes only the reference, to match equals.
			return this.m_Ref.hashCode();
		}

		[LineNumberTable((ushort)49)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Bridge | Modifiers.Synthetic | Modifiers.Public)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compareTo(object x0)
		{
			// Non-generic entry point that casts its argument and uses sequence-number ordering.
			return this.compareTo((PITInfo)x0);
		}

		[HideFromJava]
		int IComparable.CompareTo(object b)
		{
			// Routes .NET comparisons to the same sequence-number ordering.
			return this.compareTo(b);
		}

		// Serialization constructor, which assigns none of this class's fields itself.
		[HideFromJava]
		protected PITInfo(SerializationInfo b, StreamingContext i) : base(b, i)
		{
		}
	}
}
