/*
 * Orders VolumeInfo objects by volume group first. Within one group, disk pools are ordered by
 * user label and other groups by sector offset.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using java.lang;

namespace com.galdalor.apps.scom
{
	[Implements(new string[]
	{
		"java.util.Comparator"
	})]
	[Signature("Ljava/lang/Object;Ljava/util/Comparator<Lcom/galdalor/apps/scom/VolumeInfo;>;")]
	public class VolumeComparator : java.lang.Object, Comparator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(35)]
		public VolumeComparator()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			1,
			146,
			134,
			162,
			144,
			180,
			145,
			134,
			145,
			134
		})]
		public virtual int compare(VolumeInfo volume1, VolumeInfo volume2)
		{
			int num = volume1.getVolumeGroupInfo().compareTo(volume2.getVolumeGroupInfo());
			int result;
			if (num != 0)
			{
				result = num;
			}
			else
			{
				// The groups have already compared equal here, so checking only volume1's group
				// decides for both.
				if (volume1.getVolumeGroupInfo().isDiskPool())
				{
					result = volume1.getComparableUserLabel().compareTo(volume2.getComparableUserLabel());
				}
				else
				{
					long sectorOffset = volume1.getSectorOffset();
					long sectorOffset2 = volume2.getSectorOffset();
					// Returns the int extremes instead of subtracting, because the difference of
					// two long offsets may not fit in an int. For example, offsets 0 and 4096 give
					// int.MinValue.
					result = ((sectorOffset > sectorOffset2) ? 2147483647 : ((sectorOffset < sectorOffset2) ? -2147483648 : 0));
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(35)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public virtual int compare(object x0, object x1)
		{
			// Java-facing bridge method; any argument that is not a VolumeInfo fails the cast.
			return this.compare((VolumeInfo)x0, (VolumeInfo)x1);
		}

		[HideFromJava]
		bool Comparator.equals(object obj)
		{
			return base.equals(obj);
		}
	}
}
