/*
 * Static helpers for profile reporting. Three checks ask whether a drive, a volume group's drives,
 * or any tray in an array sit in a tray whose type value is 16 or that has at least one drawer.
 * Two functions turn drive media type codes into text. The tray checks stop at the first match and
 * return false for empty input.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using devmgr.versioned.symbol;
using java.lang;
using java.text;

namespace com.galdalor.apps.scom
{
	public class ProfileUtil : java.lang.Object
	{
		[LineNumberTable(new byte[]
		{
			160,
			116,
			130,
			223,
			19,
			130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isDriveInWembleyTray(DriveInfo driveInfo)
		{
			int num = 0;
			// True when the tray's type value is 16 or the tray reports one or more drawers. num
			// only carries this flag through to the return.
			bool flag = driveInfo.getLocationInfo().getTrayInfo().getType().getValue() == 16 || driveInfo.getLocationInfo().getTrayInfo().getNumDrawers() > 0;
			if (flag)
			{
				num = 1;
			}
			return num != 0;
		}

		[LineNumberTable(45)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProfileUtil()
		{
		}
		[LineNumberTable(new byte[]
		{
			7,
			109,
			130,
			138,
			255,
			35,
			69,
			98,
			229,
			56,
			230,
			75
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool hasWembleyDrivesInVG(StorageArrayInfo sainfo, VolumeGroupInfo volGroup)
		{
			// Each drive's tray is looked up through sainfo by the tray reference in the drive's
			// physical location, up to twice per drive. The loop breaks on the first qualifying
			// tray.
			DriveInfo[] driveInfosInVolGroup = sainfo.getDriveInfosInVolGroup(volGroup.getVolumeGroupRef());
			int num = 0;
			for (int i = 0; i < driveInfosInVolGroup.Length; i++)
			{
				bool flag = sainfo.getTrayInfoFor(driveInfosInVolGroup[i].getPhysicalLocation().getTrayRef()).getType().getValue() == 16 || sainfo.getTrayInfoFor(driveInfosInVolGroup[i].getPhysicalLocation().getTrayRef()).getNumDrawers() > 0;
				if (flag)
				{
					num = 1;
					break;
				}
			}
			return num != 0;
		}
		[LineNumberTable(new byte[]
		{
			34,
			103,
			130,
			138,
			191,
			3,
			98,
			229,
			58,
			230,
			74
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool hasWembleyTrayInArray(StorageArrayInfo saf)
		{
			TrayInfo[] trayInfos = saf.getTrayInfos();
			int num = 0;
			for (int i = 0; i < trayInfos.Length; i++)
			{
				bool flag = trayInfos[i].getType().getValue() == 16 || trayInfos[i].getNumDrawers() > 0;
				if (flag)
				{
					num = 1;
					break;
				}
			}
			return num != 0;
		}
		public static string getDriveMediaTypeValueToString(int mediaType)
		{
			string result;
			// Code 1 and any unlisted code map to "Unknown".
			switch (mediaType)
			{
			case 0:
				result = "Any drive type";
				break;
			case 2:
				result = "Hard disk drive";
				break;
			case 3:
				result = "Solid state disk";
				break;
			default:
				result = "Unknown";
				break;
			}
			return result;
		}
		[LineNumberTable(new byte[]
		{
			94,
			98,
			98,
			128,
			138,
			191,
			8,
			100,
			165,
			100,
			224,
			54,
			230,
			81,
			142,
			159,
			0,
			142,
			159,
			0,
			142,
			255,
			55,
			70,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string getSupportedDriveMediaTypes(DriveInfo[] driveInfos)
		{
			// num counts media type 3 (solid state) and num2 counts type 2 (hard disk); no other
			// type is counted. For example, two solid state disks and three hard disks give
			// "Supported solid state disk: 2, Supported hard disk drive: 3". An empty array, or
			// one with only other types, gives "Unknown".
			int num = 0;
			int num2 = 0;
			for (int i = 0; i < driveInfos.Length; i++)
			{
				int value = driveInfos[i].getDriveMediaType().getValue();
				if (value != 2)
				{
					if (value == 3)
					{
						num++;
					}
				}
				else
				{
					num2++;
				}
			}
			bool flag = num > 0 && 0 == num2;
			string result;
			if (flag)
			{
				result = MessageFormat.format("Supported solid state disk: {0}", new object[]
				{
					Integer.valueOf(num)
				});
			}
			else
			{
				bool flag2 = num2 > 0 && 0 == num;
				if (flag2)
				{
					result = MessageFormat.format("Supported hard disk drive: {0}", new object[]
					{
						Integer.valueOf(num2)
					});
				}
				else
				{
					bool flag3 = num > 0 && num2 > 0;
					if (flag3)
					{
						result = new StringBuilder().append(MessageFormat.format("Supported solid state disk: {0}", new object[]
						{
							Integer.valueOf(num)
						})).append(", ").append(MessageFormat.format("Supported hard disk drive: {0}", new object[]
						{
							Integer.valueOf(num2)
						})).toString();
					}
					else
					{
						result = "Unknown";
					}
				}
			}
			return result;
		}
	}
}
