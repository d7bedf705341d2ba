/*
 * Groups the point-in-time images of one consistency group and derives a single group status,
 * display text, ordering and sequence number from them. The constructor copies the given PITInfo
 * array and sorts it by sequence number, so element 0 is the lowest-sequence member. compareTo and
 * getCGPiTSequenceNumber both read that first element. getStatus folds the members' status values
 * into one code, and getStatusString turns that code, plus any member's rollback state, into text.
 * Equality and hashing combine the consistency group object with the sorted member array.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.io;
using java.util;
using java.util.logging;
using java.lang;
using devmgr;
namespace com.galdalor.apps.scom
{
	[Implements(new string[]
	{
		"java.lang.Comparable"
	})]
	[Signature("Ljava/lang/Object;Ljava/lang/Comparable<Lcom/galdalor/apps/scom/ConsistencyGroupPITInfo;>;")]
	public class ConsistencyGroupPITInfo : java.lang.Object, Comparable
	{
		// The constructor's private, sorted copy of the members. The getter returns this array
		// itself, not a further copy.
		private PITInfo[] m_PiTInfos;

		private PITConsistencyGroupInfo m_ConsistencyGroup;

		// getStatus returns this when the members disagree, and getStatusString maps it to the
		// Mixed texts.
		public const int CG_PIT_MIXED_STATE = -1;

		public virtual PITInfo[] getAssociatedPITInfos()
		{
			return this.m_PiTInfos;
		}

		[LineNumberTable(new byte[]
		{
			74,
			103,
			142,
			136,
			138,
			147,
			226,
			60,
			230,
			73
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getStatus()
		{
			// Index 0 is read without a length check, so at least one member is required. A status
			// is returned only when every member reports the same value, and the first mismatch
			// ends the scan. Example: values 1,1,2 return -1 at index 2, while values 3,3 return
			// 3.
			PITInfo[] associatedPITInfos = this.getAssociatedPITInfos();
			int value = associatedPITInfos[0].getStatus().getValue();
			int num;
			if (associatedPITInfos.Length > 1)
			{
				for (num = 1; num < associatedPITInfos.Length; num = num + 1)
				{
					if (associatedPITInfos[num].getStatus().getValue() != value)
					{
						num = -1;
						return num;
					}
				}
			}
			num = value;
			return num;
		}

		[LineNumberTable(new byte[]
		{
			160,
			187,
			99,
			131,
			141,
			142,
			141,
			174,
			103,
			135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compareTo(ConsistencyGroupPITInfo otherCgPit)
		{
			// A side with no members keeps -1 in place of a timestamp.
			long value = -1L;
			long value2 = -1L;
			if (this.getAssociatedPITInfos().Length > 0)
			{
				// After the constructor's sort, element 0 is the lowest-sequence member. Its
				// getPitTimestamp value is the base timestamp scaled by 1000.
				value = this.getAssociatedPITInfos()[0].getPitTimestamp();
			}
			if (otherCgPit.getAssociatedPITInfos().Length > 0)
			{
				value2 = otherCgPit.getAssociatedPITInfos()[0].getPitTimestamp();
			}
			Timestamp ownTimestamp = new Timestamp(value);
			Timestamp timestamp = new Timestamp(value2);
			// The ordering is whatever Timestamp.compareTo gives for these two values.
			return ownTimestamp.compareTo(timestamp);
		}

		[LineNumberTable(new byte[]
		{
			14,
			104,
			115,
			107,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConsistencyGroupPITInfo(PITConsistencyGroupInfo pitCGInfo, PITInfo[] pitInfo)
		{
			// The copy keeps later changes to the caller's array from reordering or replacing
			// members, but the PITInfo objects themselves are shared.
			this.m_PiTInfos = (PITInfo[])Arrays.copyOf(pitInfo, pitInfo.Length);
			// Sorts with PITInfo.compareTo, which is ascending sequence number. The first-element
			// reads in compareTo and getCGPiTSequenceNumber depend on this order.
			Arrays.sort(this.m_PiTInfos);
			this.m_ConsistencyGroup = pitCGInfo;
		}

		[Obsolete, Deprecated(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual PITConsistencyGroupInfo getAsscosiatedConsistencyGroup()
		{
			return this.m_ConsistencyGroup;
		}

		public virtual PITConsistencyGroupInfo getAssociatedConsistencyGroup()
		{
			return this.m_ConsistencyGroup;
		}

		[LineNumberTable(new byte[]
		{
			99,
			223,
			7,
			151,
			139,
			182,
			134,
			182,
			134,
			182,
			230,
			47,
			230,
			85,
			198,
			151,
			139,
			182,
			134,
			182,
			134,
			182,
			230,
			47,
			230,
			85,
			166,
			151,
			139,
			182,
			134,
			182,
			134,
			182,
			230,
			47,
			230,
			85,
			166,
			151,
			139,
			182,
			134,
			182,
			134,
			182,
			230,
			47,
			230,
			85,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStatusString()
		{
			string result;
			// For each known status code, the first member marked as rollback source whose group
			// reports rollback value 2, 4 or 3 adds the matching suffix. A source with any other
			// value is passed over and the scan goes on. Example: status 2 with a source at
			// rollback value 4 gives "Failed - Rollback Paused". Any code other than 1, 2, 3 or -1
			// gives "Not Available".
			switch (this.getStatus())
			{
			case 1:
			{
				PITInfo[] associatedPITInfos = this.getAssociatedPITInfos();
				int num = associatedPITInfos.Length;
				for (int i = 0; i < num; i++)
				{
					PITInfo pITInfo = associatedPITInfos[i];
					// Only rollback sources are checked, and their PIT group must already be
					// resolved, because getPITGroupInfo is dereferenced.
					if (pITInfo.getIsRollbackSource())
					{
						if (pITInfo.getPITGroupInfo().getRollbackStatus().getValue() == 2)
						{
							result = "Optimal - Rollback in Progress";
							return result;
						}
						if (pITInfo.getPITGroupInfo().getRollbackStatus().getValue() == 4)
						{
							result = "Optimal - Rollback Paused";
							return result;
						}
						if (pITInfo.getPITGroupInfo().getRollbackStatus().getValue() == 3)
						{
							result = "Optimal - Rollback Pending";
							return result;
						}
					}
				}
				result = "Optimal";
				break;
			}
			case 2:
			{
				PITInfo[] associatedPITInfos = this.getAssociatedPITInfos();
				int num = associatedPITInfos.Length;
				for (int i = 0; i < num; i++)
				{
					PITInfo pITInfo = associatedPITInfos[i];
					if (pITInfo.getIsRollbackSource())
					{
						if (pITInfo.getPITGroupInfo().getRollbackStatus().getValue() == 2)
						{
							result = "Failed - Rollback in Progress";
							return result;
						}
						if (pITInfo.getPITGroupInfo().getRollbackStatus().getValue() == 4)
						{
							result = "Failed - Rollback Paused";
							return result;
						}
						if (pITInfo.getPITGroupInfo().getRollbackStatus().getValue() == 3)
						{
							result = "Failed - Rollback Pending";
							return result;
						}
					}
				}
				result = "Failed";
				break;
			}
			case 3:
			{
				PITInfo[] associatedPITInfos = this.getAssociatedPITInfos();
				int num = associatedPITInfos.Length;
				for (int i = 0; i < num; i++)
				{
					PITInfo pITInfo = associatedPITInfos[i];
					if (pITInfo.getIsRollbackSource())
					{
						if (pITInfo.getPITGroupInfo().getRollbackStatus().getValue() == 2)
						{
							result = "Purged - Rollback in Progress";
							return result;
						}
						if (pITInfo.getPITGroupInfo().getRollbackStatus().getValue() == 4)
						{
							result = "Purged - Rollback Paused";
							return result;
						}
						if (pITInfo.getPITGroupInfo().getRollbackStatus().getValue() == 3)
						{
							result = "Purged - Rollback Pending";
							return result;
						}
					}
				}
				result = "Purged";
				break;
			}
			// The same suffix rules apply when the members disagree on status.
			case CG_PIT_MIXED_STATE:
			{
				PITInfo[] associatedPITInfos = this.getAssociatedPITInfos();
				int num = associatedPITInfos.Length;
				for (int i = 0; i < num; i++)
				{
					PITInfo pITInfo = associatedPITInfos[i];
					if (pITInfo.getIsRollbackSource())
					{
						if (pITInfo.getPITGroupInfo().getRollbackStatus().getValue() == 2)
						{
							result = "Mixed - Rollback in Progress";
							return result;
						}
						if (pITInfo.getPITGroupInfo().getRollbackStatus().getValue() == 4)
						{
							result = "Mixed - Rollback Paused";
							return result;
						}
						if (pITInfo.getPITGroupInfo().getRollbackStatus().getValue() == 3)
						{
							result = "Mixed - Rollback Pending";
							return result;
						}
					}
				}
				result = "Mixed";
				break;
			}
			default:
				result = "Not Available";
				break;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160,
			152,
			135,
			162,
			139,
			194,
			103,
			150,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override bool equals(object @object)
		{
			bool result;
			// Two objects are equal only when their consistency groups are equal and their sorted
			// member arrays match element by element under PITInfo.equals. With distinct sequence
			// numbers, the same members given in a different input order still compare equal.
			if (@object == this)
			{
				result = true;
			}
			else
			{
				if (!(@object is ConsistencyGroupPITInfo))
				{
					result = false;
				}
				else
				{
					ConsistencyGroupPITInfo consistencyGroupPITInfo = (ConsistencyGroupPITInfo)@object;
					if (!this.m_ConsistencyGroup.equals(consistencyGroupPITInfo.m_ConsistencyGroup))
					{
						result = false;
					}
					else
					{
						result = Arrays.equals(this.m_PiTInfos, consistencyGroupPITInfo.m_PiTInfos);
					}
				}
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160,
			216,
			130,
			113,
			145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			int num = 0;
			// Uses the same two fields that equals compares, so equal objects hash alike. Example:
			// a group hash of 2 and an array hash of 5 give 31*2 + 29*5 = 207.
			num += 31 * this.m_ConsistencyGroup.hashCode();
			return num + 29 * Arrays.hashCode(this.m_PiTInfos);
		}

		[LineNumberTable(new byte[]
		{
			160,
			234,
			99,
			152,
			142
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getCGPiTSequenceNumber()
		{
			// Returns the lowest member sequence number, which is element 0 after sorting. A null
			// or empty array gives 0.
			long num = 0L;
			if (this.m_PiTInfos != null && this.m_PiTInfos.Length > 0)
			{
				num = this.m_PiTInfos[0].getPitSequenceNumber();
			}
			return num;
		}

		[LineNumberTable(43)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Bridge | Modifiers.Synthetic | Modifiers.Public)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compareTo(object x0)
		{
			// Non-generic Comparable entry point. An argument of any other type fails the cast.
			return this.compareTo((ConsistencyGroupPITInfo)x0);
		}

		[HideFromJava]
		int IComparable.CompareTo(object b)
		{
			// Lets .NET comparisons use the same timestamp ordering.
			return this.compareTo(b);
		}
	}
}
