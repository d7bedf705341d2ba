/*
 * Static helpers that compute capacities and lists from a StorageArrayInfo snapshot. The capacity
 * methods sum per-volume or per-extent values for one volume group. The list builders filter
 * drives or flatten async mirror group members into one array. The feature checks read a
 * FeatureView by id and treat a missing view as false. None of them keep state, and the private
 * constructor stops instances from being made outside the class.
 */
using System;

namespace com.galdalor.apps.scom
{
	using ExtentEntry = devmgr.versioned.symbol.ExtentEntry;
	using ObjectIdentifier = devmgr.versioned.symbol.ObjectIdentifier;
	using PreReadRedundancyCheck = devmgr.versioned.symbol.PreReadRedundancyCheck;
	using VersionSpecs = devmgr.versioned.symbol.VersionSpecs;
	using VolumeDescriptor = devmgr.versioned.symbol.VolumeDescriptor;
	using VolumeDescriptorV0 = devmgr.versioned.symbol.VolumeDescriptorV0;
	using Byte = java.lang.Byte;
	using Integer = java.lang.Integer;
	using String = java.lang.String;
	using ArrayList = java.util.ArrayList;
	using HashMap = java.util.HashMap;
	using List = java.util.List;
	using Map = java.util.Map;
	using Trace = devmgr.trace.Trace;

	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;

	public class VolumeUtils : java.lang.Object
	{
		private const bool IS_READ_AHEAD_DEFAULT = false;

		private const long POLL_DELAY = 3000L;

		private const long MAX_POLL_TIME = 60000L;

		private const long MILLIS_PER_SECOND = 1000L;

		[LineNumberTable(new byte[]{168, 69, 141, 163, 138, 169, 141, 235, 69, 139, 146, 137, 113, 137, 200, 228, 39, 230, 91}), MethodImpl(MethodImplOptions.NoInlining)]
		public static long calculateVolumeGroupUsedCapacity(StorageArrayInfo storageArrayInfo, VolumeGroupInfo volumeGroupInfo)
		{
			// Each volume's size is its capacity, plus getGrowingBy while isDVEInProgress is true.
			VolumeInfo[] volumeInfosInVolGroup = storageArrayInfo.getVolumeInfosInVolGroup(volumeGroupInfo.getVolumeGroupRef());
			long num = 0L;
			for (int i = 0; i < volumeInfosInVolGroup.Length; i++)
			{
                long num2 = volumeInfosInVolGroup[i].getCapacity();
				if (volumeInfosInVolGroup[i].isDVEInProgress())
				{
					num2 += volumeInfosInVolGroup[i].getGrowingBy();
				}
                // In a disk pool each size is rounded up to a multiple of the allocation
                // granularity: capacity 10 growing by 3 with granularity 4 gives 13, remainder 1,
                // so 3 is added for 16. A granularity of 0 skips the rounding, which also keeps
                // the modulo from dividing by zero.
                if (volumeGroupInfo.isDiskPool())
                {
                    long allocGranularity = volumeGroupInfo.getVolumeGroupData().getDiskPoolData().getAllocGranularity();
                    if (allocGranularity != 0L)
                    {
                        long num3 = num2 % allocGranularity;
                        if (num3 != 0L)
                        {
                            num2 += allocGranularity - num3;
                        }
                    }
                }
                num += num2;
			}
			return num;
		}

		[LineNumberTable(new byte[]{168, 117, 173, 99, 138, 11, 198}), MethodImpl(MethodImplOptions.NoInlining)]
		public static long calculateVolumeGroupFreeCapacity(StorageArrayInfo storageArrayInfo, VolumeGroupInfo volumeGroupInfo)
		{
			FreeExtentInfo[] freeExtentInfosInVolGroup = storageArrayInfo.getFreeExtentInfosInVolGroup(volumeGroupInfo.getVolumeGroupRef());
			long num = 0L;
			for (int i = 0; i < freeExtentInfosInVolGroup.Length; i++)
			{
				// Free capacity is the raw capacity of every free extent in the group, added
				// without rounding.
				num += freeExtentInfosInVolGroup[i].getRawCapacity();
			}
			return num;
		}

