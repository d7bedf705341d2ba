/*
 * Finds, among a controller's drive-side I/O interfaces, the SAS interface entry that matches
 * either a drive channel (by channel number) or a SAS port (by channel-port reference token). Both
 * overloads scan the array from controller.getDriveInterfaces() in order and skip entries whose
 * interface type value is not 4. They return the getSas() result of the first match, or null when
 * nothing matches.
 */
namespace com.galdalor.apps.scom
{
	public class ControllerProfileUtils : java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ControllerProfileUtils()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 63, 96, 135, 138, 189, 152, 235, 57, 230,
			80
		})]
		public static devmgr.versioned.symbol.SasInterface getSASInterface(devmgr.versioned.symbol.DriveChannel driveChannel, ControllerInfo controller)
		{
			devmgr.versioned.symbol.IOInterfaceTypeData[] driveInterfaces = controller.getDriveInterfaces();
			// Linear scan where the first match wins, so if two entries share a channel number the
			// earliest one is returned.
			for (int i = 0; i < driveInterfaces.Length; i++)
			{
				if (driveInterfaces[i].getInterfaceType().getValue() != 4)
				{
					continue;
				}
				if (driveInterfaces[i].getSas().getChannel() == driveChannel.getChannel())
				{
					return driveInterfaces[i].getSas();
				}
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 99, 135, 134, 138, 147, 115, 187, 235, 56,
			230, 78
		})]
		public static devmgr.versioned.symbol.SasInterface getSASInterface(devmgr.versioned.symbol.SasPort sasPort, ControllerInfo controller)
		{
			devmgr.versioned.symbol.IOInterfaceTypeData[] driveInterfaces = controller.getDriveInterfaces();
			// A null interface array falls through to return null rather than throwing.
			if (driveInterfaces != null)
			{
				for (int i = 0; i < driveInterfaces.Length; i++)
				{
					if (driveInterfaces[i].getInterfaceType().getValue() != 4)
					{
						continue;
					}
					devmgr.versioned.symbol.ChannelPortRef channelPortRef = driveInterfaces[i].getSas().getIocPort().getChannelPortRef();
					// Arrays.equals compares token contents element by element, so two distinct
					// reference objects carrying the same bytes still match.
					if (java.util.Arrays.equals(((devmgr.versioned.symbol.SYMbolRef)channelPortRef).getRefToken(), ((devmgr.versioned.symbol.SYMbolRef)sasPort.getChannelPortRef()).getRefToken()))
					{
						return driveInterfaces[i].getSas();
					}
				}
			}
			return null;
		}
	}
}
