/*
 * Static helpers that derive disk-pool figures and display text from storage array data. The
 * capacity methods delegate to VolumeUtils for used and free space, and calculatePercentFull
 * builds on calculateDiskPoolUsableCapacity, so usable capacity here is always used plus free.
 * Other helpers count the drives whose volume group equals the pool, map a numeric priority to a
 * label, pick the first Disk_Pool_N label that no volume group already uses, and format the
 * reserved reconstruction capacity with a singular or plural drive suffix. The class keeps no
 * state between calls.
 */
using devmgr.trace;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.text;
using java.util.logging;
using System;
using System.Runtime.CompilerServices;

namespace com.galdalor.apps.scom
{
    public class DiskPoolUtils : java.lang.Object
    {
        private const int PERCENTAGE_MULTIPLY = 100;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            63, 104, 152
        })]
        public static int calculatePercentFull(StorageArrayInfo saInfo, VolumeGroupInfo diskPool)
        {
            long num = VolumeUtils.calculateVolumeGroupUsedCapacity(saInfo, diskPool);
            // Multiplying by 100 before dividing keeps integer division from truncating to zero:
            // 30 used of 120 usable gives 3000 / 120 = 25. The result is truncated, not rounded,
            // so 31 of 120 (3100 / 120 = 25.83) also gives 25.
            long num2 = num * 100L;
            long num3 = calculateDiskPoolUsableCapacity(saInfo, diskPool);
            int result = (int)((num3 != -1L) ? (num2 / num3) : (-num2));
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(81)]
        public static long calculateDiskPoolUsableCapacity(StorageArrayInfo storageArrayInfo, VolumeGroupInfo diskPool)
        {
            // Usable capacity is defined as used plus free, both read from VolumeUtils;
            // calculatePercentFull divides by this value, so the two methods must stay consistent.
            return VolumeUtils.calculateVolumeGroupUsedCapacity(storageArrayInfo, diskPool) + VolumeUtils.calculateVolumeGroupFreeCapacity(storageArrayInfo, diskPool);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(42)]
        public DiskPoolUtils()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            5, 103, 98, 150, 190, 228, 59, 232,
            72
        })]
        public static int getAssociatedDriveCount(StorageArrayInfo info, VolumeGroupInfo diskPool)
        {
            // Every drive in the array is scanned, so the cost grows with the total drive count,
            // not with the size of the pool.
            DriveInfo[] allDriveInfos = info.getAllDriveInfos();
            int num = 0;
            DriveInfo[] array = allDriveInfos;
            for (int i = 0; i < array.Length; i++)
            {
                DriveInfo driveInfo = array[i];
                // The null check comes first so that drives belonging to no volume group are
                // skipped without calling equals on null. Matching relies on
                // VolumeGroupInfo.equals, not on reference identity.
                if (driveInfo.getVolumeGroupInfo() != null && driveInfo.getVolumeGroupInfo().equals(diskPool))
                {
                    num++;
                }
            }

            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(98)]
        public static long calculateDiskPoolFreeCapacity(StorageArrayInfo storageArrayInfo, VolumeGroupInfo diskPool)
        {
            return VolumeUtils.calculateVolumeGroupFreeCapacity(storageArrayInfo, diskPool);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            79, 191, 2, 166, 166, 166, 166, 166,
            191, 6
        })]
        public static string getPriorityString(int priority)
        {
            // Maps 1 (Lowest) through 5 (Highest). Any other value is logged at SEVERE and yields
            // null, so callers must handle a null label.
            switch (priority)
            {
                case 5:
                    {
                        return "Highest";
                    }
                case 4:
                    {
                        return "High";
                    }
                case 3:
                    {
                        return "Medium";
                    }
                case 2:
                    {
                        return "Low";
                    }
                case 1:
                    {
                        return "Lowest";
                    }
                default:
                    {
                        Trace.getComponent(120).println(Level.SEVERE, "Unexpected Disk Pool Priority : {0}",
                            new object[1] { Integer.valueOf(priority) });
                        return null;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 107, 149, 166, 130, 214, 255, 6,
            71, 229, 59, 129, 98, 252, 70, 118,
            99, 140, 148, 99, 229, 59, 232, 72,
            135, 226, 50
        })]
        public static string generateUniqueName(StorageArrayInfo storageArrayInfo, params string[] startAfter)
        {
            // All volume groups are fetched once, so the name check covers every group type, not
            // only disk pools, and the list is not refreshed while the search runs.
            VolumeGroupInfo[] volumeGroupInfos = storageArrayInfo
                .getVolumeGroupInfos(new StorageArrayInfo.VOLUME_GROUP_TYPE[1] { StorageArrayInfo.VOLUME_GROUP_TYPE.ALL });
            string text = "Disk_Pool_{0}";
            int num = 1;
            // Only the first extra argument is read. It is taken as the last number already used,
            // so passing "3" starts the search at Disk_Pool_4.
            if (startAfter != null && startAfter.Length > 0 && startAfter[0] != null)
            {
                try
                {
                    num += Integer.valueOf(startAfter[0]).intValue();
                }
                catch (NumberFormatException)
                {
                    // A non-numeric start value makes the search begin at number 0 and logs a
                    // warning instead of throwing.
                    num = 0;
                    Trace.getComponent(120)
                        .println(Level.WARNING, "generateUniqueName threw a NumberFormatException", new object[0]);
                }
            }

            // Tries consecutive numbers until a label matches no volume group's user-assigned
            // label. For example, with no start value and Disk_Pool_1 and Disk_Pool_2 taken, it
            // checks 1, then 2, and returns Disk_Pool_3. The comparison is case-sensitive.
            while (true)
            {
                string text2 = MessageFormat.format(text, new object[1]
                {
                    Integer.toString(num)
                });
                int num2 = 0;
                for (int i = 0; i < volumeGroupInfos.Length; i++)
                {
                    if (text2.Equals(volumeGroupInfos[i].getUserAssignedLabel()))
                    {
                        num2 = 1;
                        break;
                    }
                }

                if (num2 == 0)
                {
                    return text2;
                }

                num++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 156, 145, 145, 135, 223, 13
        })]
        public static string getPreservationCapacityString(VolumeGroupInfo diskPool)
        {
            // Both the reserved capacity and the drive count come from the pool's disk-pool data,
            // which must be present. The capacity is converted to a double for DisplayCapacity
            // formatting.
            long reconstructionReservedAmt = diskPool.getVolumeGroupData().getDiskPoolData()
                .getReconstructionReservedAmt();
            int reconstructionReservedDriveCount = diskPool.getVolumeGroupData().getDiskPoolData()
                .getReconstructionReservedDriveCount();
            // Only counts above 1 take the plural, so both 0 and 1 produce the singular "Drive"
            // suffix.
            if (reconstructionReservedDriveCount > 1)
            {
                return MessageFormat.format("{0}({1} Drives)", new object[2]
                {
                    DisplayCapacity.format((double)reconstructionReservedAmt, true).toString(),
                    Integer.valueOf(reconstructionReservedDriveCount)
                });
            }

            return MessageFormat.format("{0}({1} Drive)", new object[2]
            {
                DisplayCapacity.format((double)reconstructionReservedAmt, true).toString(),
                Integer.valueOf(reconstructionReservedDriveCount)
            });
        }
    }
}