		[LineNumberTable(new byte[]{160, 246, 135, 134, 138, 147, 234, 60, 230, 72, 108, 136}), MethodImpl(MethodImplOptions.NoInlining)]
		public static DriveInfo[] buildSSDDriveList(StorageArrayInfo array)
		{
			DriveInfo[] driveInfos = array.getDriveInfos();
			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < driveInfos.Length; i++)
			{
				// Keeps drives whose media type value is 3, in the order getDriveInfos returns
				// them; with none, an empty array is returned.
				if (driveInfos[i].getDriveMediaType().getValue() == 3)
				{
					arrayList.add(driveInfos[i]);
				}
			}
			DriveInfo[] array2 = new DriveInfo[arrayList.size()];
			arrayList.toArray(array2);
			return array2;
		}

		[LineNumberTable(new byte[]{41, 166, 152, 159, 2, 14, 232, 69, 191, 2, 238, 61, 232, 57, 233, 78}), MethodImpl(MethodImplOptions.NoInlining)]
		public static AsyncMirrorGroupMirrorMemberInfo[] getAllAsyncMirrorPairs(StorageArrayInfo saInfo)
		{
			ArrayList arrayList = new ArrayList();
			AsyncMirrorGroupInfo[] allAsyncMirrorGroups = saInfo.getAllAsyncMirrorGroups();
			AsyncMirrorGroupInfo[] array = allAsyncMirrorGroups;
			// Groups follow the order of getAllAsyncMirrorGroups, and in each group complete
			// members are added before incomplete ones; both kinds are wrapped in the same
			// AsyncMirrorGroupMirrorMemberInfo type.
			for (int i = 0; i < array.Length; i++)
			{
				AsyncMirrorGroupInfo asyncMirrorGroupInfo = array[i];
				AsyncMirrorGroupMemberInfo[] associatedMembers = asyncMirrorGroupInfo.getAssociatedMembers();
				AsyncMirrorGroupMemberInfo[] array2 = associatedMembers;
				for (int j = 0; j < array2.Length; j++)
				{
					AsyncMirrorGroupMemberInfo asyncMirrorGroupMemberInfo = array2[j];
					arrayList.add(new AsyncMirrorGroupMirrorMemberInfo(asyncMirrorGroupMemberInfo));
				}
				AsyncMirrorGroupIncompleteMemberInfo[] associatedIncompleteMembers = asyncMirrorGroupInfo.getAssociatedIncompleteMembers();
				AsyncMirrorGroupIncompleteMemberInfo[] array3 = associatedIncompleteMembers;
				for (int k = 0; k < array3.Length; k++)
				{
					AsyncMirrorGroupIncompleteMemberInfo asyncMirrorGroupIncompleteMemberInfo = array3[k];
					arrayList.add(new AsyncMirrorGroupMirrorMemberInfo(asyncMirrorGroupIncompleteMemberInfo));
				}
			}
			// The array is sized to the list, so it is empty when there are no groups or members.
			return (AsyncMirrorGroupMirrorMemberInfo[])arrayList.toArray(new AsyncMirrorGroupMirrorMemberInfo[arrayList.size()]);
		}

		[LineNumberTable(new byte[]{164, 45, 98, 136, 134, 231, 70}), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isFeatureEnabled(StorageArrayInfo saInfo, int featureId)
		{
			int num = 0;
			// A feature id with no view counts as not enabled.
			FeatureView featureView = saInfo.getFeatureView(featureId);
			if (featureView != null)
			{
				num = (featureView.isEnabled() ? 1 : 0);
			}
			return num != 0;
		}

		[LineNumberTable(new byte[]{164, 69, 98, 136, 134, 231, 70}), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isFeatureSupported(StorageArrayInfo saInfo, int featureId)
		{
			int num = 0;
			// A missing view likewise means not supported.
			FeatureView featureView = saInfo.getFeatureView(featureId);
			if (featureView != null)
			{
				num = (featureView.isSupported() ? 1 : 0);
			}
			return num != 0;
		}

		[LineNumberTable(new byte[]{164, 97, 98, 136, 134, 254, 70}), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isFeatureActive(StorageArrayInfo saInfo, int featureId)
		{
			int num = 0;
			FeatureView featureView = saInfo.getFeatureView(featureId);
			if (featureView != null)
			{
				// Active means enabled, or present but not fully compliant; e.g. a disabled
				// feature that is not fully compliant still counts as active.
				num = ((featureView.isEnabled() || !featureView.isFullyCompliant()) ? 1 : 0);
			}
			return num != 0;
		}

		/// <summary>
		/// Private, so outside code can only use the static methods.
		/// </summary>
		[LineNumberTable(new byte[]{24, 134}), MethodImpl(MethodImplOptions.NoInlining)]
		private VolumeUtils()
		{
		}
	}
}
