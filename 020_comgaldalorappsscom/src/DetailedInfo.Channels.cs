/*
 * Builds the human-readable detail text for storage array failures: bypassed drives, degraded and
 * failed drive channels, degraded drive paths, volume copy problems, host speed negotiation
 * failures, controller diagnostics and drive-side link rate mismatches. Most methods resolve the
 * refs carried by a failure through m_StorageArrayInfo into info objects. They then write a
 * sequence of label and value pairs through insert, mostly with labels in m_Bold and values in
 * m_Normal. Two pieces of instance state are shared across methods: m_OneArgument is a one-slot
 * scratch array that is overwritten before each MessageFormat call, and buildPathDegradedInfo also
 * edits m_DetailedInfoString directly. When the main component lookup finds nothing, a method
 * usually writes an error line or returns early.
 */
using java.lang;
using java.text;
namespace com.galdalor.apps.scom
{
	public partial class DetailedInfo : global::java.lang.Object
	{
		private void buildDriveBypassedInfo(devmgr.versioned.symbol.DriveRef driveRef)
		{
			// The drive lookup can come back null, so the method writes a single error line and
			// stops rather than dereferencing it below.
			DriveInfo driveInfoFor = m_StorageArrayInfo.getDriveInfoFor(driveRef);
			if (driveInfoFor == null)
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, append: false);
				return;
			}
			insert("Component Reporting Error - ", m_Bold, 0, append: false);
			string positionName = driveInfoFor.getPositionName();
			insert(MessageFormat.format("Drive at: {0} ", new object[] { positionName }), m_Normal, 0, append: true);
			insert(MessageFormat.format("Status: {0}", new object[] { getDriveStatusString(driveInfoFor) }), m_Normal, 0, append: true);
			insert("Location - ", m_Bold, 1, append: false);
			insert(getTrayStringForRef(driveRef, 2), m_Normal, 0, append: false);
			// The same tray check is repeated inside the ESM loop. It decides both the drawer
			// suffix here and which pair of names is used for ESM slots 0 and 1.
			if (ProfileUtil.isDriveInWembleyTray(driveInfoFor))
			{
				insert(", ", m_Normal, 0, append: false);
				insert(MessageFormat.format("DRAWER_ID", new object[] { String.valueOf(driveInfoFor.getDrawerLocation()) }), m_Normal, 0, append: true);
			}
			else
			{
				insert("", m_Normal, 0, append: true);
			}
			insert("Component requiring service ", m_Bold, 0, append: false);
			insert(MessageFormat.format("Drive at: {0} ", new object[] { positionName }), m_Normal, 0, append: true);
			// Each of the three bypass source arrays (controllers, drives and ESMs) may be null,
			// and a null array simply adds no lines. Otherwise every entry produces one line.
			ControllerInfo[] bypassSourceControllers = driveInfoFor.getBypassSourceControllers();
			int num;
			if (bypassSourceControllers != null)
			{
				num = 0;
				while (true)
				{
					if (num >= bypassSourceControllers.Length)
					{
						break;
					}
					insert(MessageFormat.format("Controller bypassed: {0}", new object[] { bypassSourceControllers[num].getControllerSlotName() }), m_Normal, 0, append: true);
					num++;
				}
			}
			DriveInfo[] bypassSourceDrives = driveInfoFor.getBypassSourceDrives();
			// This two-slot argument array is shared by the drive loop and the ESM loop. It is
			// safe to reuse because each iteration overwrites both slots before formatting.
			object[] formatArguments = new object[2];
			if (bypassSourceDrives != null)
			{
				num = 0;
				while (true)
				{
					if (num >= bypassSourceDrives.Length)
					{
						break;
					}
					DriveInfo bypassedDrive = bypassSourceDrives[num];
					// The tray id comes from the tray above the drive's location and the slot from
					// the location itself. For example, a bypassed drive in tray 1, slot 7 yields
					// "Drive bypassed at tray 1 slot 7".
					formatArguments[0] = Integer.toString(bypassedDrive.getLocationInfo().getTrayInfo().getTrayId());
					formatArguments[1] = Integer.toString(bypassedDrive.getLocationInfo().getSlot());
					insert(MessageFormat.format("Drive bypassed at tray {0} slot {1}", formatArguments), m_Normal, 0, append: true);
					num++;
				}
			}
			EsmInfo[] bypassSourceEsms = driveInfoFor.getBypassSourceEsms();
			if (bypassSourceEsms != null)
			{
				num = 0;
				while (true)
				{
					if (num >= bypassSourceEsms.Length)
					{
						break;
					}
					EsmInfo esmInfo = bypassSourceEsms[num];
					formatArguments[0] = Integer.toString(esmInfo.getLocationInfo().getTrayInfo().getTrayId());
					if (ProfileUtil.isDriveInWembleyTray(driveInfoFor))
					{
						// Physical slot 0 maps to the top name and slot 1 to the bottom name. Any
						// other slot number falls back to the unknown-location text.
						switch (esmInfo.getPhysicalLocation().getSlot())
						{
						case 0:
							formatArguments[1] = "ESM_TOP";
							break;
						case 1:
							formatArguments[1] = "ESM_BOTTOM";
							break;
						default:
							formatArguments[1] = "LOCATION_UNKNOWN";
							break;
						}
					}
					else
					{
						// For trays that fail the check, the same slots map to left (0) and right
						// (1) instead.
						switch (esmInfo.getPhysicalLocation().getSlot())
						{
						case 0:
							formatArguments[1] = "ESM_LEFT";
							break;
						case 1:
							formatArguments[1] = "ESM_RIGHT";
							break;
						default:
							formatArguments[1] = "LOCATION_UNKNOWN";
							break;
						}
					}
					insert("Drive bypassed by: ", m_Bold, 1, append: false);
					insert(MessageFormat.format("ESM_BYPASSED_FORMAT", formatArguments), m_Normal, 0, append: true);
					num++;
				}
			}
			insert("Ready to remove: ", m_Bold, 1, append: false);
			// Only this insert passes withReadyML: true. The following empty insert, with append
			// true, comes before the RTR indicator label.
			insert(getDriveReadyToRemove(driveRef), m_Normal, 0, append: false, withReadyML: true);
			insert("", m_Normal, 0, append: true);
			insert("RTR indicator on: ", m_Bold, 1, append: false);
			insert(getDriveRTRIndicator(driveRef), m_Normal, 0, append: true);
		}

		private void buildChannelDegradedInfo(devmgr.versioned.symbol.ChannelDegradedFailure failure)
		{
			// Every channel except the last is written with a trailing ", " and the last one is
			// written on its own. For example, {2, 5, 7} writes "2, " and "5, ", leaves num at 2
			// when the loop exits, and then writes "7".
			int[] degradedChannels = failure.getDegradedChannels();
			insert("Degraded drive channels: ", m_Bold, 1, append: false);
			int num = 0;
			while (true)
			{
				if (num < degradedChannels.Length - 1)
				{
					insert(new StringBuilder().append(Integer.toString(degradedChannels[num])).append(", ").toString(), m_Normal, 0, append: false);
					num++;
					continue;
				}
				break;
			}
			insert(Integer.toString(degradedChannels[num]), m_Normal, 0, append: true);
		}

		public virtual void buildVolumeCopyNotCompliant(devmgr.versioned.symbol.FeatureState state)
		{
			buildFeatureStateStatus(state);
			insert("Maximum volume copies allowed - ", m_Bold, 0, append: false);
			insert(String.valueOf(m_StorageArrayInfo.getFeatureParameters().getMaxVolCopys()), m_Normal, 0, append: true);
			insert("Volume copies used - ", m_Bold, 0, append: false);
			// The used count is simply the number of entries in the array's volume copy info list.
			// It is shown next to the feature parameter's maximum.
			insert(String.valueOf(m_StorageArrayInfo.getVolumeCopyInfos().Length), m_Normal, 0, append: true);
		}

		private void buildVolcopyFailedInfo(VolumeCopyInfo info)
		{
			// Both the target and the source object infos are cast to VolumeInterface to read
			// their display labels.
			VolumeInterface volumeInterface = (VolumeInterface)info.getTargetObjectInfo();
			insert("Target volume - ", m_Bold, 1, append: false);
			insert(volumeInterface.getDisplayLabel(), m_Normal, 0, append: true);
			volumeInterface = (VolumeInterface)info.getSourceObjectInfo();
			insert("Source volume - ", m_Bold, 1, append: false);
			insert(volumeInterface.getDisplayLabel(), m_Normal, 0, append: true);
			insert("Copy priority - ", m_Bold, 1, append: false);
			// Priority values 0 through 4 map to lowest through highest. Any other value leaves
			// the "Copy priority - " label with no value text after it.
			switch (info.getCopyPriority().getValue())
			{
			case 0:
				insert("lowest priority", m_Normal, 0, append: true);
				break;
			case 1:
				insert("low priority", m_Normal, 0, append: true);
				break;
			case 2:
				insert("medium priority", m_Normal, 0, append: true);
				break;
			case 3:
				insert("high priority", m_Normal, 0, append: true);
				break;
			case 4:
				insert("highest priority", m_Normal, 0, append: true);
				break;
			}
		}

		private void buildSpeedNegotiationFailedInfo(devmgr.versioned.symbol.SpeedNegError failure)
		{
			StorageArrayInfo storageArrayInfo = m_StorageArrayInfo;
			ControllerInfo controllerInfoFor = storageArrayInfo.getControllerInfoFor(failure.getParentRef());
			// The method searches the controller's host interfaces for the fibre interface whose
			// channel matches the failure's channel. num acts as a found flag, and fibre keeps the
			// matching interface after the break.
			devmgr.versioned.symbol.IOInterfaceTypeData[] hostInterfaces = controllerInfoFor.getHostInterfaces();
			devmgr.versioned.symbol.FibreInterface fibre = null;
			int num = 0;
			int num2 = 0;
			while (num2 < hostInterfaces.Length)
			{
				fibre = hostInterfaces[num2].getFibre();
				if (fibre.getChannel() == failure.getChannel())
				{
					num = 1;
					break;
				}
				num2++;
			}
			// If no host interface matches, the method returns without writing anything at all.
			if (num == 0)
			{
				return;
			}
			insert("Host channel label", m_Bold, 0, append: true);
			insert("Status: {0}", m_Bold, 1, append: false);
			insert("Speed negotiation failed.", m_Normal, 0, append: true);
			insert("Channel id {0}", m_Bold, 1, append: false);
			insert(Integer.toString(failure.getChannel()), m_Normal, 0, append: true);
			insert("Controller", m_Bold, 1, append: false);
			// The slot name is read from a fresh lookup of the controller by its own ref rather
			// than from controllerInfoFor directly.
			insert(m_StorageArrayInfo.getControllerInfoFor(controllerInfoFor.getControllerRef()).getControllerSlotName(), m_Normal, 0, append: true);
			insert("Max Data Rate", m_Bold, 1, append: false);
			// The maximum speed is taken from the fibre interface matched in the search loop
			// above, converted to display text by getInterfaceSpeedString.
			string interfaceSpeedString = getInterfaceSpeedString(fibre.getMaximumInterfaceSpeed().getValue());
			insert(interfaceSpeedString, m_Normal, 0, append: false);
		}

		private void buildUnreadableSectorInfo(int locationOfUnreadableSector, bool plural)
		{
			// The bool is turned into 0 or 1. Both branches then format the same text with the
			// sector location as the single argument.
			int num = plural ? 1 : 0;
			if (num == 0)
			{
				insert(MessageFormat.format("Unread sector at: {0}", new object[] { Integer.valueOf(locationOfUnreadableSector) }), m_Bold, 1, append: false);
			}
			else
			{
				insert(MessageFormat.format("Unread sector at: {0}", new object[] { Integer.valueOf(locationOfUnreadableSector) }), m_Bold, 1, append: false);
			}
		}

		private void buildPathDegradedInfo(devmgr.versioned.symbol.PathDegradedFailure failure)
		{
			devmgr.versioned.symbol.DegradedPath[] degradedPaths = failure.getDegradedPaths();
			// Each degraded path adds a channel line followed by a "Related drives" list of
			// "(tray,slot), " entries. A drive is left out of the list if either its drive info or
			// its tray info lookup returns null.
			insert("Degraded drive paths: ", m_Bold, 0, append: true);
			for (int i = 0; i < degradedPaths.Length; i++)
			{
				int channel = degradedPaths[i].getChannel();
				devmgr.versioned.symbol.DriveRef[] drives = degradedPaths[i].getDrives();
				insert("Channel: ", m_Bold, 1, append: false);
				insert(Integer.toString(channel), m_Normal, 0, append: true);
				insert("Related drives: ", m_Bold, 2, append: false);
				for (int j = 0; j < drives.Length; j++)
				{
					DriveInfo driveInfoFor = m_StorageArrayInfo.getDriveInfoFor(drives[j]);
					if (driveInfoFor != null)
					{
						TrayInfo trayInfoFor = m_StorageArrayInfo.getTrayInfoFor(driveInfoFor.getPhysicalLocation().getTrayRef());
						if (trayInfoFor != null)
						{
							int trayId = trayInfoFor.getTrayId();
							int slot = driveInfoFor.getPhysicalLocation().getSlot();
							insert("(" + trayId + "," + slot + "), ", m_Normal, 0, append: false);
						}
					}
				}
				// The list is finished by editing the accumulated string directly: the last two
				// characters are dropped and the system line separator is appended. For example,
				// "(1,3), (1,4), " becomes "(1,3), (1,4)" followed by a newline.
				m_DetailedInfoString = m_DetailedInfoString.Substring(0, m_DetailedInfoString.Length - 2);
				StringBuilder builder = new StringBuilder();
				m_DetailedInfoString = builder.append(m_DetailedInfoString).append(global::java.lang.System.getProperty("line.separator")).toString();
			}
		}

		private void buildCommonFeatureNotCompliantInfo(devmgr.versioned.symbol.FeatureState state)
		{
			insert("Feature state: ", m_Bold, 0, append: false);
			// Being outside compliance or outside the limits takes priority over being disabled.
			// The enabled flag is then checked again on its own, which writes a second value line.
			if (!state.getIsCompliant() || !state.getIsWithinLimits())
			{
				insert("unlicenced", m_Normal, 0, append: true);
			}
			else if (!state.getIsEnabled())
			{
				insert("disabled", m_Normal, 0, append: true);
			}
			else
			{
				insert("Feature status unknown.", m_Normal, 0, append: true);
			}
			if (!state.getIsEnabled())
			{
				insert("disabled", m_Normal, 0, append: true);
			}
			else
			{
				insert("Feature status unknown.", m_Normal, 0, append: true);
			}
		}

		private void buildDiagnosticInfo(devmgr.versioned.symbol.ControllerRef controllerRef)
		{
			// A null controller lookup produces the error line and ends the method before any
			// other output.
			ControllerInfo controllerInfoFor = m_StorageArrayInfo.getControllerInfoFor(controllerRef);
			if (controllerInfoFor == null)
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, append: false);
				return;
			}
			insert("Component Reporting Error - ", m_Bold, 0, append: false);
			controllerInfoFor.getSerialNumber();
			// m_OneArgument is filled just before the format call that reads it. slotText is
			// reused three times: for the reporting line, the location line and the service line.
			m_OneArgument[0] = m_StorageArrayInfo.getControllerInfoFor(controllerInfoFor.getControllerRef()).getControllerSlotName();
			string slotText = MessageFormat.format("Controller in slot: {0}", m_OneArgument);
			insert(slotText, m_Normal, 0, append: true);
			string controllerStatusString = getControllerStatusString(controllerInfoFor);
			string statusText = MessageFormat.format("Status: {0}", new object[] { controllerStatusString });
			insert(statusText, m_Normal, 0, append: true);
			insert("Location - ", m_Bold, 1, append: false);
			object[] array = new object[2];
			array[0] = getControllerTrayAndIDString(controllerRef);
			// Each call wraps the controller in a new ControllerInfo and asks JALUtil for the top
			// parent that has a location. A non-null name selects the enclosure format; otherwise
			// the plain tray-and-id string is written.
			if (JALUtil.getTopParentWithLocation(new ControllerInfo(controllerInfoFor)).getName() != null)
			{
				array[1] = slotText;
				insert(MessageFormat.format("Enclosure id {0} ", array), m_Normal, 0, append: true);
			}
			else
			{
				insert(getControllerTrayAndIDString(controllerRef), m_Normal, 0, append: true);
			}
			insert("Component requiring service ", m_Bold, 0, append: false);
			insert(slotText, m_Normal, 0, append: true);
			insert("Ready to remove: ", m_Bold, 1, append: false);
			insert(getControllerReadyToRemove(controllerRef), m_Normal, 0, append: true, withReadyML: true);
			// Status value 3 suppresses the RTR indicator lines. Every other status writes them.
			if (controllerInfoFor.getStatus().getValue() != 3)
			{
				insert("RTR indicator on: ", m_Bold, 1, append: false);
				insert(getControllerRTRIndicator(controllerRef), m_Normal, 0, append: true);
			}
		}

		private void buildChannelFailedFailureInfo(devmgr.versioned.symbol.ChannelFailedFailure failure)
		{
			int[] failedChannels = failure.getFailedChannels();
			devmgr.versioned.symbol.DriveChannel[] driveChannels = m_StorageArrayInfo.getDriveChannels();
			// If either the failed channel list or the array's drive channel list is null, no
			// output is produced.
			if (failedChannels == null || driveChannels == null)
			{
				return;
			}
			for (int i = 0; i < failedChannels.Length; i++)
			{
				// This is a linear search for the drive channel whose number equals the current
				// failed channel. When the loop runs off the end, j equals the array length, which
				// is treated as "not found".
				int j = 0;
				while (true)
				{
					if (j < driveChannels.Length)
					{
						if (driveChannels[j].getChannel() == failedChannels[i])
						{
							break;
						}
						j++;
						continue;
					}
					break;
				}
				// A failed channel with no matching drive channel writes one error line and moves
				// on to the next failed channel, so one missing channel does not stop the rest.
				if (j == driveChannels.Length)
				{
					insert("Detailed Information Error (component not found)  ", m_Bold, 0, append: true);
					continue;
				}
				// The details of each channel come from its degrading controller. The serial
				// number is read before the other lines are built and is written last.
				devmgr.versioned.symbol.ControllerRef degradingController = driveChannels[j].getDegradingController();
				ControllerInfo controllerInfoFor = m_StorageArrayInfo.getControllerInfoFor(degradingController);
				controllerInfoFor.getSerialNumber();
				insert("Component Reporting Error - ", m_Bold, 0, append: false);
				string serialNumber = controllerInfoFor.getSerialNumber();
				m_OneArgument[0] = m_StorageArrayInfo.getControllerInfoFor(controllerInfoFor.getControllerRef()).getControllerSlotName();
				string slotText = MessageFormat.format("Controller in slot: {0}", m_OneArgument);
				insert(slotText, m_Normal, 0, append: true);
				string controllerStatusString = getControllerStatusString(controllerInfoFor);
				string statusText = MessageFormat.format("Status: {0}", new object[] { controllerStatusString });
				insert(statusText, m_Normal, 0, append: true);
				insert("Location - ", m_Bold, 1, append: false);
				object[] array = new object[2];
				array[0] = getControllerTrayAndIDString(degradingController);
				if (JALUtil.getTopParentWithLocation(new ControllerInfo(controllerInfoFor)).getName() != null)
				{
					array[1] = slotText;
					insert(MessageFormat.format("Enclosure id {0} ", array), m_Normal, 0, append: true);
				}
				else
				{
					insert(getControllerTrayAndIDString(degradingController), m_Normal, 0, append: true);
				}
				insert("Component requiring service ", m_Bold, 0, append: false);
				insert(MessageFormat.format("Channel id information: ", new object[] { Integer.valueOf(failedChannels[i]) }), m_Normal, 0, append: true);
				insert("Ready to remove: ", m_Bold, 1, append: false);
				insert(getControllerReadyToRemove(degradingController), m_Normal, 0, append: true, withReadyML: true);
				insert("Serial number - ", m_Bold, 1, append: false);
				insert(serialNumber, m_Normal, 0, append: true);
			}
		}

		private void buildDataLinkRateMismatchInfo(devmgr.versioned.symbol.LinkSpeedDetectionError failure)
		{
			// The controller is found from the failure's parent ref. If the lookup returns null, a
			// message line is written and nothing else follows.
			ControllerInfo controllerInfoFor = m_StorageArrayInfo.getControllerInfoFor(failure.getParentRef());
			if (controllerInfoFor == null)
			{
				insert("Exiting from buildDataLinkRateMismatchInfo, the controllerInfo was not found.", m_Normal, 0, append: false);
				return;
			}
			insert("Tray Label - {0}", m_Bold, 0, append: false);
			insert(getControllerTrayAndIDString(failure.getParentRef()), m_Normal, 0, append: true);
			m_OneArgument[0] = m_StorageArrayInfo.getControllerInfoFor(controllerInfoFor.getControllerRef()).getControllerSlotName();
			insert(MessageFormat.format("Controller in slot - {0} ", m_OneArgument), m_Bold, 0, append: true);
			insert("Drive channel - ", m_Bold, 0, append: false);
			insert(Integer.toString(failure.getChannel()), m_Normal, 0, append: true);
			insert("Current data rate: ", m_Bold, 1, append: false);
			int currentLinkSpeed = failure.getCurrentLinkSpeed();
			// The reported link speed is matched against the DATA_RATE constants and replaced by
			// the matching LINK_RATE display value. Any other speed shows "Conversion unknown".
			switch (currentLinkSpeed)
			{
			case DATA_RATE_ONE_HUNDRED_MB:
				m_OneArgument[0] = LINK_RATE_ONE_GB;
				break;
			case DATA_RATE_TWO_HUNDRED_MB:
				m_OneArgument[0] = LINK_RATE_TWO_GB;
				break;
			case DATA_RATE_FOUR_HUNDRED_MB:
				m_OneArgument[0] = LINK_RATE_FOUR_GB;
				break;
			default:
				m_OneArgument[0] = "Conversion unknown";
				break;
			}
			insert(MessageFormat.format("Interface speed - {0} ", m_OneArgument), m_Normal, 0, append: true);
			insert("SFP: ", m_Bold, 0, append: true);
			insert("Attached to ", m_Bold, 1, append: false);
			// The channel port is boxed into the shared argument slot so that either branch can
			// format it. A manually bypassed port is followed by a bold "bypassed" marker.
			m_OneArgument[0] = new Integer(failure.getChannelPort());
			if (failure.getManuallyBypassed())
			{
				insert(MessageFormat.format("{0}, ", m_OneArgument), m_Normal, 0, append: false);
				insert("bypassed", m_Bold, 0, append: true);
			}
			else
			{
				insert(MessageFormat.format("Port - {0} ", m_OneArgument), m_Normal, 0, append: true);
			}
			insert("Type: ", m_Bold, 1, append: false);
			string text;
			// Connector codes are grouped into optical (1, 7, 11), copper (2, 3, 12, 13) and other
			// (4–6, 8–10). Any remaining value writes the unknown-type text.
			switch (failure.getConnector().getValue())
			{
			case 1:
				text = "optical ";
				break;
			default:
				text = "Unknown SFP type ";
				break;
			case 2:
			case 3:
			case 12:
			case 13:
				text = "copper ";
				break;
			case 4:
			case 5:
			case 6:
			case 8:
			case 9:
			case 10:
				text = "Other SFP type ";
				break;
			case 7:
			case 11:
				text = "optical ";
				break;
			}
			insert(text, m_Normal, 0, append: true);
			insert("Max Data Rate", m_Bold, 1, append: false);
			// Supported speed values 1, 2 and 4 map to 1, 2 and 4 GB text. Any other value is
			// reported as an unknown SFP speed.
			switch (failure.getSupportedLinkSpeeds().getValue())
			{
			case 1:
				m_OneArgument[0] = "1 GB ";
				break;
			case 2:
				m_OneArgument[0] = "2 GB ";
				break;
			case 4:
				m_OneArgument[0] = "4 GB ";
				break;
			default:
				m_OneArgument[0] = "Unknown SFP speed ";
				break;
			}
			insert(MessageFormat.format("Interface speed - {0} ", m_OneArgument), m_Normal, 0, append: true);
			insert("Can operate at current speed: ", m_Bold, 1, append: false);
			if (failure.getSupportsSpeed())
			{
				insert("Yes", m_Normal, 0, append: true);
			}
			else
			{
				insert("No", m_Normal, 0, append: true);
			}
		}
	}
}
